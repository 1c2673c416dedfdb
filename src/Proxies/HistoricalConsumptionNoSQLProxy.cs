/*
 * Remote client for historical consumption data. Its queries take an untyped parameter list, and
 * the request bodies hold each value by its runtime type. An empty response body gives the default
 * of the result type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class HistoricalConsumptionNoSQLProxy : ProxyBase<HistoricalConsumption<Guid>>
    {
        public HistoricalConsumptionNoSQLProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The result is read as a string paired with the records, in the JSON shape of a
        /// KeyValuePair.
        /// </summary>
        public Task<KeyValuePair<string, IEnumerable<HistoricalConsumption<Guid>>>> GetAll(List<object> parameters) => Call<KeyValuePair<string, IEnumerable<HistoricalConsumption<Guid>>>>("GetAll", new { parameters });

        public Task<IEnumerable<AverageInfo>> GetAverageData(List<object> parameters) => Call<IEnumerable<AverageInfo>>("GetAverageData", new { parameters });

        /// <summary>
        /// This call sends the same single key, parameters, as GetAverageData; only the operation
        /// name in the URL differs.
        /// </summary>
        public Task<IEnumerable<AverageInfo>> GetChartFilterInfo(List<object> parameters) => Call<IEnumerable<AverageInfo>>("GetChartFilterInfo", new { parameters });

        /// <summary>
        /// Only the control number is sent, under the key control.
        /// </summary>
        public Task<ActionResult<int>> SaveMassive(int control) => Call<ActionResult<int>>("SaveMassive", new { control });
    }
}
