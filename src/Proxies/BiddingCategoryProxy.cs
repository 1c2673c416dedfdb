/*
 * ProxyBase specialised for BiddingCategory<Guid> with two paged reads. Each forwards an audit
 * log, one Guid and GridOptions to Call<GridResult<...>> under the method's own name.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddingCategoryProxy : ProxyBase<BiddingCategory<Guid>>
    {
        public BiddingCategoryProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<BiddingCategory<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddingCategory<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        /// <summary>
        /// Same payload shape as GetListByIdOptionTwo, except the Guid key is id rather than
        /// identifer, since keys come from parameter names.
        /// </summary>
        public Task<GridResult<BiddingCategory<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions) => Call<GridResult<BiddingCategory<Guid>>>("GetListPaginadoById", new { auditLog, id, gridOptions });
    }
}
