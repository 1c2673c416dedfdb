/*
 * Contract for SupplierUsers records with Guid keys: an enumerable property, Guid lookup and
 * audited add, update and delete, with no grid query.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISupplierUsersService : IDisposable
    {
        IEnumerable<SupplierUsers<Guid>> SupplierUsersList { get; }

        /// <summary>
        /// The only synchronous method here; it maps one Guid to another Guid.
        /// </summary>
        Guid SupplierPrincipalID(Guid Id);

        Task<SupplierUsers<Guid>> Get(Guid identifer);

        Task<SupplierUsers<Guid>> Add(AuditLog auditLog, SupplierUsers<Guid> element);

        Task Update(AuditLog auditLog, SupplierUsers<Guid> element);

        Task Delete(AuditLog auditLog, SupplierUsers<Guid> element);
    }
}
