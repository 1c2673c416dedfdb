using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to GeographicalState
    /// </summary>
    public interface IGeographicalStateService : IDisposable
    {
        /// <summary>
        /// GeographicalState List
        /// </summary>
        IEnumerable<GeographicalState<Guid>> GeographicalStateList { get; }
        /// <summary>
        /// Get the specific GeographicalState
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>GeographicalState found</returns>
        Task<GeographicalState<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific GeographicalState.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The GeographicalState Entity.</param>
        /// <returns></returns>
        Task<GeographicalState<Guid>> Add(AuditLog auditLog, GeographicalState<Guid> element);
        /// <summary>
        /// To update an entity in specific GeographicalState.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The GeographicalState Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, GeographicalState<Guid> element);
        /// <summary>
        /// To delete an entity in specific GeographicalState.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The GeographicalState Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, GeographicalState<Guid> element);
        /// <summary>
        /// To load all parents in a list.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<GeographicalState<Guid>>> GetListParent(Guid identifer, GridOptions gridOptions = null);
        /// <summary>
        /// To load in a Grid all entity for GeographicalState.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<GeographicalState<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
