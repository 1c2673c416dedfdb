using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;

using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to DomainObject
    /// </summary>
    public interface IDomainObjectService : IDisposable
    {
        /// <summary>
        /// Get the specific DomainObject
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="identifer">id specific</param>
        /// <returns>DomainObject found</returns>
        Task<DomainObject<Guid>> Get(AuditLog auditLog, Guid identifer);
        /// <summary>
        /// To add an entity in specific DomainObject.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainObject Entity.</param>
        /// <returns></returns>
        Task<DomainObject<Guid>> Add(AuditLog auditLog, DomainObject<Guid> element);
        /// <summary>
        /// To update an entity in specific DomainObject.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainObject Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, DomainObject<Guid> element);
        /// <summary>
        /// To delete an entity in specific DomainObject.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainObject Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, DomainObject<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for DomainObject.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<DomainObject<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
