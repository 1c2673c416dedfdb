/*
 * ProxyBase specialised for BiddingPodiumCriteria<Guid> with a single paged read. It forwards an
 * audit log, a Guid and GridOptions to Call under the name GetListByIdOptionTwo.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddingPodiumCriteriaProxy : ProxyBase<BiddingPodiumCriteria<Guid>>
    {
        public BiddingPodiumCriteriaProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<BiddingPodiumCriteria<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddingPodiumCriteria<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });
    }
}
