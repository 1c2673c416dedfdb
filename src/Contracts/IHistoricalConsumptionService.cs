using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.Core.Infrastructure;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to HistoricalConsumption
    /// </summary>
    public interface IHistoricalConsumptionService : IDisposable
    {
        /// <summary>
        /// Get the specific HistoricalConsumption
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>HistoricalConsumption found</returns>
        Task<HistoricalConsumption<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific HistoricalConsumption.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The HistoricalConsumption Entity.</param>
        /// <returns></returns>
        Task<HistoricalConsumption<Guid>> Add(AuditLog auditLog, HistoricalConsumption<Guid> element);
        /// <summary>
        /// To update an entity in specific HistoricalConsumption.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The HistoricalConsumption Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, HistoricalConsumption<Guid> element);
        /// <summary>
        /// To delete an entity in specific HistoricalConsumption.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The HistoricalConsumption Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, HistoricalConsumption<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for HistoricalConsumption by product.
        /// </summary>
        /// <param name="product">Product.</param>
        /// <returns>The result</returns>
        Task<GridResult<HistoricalConsumption<Guid>>> GetListHC(string product);

        /// <summary>
        /// Returns grid-shaped averages from a list of plain string parameters. It takes no
        /// GridOptions, so a caller cannot page or sort the result through this call, unlike
        /// GetListPagingQuery.
        /// </summary>
        Task<GridResult<AverageInfo>> GetListMultipleParams(List<string> parameters);

        /// <summary>
        /// Has exactly the same signature as GetListMultipleParams, so the compiler cannot catch a
        /// caller that picks the wrong one. Only the name tells them apart.
        /// </summary>
        Task<GridResult<AverageInfo>> GetListMultipleParams2(List<string> parameters);

        /// <summary>
        /// To add all entity in specific HistoricalConsumption.
        /// </summary>
        /// <param name="control">Number of suffix</param>
        /// <returns></returns>
        Task<ActionResult<HistoricalConsumption<Guid>>> SaveMassive(int control);
        /// <summary>
        /// To load in a Grid all entity for HistoricalConsumption.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<HistoricalConsumption<Guid>>> GetListPagingQuery(QueryDefinition query, GridOptions gridOptions = null);

        /// <summary>
        /// Validates rows read from an imported spreadsheet. It returns a bare Task, so no
        /// validation outcome comes back through the return value. A caller must get the result
        /// some other way, keyed by the Token and email it passed in, or through a thrown
        /// exception.
        /// </summary>
        Task ValidateHistoricalConsumption(List<StructureXLS> structureXLs, Guid Token, string email);
    }
}
