using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to IntegrationMode
    /// </summary>
    public interface IIntegrationModeService : IDisposable
    {
        /// <summary>
        /// IntegrationMode List
        /// </summary>
        IEnumerable<IntegrationMode<Guid>> IntegrationModeList { get; }
        /// <summary>
        /// Get the specific IntegrationMode
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>IntegrationMode found</returns>
        Task<IntegrationMode<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific IntegrationMode.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The IntegrationMode Entity.</param>
        /// <returns></returns>
        Task<IntegrationMode<Guid>> Add(AuditLog auditLog, IntegrationMode<Guid> element);
        /// <summary>
        /// To update an entity in specific IntegrationMode.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The IntegrationMode Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, IntegrationMode<Guid> element);
        /// <summary>
        /// To delete an entity in specific IntegrationMode.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The IntegrationMode Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, IntegrationMode<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for IntegrationMode.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<IntegrationMode<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
