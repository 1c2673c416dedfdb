using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;

using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to DomainEntity
    /// </summary>
    public interface IDomainEntityService : IDisposable
    {
        /// <summary>
        /// Get the specific DomainEntity
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="identifer">id specific</param>
        /// <returns>DomainEntity found</returns>
        Task<DomainEntity<Guid>> Get(AuditLog auditLog, Guid identifer);
        /// <summary>
        /// To add an entity in specific DomainEntity.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainEntity Entity.</param>
        /// <returns></returns>
        Task<DomainEntity<Guid>> Add(AuditLog auditLog, DomainEntity<Guid> element);
        /// <summary>
        /// To update an entity in specific DomainEntity.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainEntity Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, DomainEntity<Guid> element);
        /// <summary>
        /// To delete an entity in specific DomainEntity.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DomainEntity Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, DomainEntity<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for DomainEntity.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<DomainEntity<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
