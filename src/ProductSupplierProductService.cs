/*
 * Forwards create, update, delete, get and list operations for product-supplier-product records to
 * a ProductSupplierProductProxy built in the constructor from an endpoint and a ProxyConfig. Add
 * and Update copy five properties into a new record before sending it, while Delete, Get and
 * GetList pass their arguments through unchanged. Dispose clears the proxy reference, so every
 * operation has to be called before Dispose.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Product;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ProductSupplierProductService : IProductSupplierProductService
    {
        /// <summary>
        /// Set by the constructor and nulled by Dispose; every method reads it, so any call after
        /// Dispose throws a NullReferenceException.
        /// </summary>
        private ProductSupplierProductProxy _proxy;
        #region Constructor
        /// <summary>
        /// Maps the credentials, size limits and timeouts from proxyConfig onto the proxy; a null
        /// proxyConfig throws here.
        /// </summary>
        public ProductSupplierProductService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ProductSupplierProductProxy(true)
            {
                EndPointService = endPoint,
                ServiceUser = proxyConfig.UserName,
                ServicePass = proxyConfig.Password,
                maxBufferPoolSize = proxyConfig.maxBufferPoolSize,
                maxBufferSize = proxyConfig.maxBufferSize,
                maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize,
                maxDepth = proxyConfig.maxDepth,
                maxStringContentLength = proxyConfig.maxStringContentLength,
                maxArrayLength = proxyConfig.maxArrayLength,
                maxBytesPerRead = proxyConfig.maxBytesPerRead,
                maxNameTableCharCount = proxyConfig.maxNameTableCharCount,
                openTimeout = proxyConfig.openTimeout,
                closeTimeout = proxyConfig.closeTimeout,
                sendTimeout = proxyConfig.sendTimeout,
                receiveTimeout = proxyConfig.receiveTimeout,
            };
        }
        #endregion

        #region Methods
        public async Task<ProductSupplierProduct<Guid>> Add(AuditLog auditLog, ProductSupplierProduct<Guid> element)
        {
            // Only Price, Product, ProductQuality, ProductSupplierProductID and SupplierProduct
            // are copied, so any other property of element is sent at its default.
            var productSupplierProduct = new ProductSupplierProduct<Guid>
            {
                Price = element.Price,
                Product = element.Product,
                ProductQuality = element.ProductQuality,
                ProductSupplierProductID = element.ProductSupplierProductID,
                SupplierProduct = element.SupplierProduct
            };

            // Returns the record produced by the proxy rather than the local copy.
            return await _proxy.Add(auditLog, productSupplierProduct);
        }

        public async Task Update(AuditLog auditLog, ProductSupplierProduct<Guid> element)
        {
            // Builds the same five-property copy as Add, so the ID sent comes from
            // element.ProductSupplierProductID.
            var productSupplierProduct = new ProductSupplierProduct<Guid>
            {
                Price = element.Price,
                Product = element.Product,
                ProductQuality = element.ProductQuality,
                ProductSupplierProductID = element.ProductSupplierProductID,
                SupplierProduct = element.SupplierProduct
            };

            await _proxy.Update(auditLog, productSupplierProduct);
        }

        public async Task Delete(AuditLog auditLog, ProductSupplierProduct<Guid> element)
        {
            // Passes element itself without copying it, so all of its properties reach the proxy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<ProductSupplierProduct<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<ProductSupplierProduct<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Guards Dispose so that the first call clears the proxy and any later call does nothing.
        /// </summary>
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the runtime from finalizing this instance after it has been disposed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
