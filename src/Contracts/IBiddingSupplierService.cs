/*
 * Declares asynchronous get, add, update and delete for bidding suppliers keyed by Guid, six
 * GridResult list queries that differ only in their filter arguments, and a yes/no check on one
 * bidding supplier. Implementations must be disposable, since the interface extends IDisposable.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingSupplierService : IDisposable

    {
        Task<BiddingSupplier<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<BiddingSupplier<Guid>> Add(AuditLog auditLog, BiddingSupplier<Guid> element);

        Task Update(AuditLog auditLog, BiddingSupplier<Guid> element);

        Task Delete(AuditLog auditLog, BiddingSupplier<Guid> element);

        Task<GridResult<BiddingSupplier<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);

        Task<GridResult<BiddingSupplier<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<BiddingSupplier<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<BiddingSupplier<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        /// <summary>
        /// Resolves to a bool for the one bidding supplier whose Guid is given, instead of
        /// returning the entity.
        /// </summary>
        Task<bool> IsRehabilitateOfferToSupplier(AuditLog auditLog, Guid BiddingSupplierID);

        /// <summary>
        /// This query and the next are the only members here without an AuditLog parameter, so
        /// calls through them carry no audit context.
        /// </summary>
        Task<GridResult<BiddingSupplier<Guid>>> GetListNewOffersToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        Task<GridResult<BiddingSupplier<Guid>>> GetListOffersToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);


    }
}
