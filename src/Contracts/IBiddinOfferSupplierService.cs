/*
 * Declares the disposable async contract for supplier offers on biddings, typed as
 * BiddinOfferSupplier<Guid>, where every operation takes an AuditLog first. Besides single-record
 * writes and grid queries, it declares bulk operations. Some of these take a bidding Guid and an
 * email and return only a Task, so the caller learns only completion or failure. Others take a
 * BlobStorageFileHandler together with a bidding Guid. Grid queries return GridResult and accept
 * an optional GridOptions that defaults to null, except GetPodiumByBiddingProduct, which takes
 * none.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddinOfferSupplierService : IDisposable
    {
        #region Service Operations
        Task<BiddinOfferSupplier<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<BiddinOfferSupplier<Guid>> Add(AuditLog auditLog, BiddinOfferSupplier<Guid> element);

        Task Update(AuditLog auditLog, BiddinOfferSupplier<Guid> element);

        Task GenerateExcelAwardMassive(AuditLog auditLog, Guid Id, string email);

        Task Delete(AuditLog auditLog, BiddinOfferSupplier<Guid> element);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        /// <summary>
        /// Argument order is Guid identifer, Guid identifer3, then string identifer2, so positional
        /// callers pass both Guids before the string.
        /// </summary>
        Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        Task GenerateProductQualityMassive(AuditLog auditLog, Guid Id, string email);

        /// <summary>
        /// When BiddingProductID is omitted, it arrives as default(Guid), the same value as
        /// Guid.Empty, because a Guid cannot be null.
        /// </summary>
        Task AwardAutomaticProcess(AuditLog auditLog, Guid Id, Guid BiddingProductID = default(Guid));

        Task GenerateRehabilitateMassive(AuditLog auditLog, Guid Id, string email, bool IsSimulated);

        Task GenerateOfferTemplate(AuditLog auditLog, Guid BiddingSupplierID, string email, bool Rehabilitate);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsToOffer(AuditLog auditLog, Guid BiddingSupplierID, bool IsUpdate, bool Rehabilitate, GridOptions gridOptions = null);

        Task MakeSupplierOffer(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, BiddingSupplier<System.Guid> BiddingSupplier, bool IsRehabilitate);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, GridOptions gridOptions = null);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetPodiumByBiddingProduct(AuditLog auditLog, Guid BiddingProductID);

        Task UpdateMassiveProductQuality(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID);

        Task UpdateMassiveAwardProduct(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID);

        Task UpdateMassiveChangeQuantity(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID);

        Task RehabilitateMassiveAwardProduct(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID, bool IsSimulated);

        Task<GridResult<BiddinOfferSupplier<Guid>>> GetContractsExtraforCreate(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        /// <summary>
        /// Unlike Delete, this method takes the Id as a string rather than as a Guid or an element.
        /// </summary>
        Task DeleteOfferSupplier(AuditLog auditLog, string Id);

        /// <summary>
        /// Takes the BiddingSupplierID and SupplierID Guids followed by two flags, Rehabilitate and
        /// Consulta, in that order.
        /// </summary>
        Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsNotOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, Guid SupplierID, bool Rehabilitate, bool Consulta, GridOptions gridOptions = null);

        Task MakeOfferFromGrid(AuditLog auditLog, BiddinOfferSupplier<Guid> model);
        #endregion
    }
}
