/*
 * ProxyBase specialised for BiddingCustomer<Guid> with three paged reads. Each passes its method
 * name and an anonymous object of its parameters to Call<GridResult<BiddingCustomer<Guid>>>, so
 * the payload keys match the parameter names.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddingCustomerProxy : ProxyBase<BiddingCustomer<Guid>>
    {
        public BiddingCustomerProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// OptionOne and OptionTwo send identical payloads, and only the operation name tells them
        /// apart.
        /// </summary>
        public Task<GridResult<BiddingCustomer<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddingCustomer<Guid>>>("GetListByIdOptionOne", new { auditLog, identifer, gridOptions });

        public Task<GridResult<BiddingCustomer<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddingCustomer<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        /// <summary>
        /// Both Guids are sent as identifer and identifer3 and the string as identifer2, alongside
        /// the audit log and GridOptions.
        /// </summary>
        public Task<GridResult<BiddingCustomer<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddingCustomer<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });
    }
}
