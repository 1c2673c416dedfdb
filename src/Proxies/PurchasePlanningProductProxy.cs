/*
 * Remote client for PurchasePlanningProduct<Guid>. It adds two audited paged lists to the standard
 * operations, each posted as JSON through ProxyBase.Call.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchasePlanningProductProxy : ProxyBase<PurchasePlanningProduct<Guid>>
    {
        public PurchasePlanningProductProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Sends auditLog, identifer and gridOptions, and the grid result is read from the response
        /// JSON.
        /// </summary>
        public Task<GridResult<PurchasePlanningProduct<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<PurchasePlanningProduct<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        /// <summary>
        /// Unlike HistoricalConsumptionProxy.GetListPagingQuery, this call also sends the audit log
        /// beside query and gridOptions.
        /// </summary>
        public Task<GridResult<PurchasePlanningProduct<Guid>>> GetListPagingQuery(AuditLog auditLog, QueryDefinition query, GridOptions gridOptions) => Call<GridResult<PurchasePlanningProduct<Guid>>>("GetListPagingQuery", new { auditLog, query, gridOptions });
    }
}
