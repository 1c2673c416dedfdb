/*
 * ProxyBase specialised for Bidding<Guid>, adding an export operation and a paged read. Each
 * forwards its parameters by name to Call under the method's own name.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddingProxy : ProxyBase<Bidding<Guid>>
    {
        public BiddingProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Returns no data to the caller; the payload carries the bidding Id and an email alongside
        /// the audit log.
        /// </summary>
        public Task ExportBidding(AuditLog auditLog, Guid Id, string email) => Call("ExportBidding", new { auditLog, Id, email });

        public Task<GridResult<Bidding<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<Bidding<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });
    }
}
