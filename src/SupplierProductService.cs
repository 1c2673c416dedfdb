/*
 * Gives UI code asynchronous access to supplier products by forwarding each operation to one
 * SupplierProductProxy. The constructor creates that proxy and loads it with the endpoint,
 * credentials, size limits and timeouts from a ProxyConfig. Add and Update rebuild a
 * SupplierProduct from seven of the caller's fields before sending it, while Delete, Get and the
 * list methods pass their arguments through untouched. SupplierProductList is a blocking shortcut
 * over GetList, and Dispose clears the proxy, so no call may follow it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// SupplierProductService
    /// </summary>
    public class SupplierProductService : ISupplierProductService, IDisposable
    {
        /// <summary>
        /// The proxy is created once per service and reused by every method. It becomes null after
        /// Dispose.
        /// </summary>
        private SupplierProductProxy _proxy;

        /// <summary>
        /// Return a list of SupplierProduct
        /// </summary>
        public IEnumerable<SupplierProduct<Guid>> SupplierProductList
        {
            get
            {
                // Blocks the caller until GetList(null) completes on a thread-pool task, then
                // returns only the Data rows of the grid result. Errors reach the caller wrapped
                // in an AggregateException.
                return Task.Run(() =>
                {
                    return GetList(null);
                }).Result.Data;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupplierProductService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy configuration.</param>
        public SupplierProductService(string endPoint, ProxyConfig proxyConfig)
        {
            // The boolean is handed to the proxy unchanged. Every later assignment reads
            // proxyConfig, so a null config throws NullReferenceException after the proxy has
            // already been built.
            this._proxy = new SupplierProductProxy(true);

            // The endpoint, user name and password come first, followed by the buffer and reader
            // limits and the four timeouts.
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;
            this._proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            this._proxy.maxBufferSize = proxyConfig.maxBufferSize;
            this._proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;
            this._proxy.maxDepth = proxyConfig.maxDepth;
            this._proxy.maxStringContentLength = proxyConfig.maxStringContentLength;
            this._proxy.maxArrayLength = proxyConfig.maxArrayLength;
            this._proxy.maxBytesPerRead = proxyConfig.maxBytesPerRead;
            this._proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;
            this._proxy.openTimeout = proxyConfig.openTimeout;
            this._proxy.closeTimeout = proxyConfig.closeTimeout;
            this._proxy.sendTimeout = proxyConfig.sendTimeout;
            this._proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }

        /// <summary>
        /// Add Supplier
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        public async Task<SupplierProduct<Guid>> Add(AuditLog auditLog, SupplierProduct<Guid> element)
        {
            // This copy keeps SupplierProductID, so an id set by the caller is sent along with the
            // new product. Fields not listed here are left at their defaults on the copy.
            SupplierProduct<Guid> supplierProduct = new SupplierProduct<Guid>()
            {
                SupplierProductID = element.SupplierProductID,
                SupplierProductName = element.SupplierProductName,
                Category = element.Category,
                ProductType = element.ProductType,
                SupplierProductLookUp = element.SupplierProductLookUp,
                SupplierProductSKU = element.SupplierProductSKU,
                SupplierProductState = element.SupplierProductState
            };
            // The caller receives the product returned by the proxy, not the local copy.
            return await _proxy.Add(auditLog, supplierProduct);
        }

        /// <summary>
        /// Update Supplier
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        public async Task Update(AuditLog auditLog, SupplierProduct<Guid> element)
        {
            // Update uses the same seven-field copy as Add. The caller's object is never handed to
            // the proxy, so any other values on it are not sent.
            SupplierProduct<Guid> supplierProduct = new SupplierProduct<Guid>()
            {
                SupplierProductID = element.SupplierProductID,
                SupplierProductName = element.SupplierProductName,
                Category = element.Category,
                ProductType = element.ProductType,
                SupplierProductLookUp = element.SupplierProductLookUp,
                SupplierProductSKU = element.SupplierProductSKU,
                SupplierProductState = element.SupplierProductState
            };
            await _proxy.Update(auditLog, supplierProduct);
        }

        /// <summary>
        /// Delete Supplier
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, SupplierProduct<Guid> element)
        {
            // Here the caller's object goes to the proxy as it is, without the field copy used by
            // Add and Update, so every field it carries is sent.
            await _proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get Supplier
        /// </summary>
        /// <param name="identifer">The identifer.</param>
        /// <returns>
        /// Supplier
        /// </returns>
        public async Task<SupplierProduct<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);

        }

        /// <summary>
        /// Get list of Suppliers
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        /// <returns>
        /// Grid's model
        /// </returns>
        public async Task<GridResult<SupplierProduct<Guid>>> GetList(GridOptions gridOptions = null)
        {

            // A null gridOptions is forwarded as null. The list property relies on this by calling
            // GetList(null).
            return await _proxy.GetList(gridOptions);
        }

        public async Task<GridResult<SupplierProduct<Guid>>> GetListByIdOptionOne(Guid SupplierID,GridOptions gridOptions = null)
        {

            // Sends SupplierID and the grid options to the proxy's GetListByIdOptionOne. What the
            // id selects is decided by the proxy.
            return await _proxy.GetListByIdOptionOne(SupplierID, gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Only the first call clears _proxy and sets disposedValue, and later calls do nothing.
        /// The disposing argument is ignored.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                this._proxy = null;
                disposedValue = true;
            }
        }

        /// <summary>
        /// Code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The class declares no finalizer, so this call only affects subclasses that define
            // one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
