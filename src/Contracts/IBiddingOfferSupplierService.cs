/*
 * Declares a second disposable async contract over BiddinOfferSupplier<Guid>, separate from
 * IBiddinOfferSupplierService. Here Get, GetList and the filtered queries take no AuditLog; only
 * the writes do. BiddingOfferSupplierList is read synchronously.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingOfferSupplierService : IDisposable
    {
        #region Properties
        IEnumerable<BiddinOfferSupplier<Guid>> BiddingOfferSupplierList { get; }
        #endregion

        #region Service Operations
        Task<BiddinOfferSupplier<Guid>> Get(Guid identifer);

        Task<BiddinOfferSupplier<Guid>> Add(AuditLog auditLog, BiddinOfferSupplier<Guid> element);

        Task Update(AuditLog auditLog, BiddinOfferSupplier<Guid> element);

        Task Delete(AuditLog auditLog, BiddinOfferSupplier<Guid> element);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetList(GridOptions gridOptions = null);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByIdOptionTwo(Guid identifer, GridOptions gridOptions = null);

        /// <summary>
        /// Uses the same parameter order as the AuditLog variant's GetListByOtherValues: two Guids,
        /// identifer and identifer3, then the string identifer2, then an optional GridOptions.
        /// </summary>
        Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByOtherValues(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
        #endregion
    }
}
