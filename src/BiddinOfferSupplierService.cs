/*
 * Forwards create, read, update, delete, listing, bulk-file and award operations on supplier offer
 * records to a BiddinOfferSupplierProxy. Every public method reaches that proxy through the single
 * _proxy field, which the constructor fills from the endpoint and ProxyConfig, so construction
 * must finish before any call. Add and Update build fresh entities that hold only chosen fields
 * before sending them, while the other methods pass their arguments through unchanged. The methods
 * from GetProductsToOffer onward turn proxy failures into ApplicationException, and the earlier
 * ones let failures propagate as thrown. Dispose clears the field, so any call after it throws
 * NullReferenceException.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddinOfferSupplierService : IBiddinOfferSupplierService
    {
        /// <summary>
        /// The only connection to the remote service, shared by every method. Dispose sets it to
        /// null.
        /// </summary>
        private BiddinOfferSupplierProxy _proxy;
        #region Constructors
        /// <summary>
        /// There are no argument checks here: a null proxyConfig throws NullReferenceException when
        /// the user name is read.
        /// </summary>
        public BiddinOfferSupplierService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddinOfferSupplierProxy(true);

            // The endpoint and credentials must be set before any proxy call, because all calls
            // use them.
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;
            // Buffer sizes, reader quotas and timeouts are copied one to one from ProxyConfig
            // without validation, so limits set too low surface as proxy errors at call time.
            _proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            _proxy.maxBufferSize = proxyConfig.maxBufferSize;
            _proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;
            _proxy.maxDepth = proxyConfig.maxDepth;
            _proxy.maxStringContentLength = proxyConfig.maxStringContentLength;
            _proxy.maxArrayLength = proxyConfig.maxArrayLength;
            _proxy.maxBytesPerRead = proxyConfig.maxBytesPerRead;
            _proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;
            _proxy.openTimeout = proxyConfig.openTimeout;
            _proxy.closeTimeout = proxyConfig.closeTimeout;
            _proxy.sendTimeout = proxyConfig.sendTimeout;
            _proxy.receiveTimeout = proxyConfig.receiveTimeout;

        }

        #endregion        
        #region Methods
        /// <summary>
        /// With only an audit log as argument, a call inside this class binds to this private
        /// overload, because C# prefers the candidate that needs no default argument. Both
        /// overloads send a null grid option to the proxy.
        /// </summary>
        private async Task<GridResult<BiddinOfferSupplier<Guid>>> GetList(AuditLog auditLog)
        {

            return await _proxy.GetList(auditLog, null);
        }
        

        public async Task<BiddinOfferSupplier<Guid>> Add(AuditLog auditLog, BiddinOfferSupplier<Guid> element)
        {

            // Only these seven properties are copied, so rehabilitation, notification and
            // award-change values on the caller's object are not sent on insert and keep their
            // defaults.
            var elementInsert = new BiddinOfferSupplier<Guid>()
            {
                BiddinOfferSupplierID = element.BiddinOfferSupplierID,
                BiddingSupplier = element.BiddingSupplier,
                BiddingProduct = element.BiddingProduct,
                Quantity = element.Quantity,
                Discount = element.Discount,
                AwardedOption = element.AwardedOption,
                ProductSupplierProduct = element.ProductSupplierProduct
            };
            return await _proxy.Add(auditLog, elementInsert);
        }

        public async Task Update(AuditLog auditLog, BiddinOfferSupplier<Guid> element)
        {

            // Unlike Add, this copy also carries the rehabilitation flag, date and reason, the
            // e-mail flag and the award-change comment and reason. These fields can therefore be
            // changed only through Update.
            var elementUpdate = new BiddinOfferSupplier<Guid>()
            {
                BiddinOfferSupplierID = element.BiddinOfferSupplierID,
                BiddingSupplier = element.BiddingSupplier,
                BiddingProduct = element.BiddingProduct,
                Quantity = element.Quantity,
                Discount = element.Discount,
                AwardedOption = element.AwardedOption,
                ProductSupplierProduct = element.ProductSupplierProduct,
                Rehabilitate = element.Rehabilitate,
                RehabilitateDate = element.RehabilitateDate,
                SendNotificationEmail = element.SendNotificationEmail,
                RehabilitateReason = element.RehabilitateReason,
                AwardChangeComment = element.AwardChangeComment,
                AwardChangeReason = element.AwardChangeReason

            };
            await _proxy.Update(auditLog, elementUpdate);
        }
        /// <summary>
        /// Passes the identifier and e-mail through unchanged. Any generation or delivery happens
        /// on the service side.
        /// </summary>
        public async Task GenerateExcelAwardMassive(AuditLog auditLog, Guid Id, string email)
        {
            await _proxy.GenerateExcelAwardMassive(auditLog, Id, email);
        }       
        public async Task Delete(AuditLog auditLog, BiddinOfferSupplier<Guid> element)
        {

            // The caller's object is sent as it is, without the field copy that Add and Update
            // make.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddinOfferSupplier<Guid>> Get(AuditLog auditLog, Guid identifer)
        {

            return await _proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// A null gridOptions is forwarded as null, so the proxy decides the paging and sorting
        /// that apply in that case.
        /// </summary>
        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }
        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // The arguments are forwarded in signature order (identifer, identifer3, identifer2),
            // so the string argument sits between the two Guids in the proxy call as well.
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3,identifer2, gridOptions);
        }
        public async Task GenerateProductQualityMassive(AuditLog auditLog, Guid Id, string email)
        {
            await _proxy.GenerateProductQualityMassive(auditLog, Id, email);
        }
        /// <summary>
        /// When the caller omits BiddingProductID, the default Guid value is forwarded as it is.
        /// This method never replaces it with another value.
        /// </summary>
        public async Task AwardAutomaticProcess(AuditLog auditLog, Guid Id, Guid BiddingProductID = new Guid())
        {
            await _proxy.AwardAutomaticProcess(auditLog, Id, BiddingProductID);
        }
        public async Task GenerateRehabilitateMassive(AuditLog auditLog, Guid Id, string email, bool IsSimulated)
        {
            // IsSimulated is passed through, and how a simulated run differs is decided by the
            // proxy.
            await _proxy.GenerateRehabilitateMassive(auditLog, Id, email, IsSimulated);
        }


        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsToOffer(AuditLog auditLog, Guid BiddingSupplierID, bool IsUpdate, bool Rehabilitate, GridOptions gridOptions = null)
        {
            try
            {
                // Because the call is awaited inside the try block, both synchronous throws and
                // faulted tasks reach the catch below.
                return await _proxy.GetProductsToOffer(auditLog, BiddingSupplierID, IsUpdate, Rehabilitate, gridOptions);
            }
            catch (Exception ex)
            {
                // Any failure becomes an ApplicationException that carries only a prefix plus the
                // original Message. The original exception type and stack trace are not attached,
                // so callers cannot catch specific proxy errors.
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }

        public async Task GenerateOfferTemplate(AuditLog auditLog, Guid BiddingSupplierID, string email, bool Rehabilitate)
        {
            try
            {
                await _proxy.GenerateOfferTemplate(auditLog, BiddingSupplierID, email, Rehabilitate);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }

        /// <summary>
        /// The blob file handler is handed to the proxy untouched. This class neither reads the
        /// file nor disposes the handler.
        /// </summary>
        public async Task MakeSupplierOffer(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, BiddingSupplier<Guid> BiddingSupplier, bool IsRehabilitate)
        {
            try
            {
                await _proxy.MakeSupplierOffer(auditLog, blobStorageFileHandler, BiddingSupplier, IsRehabilitate);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }


        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, GridOptions gridOptions = null)
        {
            try
            {
                return await _proxy.GetProductsOfferByBiddingSupplier(auditLog, BiddingSupplierID, gridOptions);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }

        }

        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetPodiumByBiddingProduct(AuditLog auditLog, Guid BiddingProductID)
        {
            try
            {
                return await _proxy.GetPodiumByBiddingProduct(auditLog, BiddingProductID);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }

        }



        /// <summary>
        /// This method and the two mass-update methods after it share the same shape: they forward
        /// a file handler and a bidding id, and wrap failures the same way.
        /// </summary>
        public async Task UpdateMassiveProductQuality(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID)
        {
            try
            {
                await _proxy.UpdateMassiveProductQuality(auditLog, blobStorageFileHandler, BiddingID);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }


        public async Task UpdateMassiveAwardProduct(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID)
        {
            try
            {
                await _proxy.UpdateMassiveAwardProduct(auditLog, blobStorageFileHandler, BiddingID);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }


        public async Task UpdateMassiveChangeQuantity(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID)
        {
            try
            {
                await _proxy.UpdateMassiveChangeQuantity(auditLog, blobStorageFileHandler, BiddingID);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }


        /// <summary>
        /// Same wrapping as the other mass operations. IsSimulated is forwarded together with the
        /// file handler and bidding id.
        /// </summary>
        public async Task RehabilitateMassiveAwardProduct(AuditLog auditLog, BlobStorageFileHandler blobStorageFileHandler, Guid BiddingID, bool IsSimulated)
        {
            try
            {
                await _proxy.RehabilitateMassiveAwardProduct(auditLog, blobStorageFileHandler, BiddingID, IsSimulated);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }

        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetContractsExtraforCreate(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            try
            {
                return await _proxy.GetContractsExtraforCreate(auditLog, identifer, identifer3, identifer2, gridOptions);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }

        }

        /// <summary>
        /// Unlike Delete, this method takes the key as a string and forwards it without parsing or
        /// checking.
        /// </summary>
        public async Task DeleteOfferSupplier(AuditLog auditLog, string Id)
        {
            try
            {
                await _proxy.DeleteOfferSupplier(auditLog, Id);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }
        }

        public async Task<GridResult<BiddinOfferSupplier<Guid>>> GetProductsNotOfferByBiddingSupplier(AuditLog auditLog,  Guid BiddingSupplierID, Guid SupplierID, bool Rehabilitate, bool Consulta, GridOptions gridOptions = null)
        {
            try
            {
                return await _proxy.GetProductsNotOfferByBiddingSupplier(auditLog, BiddingSupplierID, SupplierID, Rehabilitate, Consulta, gridOptions);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);
            }

        }
        /// <summary>
        /// The model is forwarded as given, with no field copy.
        /// </summary>
        public async Task MakeOfferFromGrid(AuditLog auditLog, BiddinOfferSupplier<Guid> model)
        {
            try
            {
                await _proxy.MakeOfferFromGrid(auditLog, model);
            }
            catch (Exception ex)
            {
                // Here the wrapper keeps only the original Message with no prefix, so errors from
                // this call read differently from those of the other wrapped methods.
                throw new ApplicationException(ex.Message);
            }

        }


        #endregion
        #region Dispose
        // Para detectar llamadas redundantes
        private bool disposedValue;
        /// <summary>
        /// The body runs once per instance: the second and later calls see disposedValue set and do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The proxy reference is only dropped, not disposed or closed, so releasing the
                // proxy is left to garbage collection.
                _proxy = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Follows the standard dispose pattern by suppressing finalization once cleanup has
            // run.
            GC.SuppressFinalize(this);
        }
        #endregion

    }




}
