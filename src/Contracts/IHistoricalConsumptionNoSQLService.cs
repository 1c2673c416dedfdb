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
    public interface IHistoricalConsumptionNoSQLService : IDisposable
    {
        /// <summary>
        /// Get the specific HistoricalConsumption
        /// </summary>
        /// <param name="parameters">Parameters to search</param>
        /// <returns>HistoricalConsumption found</returns>
        Task<IEnumerable<AverageInfo>> GetAverageData(List<object> parameters);
        /// <summary>
        /// Get the specific HistoricalConsumption
        /// </summary>
        /// <param name="parameters">Parameters to search</param>
        /// <returns>HistoricalConsumption found</returns>
        Task<IEnumerable<AverageInfo>> GetChartFilterInfo(List<object> parameters);
        /// <summary>
        /// To add an entity in specific HistoricalConsumption.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The HistoricalConsumption Entity.</param>
        /// <returns></returns>
        Task Add(AuditLog auditLog, HistoricalConsumption<Guid> element);
        /// <summary>
        /// Get the specific HistoricalConsumption
        /// </summary>
        /// <param name="parameters">Parameters to search</param>
        /// <returns>HistoricalConsumption found</returns>
        Task<KeyValuePair<string, IEnumerable<HistoricalConsumption<Guid>>>> GetAll(List<object> parameters);
        /// <summary>
        /// To add all entity in specific HistoricalConsumption.
        /// </summary>
        /// <param name="control">Number of suffix</param>
        /// <returns></returns>
        Task<ActionResult<int>> SaveMassive(int control);
    }
}
