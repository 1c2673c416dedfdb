using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to PodiumCriteria
    /// </summary>
    public interface IPodiumCriteriaService : IDisposable
    {
        /// <summary>
        /// PodiumCriteria List
        /// </summary>
        IEnumerable<PodiumCriteria<Guid>> PodiumCriteriaList { get; }
        /// <summary>
        /// Get the specific PodiumCriteria
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>PodiumCriteria found</returns>
        Task<PodiumCriteria<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific PodiumCriteria.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PodiumCriteria Entity.</param>
        /// <returns></returns>
        Task<PodiumCriteria<Guid>> Add(AuditLog auditLog, PodiumCriteria<Guid> element);
        /// <summary>
        /// To update an entity in specific PodiumCriteria.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PodiumCriteria Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, PodiumCriteria<Guid> element);
        /// <summary>
        /// To delete an entity in specific PodiumCriteria.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PodiumCriteria Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, PodiumCriteria<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for PodiumCriteria.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<PodiumCriteria<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
