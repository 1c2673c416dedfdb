/*
 * Remote client for HistoricalConsumption<Guid>. It adds massive saves, queries, multi-parameter
 * averages and a spreadsheet check to the standard operations. Each call is posted as JSON to
 * EndPointService/operation, with the parameter names as keys.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class HistoricalConsumptionProxy : ProxyBase<HistoricalConsumption<Guid>>
    {
        public HistoricalConsumptionProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// This call has the same operation name as in the NoSQL proxy, but here the answer is read
        /// as an ActionResult wrapping one record.
        /// </summary>
        public Task<ActionResult<HistoricalConsumption<Guid>>> SaveMassive(int control) => Call<ActionResult<HistoricalConsumption<Guid>>>("SaveMassive", new { control });

        /// <summary>
        /// No audit log is sent, only query and gridOptions.
        /// </summary>
        public Task<GridResult<HistoricalConsumption<Guid>>> GetListPagingQuery(QueryDefinition query, GridOptions gridOptions) => Call<GridResult<HistoricalConsumption<Guid>>>("GetListPagingQuery", new { query, gridOptions });

        public Task<GridResult<HistoricalConsumption<Guid>>> GetList(string product) => Call<GridResult<HistoricalConsumption<Guid>>>("GetList", new { product });

        /// <summary>
        /// Both variants send one list of strings under parameters and differ only in the operation
        /// name.
        /// </summary>
        public Task<GridResult<AverageInfo>> GetListMultipleParams(List<string> parameters) => Call<GridResult<AverageInfo>>("GetListMultipleParams", new { parameters });

        public Task<GridResult<AverageInfo>> GetListMultipleParams2(List<string> parameters) => Call<GridResult<AverageInfo>>("GetListMultipleParams2", new { parameters });

        /// <summary>
        /// This call returns no value. The response body is parsed as object and dropped, but a
        /// failing status still throws HttpRequestException.
        /// </summary>
        public Task ValidateHistoricalConsumption(List<StructureXLS> structureXLs, Guid Token, string email) => Call("ValidateHistoricalConsumption", new { structureXLs, Token, email });
    }
}
