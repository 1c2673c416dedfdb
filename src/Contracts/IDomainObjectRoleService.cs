using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;

using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Data;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to DomainObjectRole
    /// </summary>
    public interface IDomainObjectRoleService : IDisposable
    {
        /// <summary>
        /// Get the specific DomainObjectRole
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="identifer">id specific</param>
        /// <returns>DomainObjectRole found</returns>
        Task<DomainObjectRole<Guid>> Get(AuditLog auditLog, Guid identifer);
        /// <summary>
        /// To add an entity in specific DomainObjectRole.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainObjectRole Entity.</param>
        /// <returns></returns>
        Task<DomainObjectRole<Guid>> Add(AuditLog auditLog, DomainObjectRole<Guid> element);
        /// <summary>
        /// To update an entity in specific DomainObjectRole.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainObjectRole Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, DomainObjectRole<Guid> element);
        /// <summary>
        /// To delete an entity in specific DomainObjectRole.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainObjectRole Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, DomainObjectRole<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for DomainObjectRole.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="Role">All table Views</param>
        /// <param name="Entity">All tablas</param>
        /// <param name="View">informacion especifica</param>
        /// <returns>The result</returns>
        Task<GridResult<DomainObjectRole<Guid>>> GetInformation(AuditLog auditLog, string Role, Modulos Entity, Vistas View, GridOptions gridOptions = null);
        /// <summary>
        /// Para obtener informacion detalle para llenar los GRIDS
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="RoleID">El RoleID que se obtiene de la ventana del Grid Role</param>
        /// <param name="DomainEntityID">El DomainEntityID que se obtiene de la ventana del Grid DomainEntity</param>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns></returns>
        Task<GridResult<DomainObjectRole<Guid>>> GetDomainObjectRoleRbyRole_View(AuditLog auditLog, Guid RoleID, Guid DomainEntityID, GridOptions gridOptions = null);
    }
}
