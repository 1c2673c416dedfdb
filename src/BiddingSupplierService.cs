/*
 * Exposes bidding-supplier operations to the UI by passing each call to one remote proxy, which
 * the constructor configures from an endpoint and ProxyConfig. Add and Update build a new object
 * that holds only the ID, Bidding and Supplier of the caller's element before sending it. Delete,
 * Get and the list queries forward their arguments unchanged. Most calls carry an AuditLog, but
 * the two offer-list queries do not. After Dispose the proxy reference is null, so the service
 * cannot be used again.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Services.Proxy;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddingSupplierService
        : IBiddingSupplierService
    {
        #region Private Consts

        #region Private Fields

        /// <summary>
        /// Shared by every method. It is assigned once in the constructor and set to null by
        /// Dispose, after which any call fails with NullReferenceException.
        /// </summary>
        private BiddingSupplierProxy _proxy;

        #endregion Private Fields

        #endregion Private Consts

        #region Public Constructors

        public BiddingSupplierService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingSupplierProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;

            // Each buffer limit and timeout is copied on its own, so a new ProxyConfig setting has
            // no effect until it is also copied here.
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

        #endregion Public Constructors

        #region Publics Methods

        public async Task<BiddingSupplier<Guid>> Add(AuditLog auditLog, BiddingSupplier<Guid> element)
        {
            // Unlike the status service, this copy includes the ID, so a BiddingSupplierID
            // supplied by the caller is sent with the new record. Any field other than these three
            // is dropped.
            var obj = new BiddingSupplier<Guid>
            {
                BiddingSupplierID = element.BiddingSupplierID,
                Bidding = element.Bidding,
                Supplier = element.Supplier
            };

            return (await _proxy.Add(auditLog, obj));
        }

        public async Task Update(AuditLog auditLog, BiddingSupplier<Guid> element)
        {
            // Same three-field copy as Add, so only the ID, Bidding and Supplier reach the proxy.
            var obj = new BiddingSupplier<Guid>
            {
                BiddingSupplierID = element.BiddingSupplierID,
                Bidding = element.Bidding,
                Supplier = element.Supplier
            };

            await _proxy.Update(auditLog, obj);
        }

        public async Task Delete(AuditLog auditLog, BiddingSupplier<Guid> element)
        {
            // The element itself is passed without a copy, so every field it holds reaches the
            // proxy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddingSupplier<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<BiddingSupplier<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// This method and GetListByIdOptionTwo take the same arguments and differ only in which
        /// proxy method they call.
        /// </summary>
        public async Task<GridResult<BiddingSupplier<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionOne(auditLog, identifer, gridOptions);
        }

        public async Task<GridResult<BiddingSupplier<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        public async Task<GridResult<BiddingSupplier<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // The three identifiers are forwarded in the order of the signature: identifer,
            // identifer3, then the string identifer2. Callers must match that order, not the
            // numbering.
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }

        public async Task<bool> IsRehabilitateOfferToSupplier(AuditLog auditLog, Guid BiddingSupplierID)
        {
            return await _proxy.IsRehabilitateOfferToSupplier(auditLog, BiddingSupplierID);
        }

        /// <summary>
        /// This query and GetListOffersToSupplier take no AuditLog, so no audit context reaches the
        /// proxy for these calls.
        /// </summary>
        public async Task<GridResult<BiddingSupplier<Guid>>> GetListNewOffersToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            return await _proxy.GetListNewOffersToSupplier(identifer, identifer3, identifer2, gridOptions);
        }

        public async Task<GridResult<BiddingSupplier<Guid>>> GetListOffersToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            return await _proxy.GetListOffersToSupplier(identifer, identifer3, identifer2, gridOptions);
        }

        #endregion Publics Methods

        #region IDisposable Support

        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            // Guarded by disposedValue, so Dispose calls after the first do nothing; the disposing
            // argument is not used.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose (bool que se elimina).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
