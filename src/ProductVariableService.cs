/*
 * Provides product-variable operations by forwarding them to a ProductVariableProxy built in the
 * constructor from an endpoint and a ProxyConfig. Add and Update both send a new object holding
 * only the ID, variable, value and product taken from the caller's element. Delete, Get and
 * GetList pass their arguments straight to the proxy. Dispose drops the proxy reference, so calls
 * must come before it.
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
    public class ProductVariableService:IProductVariableService
    {
        /// <summary>
        /// Assigned by the constructor and set to null by Dispose; any method called afterwards
        /// throws a NullReferenceException.
        /// </summary>
        private ProductVariableProxy _proxy;
        #region Constructor
        /// <summary>
        /// Takes the credentials, buffer and reader limits, and timeouts from proxyConfig; a null
        /// proxyConfig throws before the proxy is stored.
        /// </summary>
        public ProductVariableService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ProductVariableProxy(true)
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
        public async Task<ProductVariable<Guid>> Add(AuditLog auditLog, ProductVariable<Guid> element)
        {
            // Unlike the product-type Add, this copy keeps ProductVariableID, so an ID the caller
            // sets is sent to the proxy; any other property is sent at its default.
            var productVariable = new ProductVariable<Guid>
            {
                ProductVariableID = element.ProductVariableID,
                Variable = element.Variable,
                VariableValue=element.VariableValue,
                Product = element.Product
            };

            // The caller receives the proxy's result, not the copy built above.
            return await _proxy.Add(auditLog, productVariable);
        }

        public async Task Update(AuditLog auditLog, ProductVariable<Guid> element)
        {
            // Identical copy to Add, so Add and Update send the same four values and differ only
            // in which proxy method receives them.
            var productVariable = new ProductVariable<Guid>
            {
                ProductVariableID = element.ProductVariableID,
                Variable = element.Variable,
                VariableValue = element.VariableValue,
                Product = element.Product
            };

            await _proxy.Update(auditLog, productVariable);
        }

        public async Task Delete(AuditLog auditLog, ProductVariable<Guid> element)
        {
            // Sends element as given, with no copy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<ProductVariable<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<ProductVariable<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Marks the first Dispose so that repeated calls leave the proxy reference alone.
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
            // Keeps the runtime from finalizing this instance once it has been disposed.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
