/*
 * ProxyBase specialised for BiddingSupplier<Guid>. Every method forwards to Call<T> with its own
 * name and an anonymous object whose keys are its parameter names. The paged reads return
 * GridResult<BiddingSupplier<Guid>>, and IsRehabilitateOfferToSupplier returns a bool.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddingSupplierProxy : ProxyBase<BiddingSupplier<Guid>>
    {
        public BiddingSupplierProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<BiddingSupplier<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddingSupplier<Guid>>>("GetListByIdOptionOne", new { auditLog, identifer, gridOptions });

        public Task<GridResult<BiddingSupplier<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddingSupplier<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        public Task<GridResult<BiddingSupplier<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddingSupplier<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// This is the only member here that yields a plain value: Call&lt;bool&gt; is asked for
        /// the result of the named operation for one BiddingSupplierID.
        /// </summary>
        public Task<bool> IsRehabilitateOfferToSupplier(AuditLog auditLog, Guid BiddingSupplierID) => Call<bool>("IsRehabilitateOfferToSupplier", new { auditLog, BiddingSupplierID });

        /// <summary>
        /// Unlike the other reads in this class, this one and GetListOffersToSupplier send no
        /// AuditLog. Their payloads hold only the two Guids, the string and GridOptions.
        /// </summary>
        public Task<GridResult<BiddingSupplier<Guid>>> GetListNewOffersToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddingSupplier<Guid>>>("GetListNewOffersToSupplier", new { identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// Same payload shape as GetListNewOffersToSupplier; only the operation name differs.
        /// </summary>
        public Task<GridResult<BiddingSupplier<Guid>>> GetListOffersToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddingSupplier<Guid>>>("GetListOffersToSupplier", new { identifer, identifer3, identifer2, gridOptions });
    }
}
