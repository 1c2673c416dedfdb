/*
 * ProxyBase specialised for BiddinOfferSupplier<Guid>, extended with bidding-offer operations.
 * Every method is a one-line forward: it calls Call, or Call<T> when a result is expected, with
 * its own name as the operation string. It also passes an anonymous object whose property names
 * are copied from the parameter names. Because those names form the payload keys, renaming a
 * parameter or changing its case changes what is sent. The list reads return
 * GridResult<BiddinOfferSupplier<Guid>>, and the rest return a bare Task.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddinOfferSupplierProxy : ProxyBase<BiddinOfferSupplier<Guid>>
    {
        public BiddinOfferSupplierProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Id and email travel under the keys Id and email. GenerateProductQualityMassive uses the
        /// same shape, and GenerateRehabilitateMassive adds an IsSimulated flag.
        /// </summary>
        public Task GenerateExcelAwardMassive(AuditLog auditLog, Guid Id, string email) => Call("GenerateExcelAwardMassive", new { auditLog, Id, email });

        public Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddinOfferSupplier<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        /// <summary>
        /// Both Guids are sent under identifer and identifer3 and the string under identifer2. The
        /// suffixes do not follow position, so the third argument always lands in identifer2.
        /// </summary>
        public Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddinOfferSupplier<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        public Task GenerateProductQualityMassive(AuditLog auditLog, Guid Id, string email) => Call("GenerateProductQualityMassive", new { auditLog, Id, email });

        public Task AwardAutomaticProcess(AuditLog auditLog, Guid Id, Guid BiddingProductID) => Call("AwardAutomaticProcess", new { auditLog, Id, BiddingProductID });

        public Task GenerateRehabilitateMassive(AuditLog auditLog, Guid Id, string email, bool IsSimulated) => Call("GenerateRehabilitateMassive", new { auditLog, Id, email, IsSimulated });

        public Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsToOffer(AuditLog auditLog, Guid BiddingSupplierID, bool IsUpdate, bool Rehabilitate, GridOptions gridOptions) => Call<GridResult<BiddinOfferSupplier<Guid>>>("GetProductsToOffer", new { auditLog, BiddingSupplierID, IsUpdate, Rehabilitate, gridOptions });

        public Task GenerateOfferTemplate(AuditLog auditLog, Guid BiddingSupplierID, string email, bool Rehabilitate) => Call("GenerateOfferTemplate", new { auditLog, BiddingSupplierID, email, Rehabilitate });

        /// <summary>
        /// Unlike the other operations here, this one carries a BiddingSupplier&lt;Guid&gt; rather
        /// than a BiddinOfferSupplier. It sends it together with the BlobStorageFileHandler and the
        /// IsRehabilitate flag.
        /// </summary>
        public Task MakeSupplierOffer(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, BiddingSupplier<Guid> BiddingSupplier, bool IsRehabilitate) => Call("MakeSupplierOffer", new { auditLog, blobStorageFileHandler, BiddingSupplier, IsRehabilitate });

        public Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, GridOptions gridOptions) => Call<GridResult<BiddinOfferSupplier<Guid>>>("GetProductsOfferByBiddingSupplier", new { auditLog, BiddingSupplierID, gridOptions });

        /// <summary>
        /// This is the only grid read in this class that sends no GridOptions, so the payload holds
        /// just the audit log and BiddingProductID.
        /// </summary>
        public Task<GridResult<BiddinOfferSupplier<Guid>>> GetPodiumByBiddingProduct(AuditLog auditLog, Guid BiddingProductID) => Call<GridResult<BiddinOfferSupplier<Guid>>>("GetPodiumByBiddingProduct", new { auditLog, BiddingProductID });

        /// <summary>
        /// UpdateMassiveProductQuality, UpdateMassiveAwardProduct and UpdateMassiveChangeQuantity
        /// share one payload shape: audit log, blob handler and BiddingID. They differ only in
        /// operation name.
        /// </summary>
        public Task UpdateMassiveProductQuality(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID) => Call("UpdateMassiveProductQuality", new { auditLog, blobStorageFileHandler, BiddingID });

        public Task UpdateMassiveAwardProduct(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID) => Call("UpdateMassiveAwardProduct", new { auditLog, blobStorageFileHandler, BiddingID });

        public Task UpdateMassiveChangeQuantity(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID) => Call("UpdateMassiveChangeQuantity", new { auditLog, blobStorageFileHandler, BiddingID });

        /// <summary>
        /// Uses the same payload as the UpdateMassive operations plus IsSimulated, which is
        /// forwarded as given.
        /// </summary>
        public Task RehabilitateMassiveAwardProduct(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID, bool IsSimulated) => Call("RehabilitateMassiveAwardProduct", new { auditLog, blobStorageFileHandler, BiddingID, IsSimulated });

        public Task<GridResult<BiddinOfferSupplier<Guid>>> GetContractsExtraforCreate(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddinOfferSupplier<Guid>>>("GetContractsExtraforCreate", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// Id is a string here, not a Guid as in the other operations, so the payload's Id property
        /// is a string.
        /// </summary>
        public Task DeleteOfferSupplier(AuditLog auditLog, string Id) => Call("DeleteOfferSupplier", new { auditLog, Id });

        public Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsNotOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, Guid SupplierID, bool Rehabilitate, bool Consulta, GridOptions gridOptions) => Call<GridResult<BiddinOfferSupplier<Guid>>>("GetProductsNotOfferByBiddingSupplier", new { auditLog, BiddingSupplierID, SupplierID, Rehabilitate, Consulta, gridOptions });

        /// <summary>
        /// The whole model object goes under the key model.
        /// </summary>
        public Task MakeOfferFromGrid(AuditLog auditLog, BiddinOfferSupplier<Guid> model) => Call("MakeOfferFromGrid", new { auditLog, model });
    }
}
