/*
 * Holds the membership and permission types keyed by T. AuditEntityCompany switches an AuditEntity
 * on or off per Company, while DomainObjectRole and MenuRole carry only flags and hold no Role,
 * DomainObject or Menu reference, so any pairing is kept outside these types.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;

namespace Galsavel.Sinapsis.Core.Domain.Membership
{
    public class AuditEntityCompany<T>
    {
        public T AuditCompanyID { get; set; }
        public AuditEntity<T> AuditEntity { get; set; }
        /// <summary>
        /// AuditEntityAdvance is nullable, so it has a third unset state, unlike the non-nullable
        /// AuditEntityAdvanceApply on AuditEntity.
        /// </summary>
        public bool? AuditEntityAdvance { get; set; }
        public bool AuditEntityON { get; set; }
        public Company<T> Company { get; set; }
        public Guid? Identifier { get; set; }
        /// <summary>
        /// Identifier and IsActive follow the same nullable Guid plus flag pattern used in
        /// Company.cs and Feature.cs.
        /// </summary>
        public bool IsActive { get; set; }
    }

    public class DomainEntity<T>
    {
        public T DomainEntityID { get; set; }
        public string DomainEntityName { get; set; }
    }

    public class DomainObject<T>
    {
        public T DomainObjectID { get; set; }
        public string DomainObjectName { get; set; }
    }

    /// <summary>
    /// Enable and visible flags only, with no reference to the object or role they apply to.
    /// </summary>
    public class DomainObjectRole<T>
    {
        public T DomainObjectRoleID { get; set; }
        public bool DomainObjectRoleEnable { get; set; }
        public bool DomainObjectRoleVisible { get; set; }
    }

    public class Menu<T>
    {
        public T MenuID { get; set; }
        public string MenuName { get; set; }
    }

    public class MenuRole<T>
    {
        public T MenuRoleID { get; set; }
        public bool MenuRoleVisible { get; set; }
    }

    /// <summary>
    /// Holds only a key.
    /// </summary>
    public class Role<T>
    {
        public T RoleID { get; set; }
    }
}
