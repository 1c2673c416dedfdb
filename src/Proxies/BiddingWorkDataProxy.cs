/*
 * ProxyBase specialised for BiddingWorkData<Guid>. Insert, update and delete each forward an audit
 * log and a BiddingProduct<Guid> element, not a BiddingWorkData, to Call under their own names. A
 * paged read returns GridResult<BiddingWorkData<Guid>>.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddingWorkDataProxy : ProxyBase<BiddingWorkData<Guid>>
    {
        public BiddingWorkDataProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task InsertBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element) => Call("InsertBiddingWorkDataIndividualProduct", new { auditLog, element });

        /// <summary>
        /// The parameter is spelled auditlog here, so the payload key is auditlog, while the other
        /// three methods send auditLog.
        /// </summary>
        public Task<GridResult<BiddingWorkData<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddingWorkData<Guid>>>("GetListByOtherValues", new { auditlog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// Sends the same two keys, auditLog and element, as the insert and update operations.
        /// </summary>
        public Task DeleteBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element) => Call("DeleteBiddingWorkDataIndividualProduct", new { auditLog, element });

        public Task UpdateBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element) => Call("UpdateBiddingWorkDataIndividualProduct", new { auditLog, element });
    }
}
