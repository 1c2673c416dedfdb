/*
 * Wraps a BiddingProxy so UI code can list, search, fetch, add, update, delete and export
 * biddings. An AuditLog is passed to every proxy call. The constructor configures one proxy from
 * an endpoint and a ProxyConfig, and all members reuse it. Add and Update copy chosen fields into
 * a new Bidding before sending it, and the two field sets differ. The remaining members forward
 * their arguments unchanged. Dispose clears the proxy, so members must not be called afterwards.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddingService : IBiddingService, IDisposable
    {
        /// <summary>
        /// The proxy used by every member. It is set in the constructor and nulled in Dispose.
        /// </summary>
        BiddingProxy _proxy;
        #region Constructor        

        /// <summary>
        /// Every setting is copied unchanged, and proxyConfig is dereferenced without a null check.
        /// </summary>
        public BiddingService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;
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

        /// <summary>
        /// When gridOptions is omitted, null reaches the proxy as is.
        /// </summary>
        public async Task<GridResult<Bidding<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        public async Task<Bidding<Guid>> Add(AuditLog auditLog, Bidding<Guid> element)
        {
            // Fifteen fields are copied. BiddingID and BiddingRehabilitate are not among them, so
            // they keep their defaults in the object sent.
            var objDato = new Bidding<Guid>
            {
                BiddingCode = element.BiddingCode,
                BiddingName = element.BiddingName,
                BiddingIsPrivate = element.BiddingIsPrivate,
                BiddingHasEndPrice = element.BiddingHasEndPrice,
                BiddingComment = element.BiddingComment,
                BiddingItemsQuantity = element.BiddingItemsQuantity,
                BiddingStartDate = element.BiddingStartDate,
                BiddingEndDate = element.BiddingEndDate,
                BiddingStatus = element.BiddingStatus,
                Currency = element.Currency,
                PaymentMethod = element.PaymentMethod,
                PurchaseMethod = element.PurchaseMethod,
                BiddingCreationDate = element.BiddingCreationDate,
                BiddingCreationUser = element.BiddingCreationUser,
                UserID = element.UserID
            };

            // The caller receives the record returned by the proxy, not objDato.
            return await _proxy.Add(auditLog, objDato);
        }

        public async Task Update(AuditLog auditLog, Bidding<Guid> element)
        {
            // This copies BiddingID, fourteen of the fields that Add copies, and
            // BiddingRehabilitate. UserID is not copied, so it is sent at its default.
            var objDato = new Bidding<Guid>
            {
                BiddingID = element.BiddingID,
                BiddingCode = element.BiddingCode,
                BiddingName = element.BiddingName,
                BiddingIsPrivate = element.BiddingIsPrivate,
                BiddingHasEndPrice = element.BiddingHasEndPrice,
                BiddingComment = element.BiddingComment,
                BiddingItemsQuantity = element.BiddingItemsQuantity,
                BiddingStartDate = element.BiddingStartDate,
                BiddingEndDate = element.BiddingEndDate,
                BiddingStatus = element.BiddingStatus,
                Currency = element.Currency,
                PaymentMethod = element.PaymentMethod,
                PurchaseMethod = element.PurchaseMethod,
                BiddingCreationDate = element.BiddingCreationDate,
                BiddingCreationUser = element.BiddingCreationUser,
                BiddingRehabilitate = element.BiddingRehabilitate
            };
            
            await _proxy.Update(auditLog, objDato);
        }
        public async Task Delete(AuditLog auditLog, Bidding<Guid> element)
        {
            // The whole caller object is forwarded, unlike in Add and Update.
            await _proxy.Delete(auditLog, element);
        }
        /// <summary>
        /// The id and email go to the proxy, and no result comes back to the caller.
        /// </summary>
        public async Task ExportBidding(AuditLog auditLog, Guid Id, string email)
        {
            await _proxy.ExportBidding(auditLog, Id, email);
        }
        public async Task<Bidding<Guid>> Get(AuditLog auditlog, Guid identifer)
        {
            return await _proxy.Get(auditlog, identifer);
        }
        #region Base OP= List Where Clause Send with parameter
        

        /// <summary>
        /// The three keys reach the proxy in parameter order, so the string identifer2 comes after
        /// identifer3.
        /// </summary>
        public async Task<GridResult<Bidding<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }

        #endregion

       


        #region IDispose
        /// <summary>
        /// This flag guards Dispose(bool) so its body runs only once.
        /// </summary>
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {

                // Only the field is cleared. The proxy itself receives no call.
                _proxy = null;

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // No finalizer is declared here, so this only matters for derived types that add one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }



}
