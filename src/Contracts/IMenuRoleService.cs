using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to MenuRole
    /// </summary>
    public interface IMenuRoleService : IDisposable
    {
        /// <summary>
        /// Get the specific MenuRole
        /// </summary>
        /// <param name="auditlog">The auditorlog.</param>
        /// <param name="identifer">id specific</param>
        /// <returns>MenuRole found</returns>
        Task<MenuRole<Guid>> Get(AuditLog auditlog, Guid identifer);
        /// <summary>
        /// To add an entity in specific MenuRole.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The MenuRole Entity.</param>
        /// <returns></returns>
        Task<MenuRole<Guid>> Add(AuditLog auditLog, MenuRole<Guid> element);
        /// <summary>
        /// To update an entity in specific MenuRole.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The MenuRole Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, MenuRole<Guid> element);
        /// <summary>
        /// To delete an entity in specific MenuRole.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The MenuRole Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, MenuRole<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for MenuRole.
        /// </summary>
        /// <param name="auditlog">The auditorlog.</param>
        /// <param name="RoleID">Tdoas las tablas Roles</param>
        /// <param name="Draw">Booleano para dibujar o no el menu.</param>
        /// <returns>The result</returns>
        Task<IEnumerable<MenuRole<Guid>>> GetMenuRoleRbyRole(AuditLog auditlog, Guid RoleID, bool Draw, GridOptions gridOptions = null);
    }
}
