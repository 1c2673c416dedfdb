/*
 * Lets the UI manage product-quality values through a ProductQualityProxy that the constructor
 * configures once from an endpoint and a ProxyConfig. The entity carries ProductQualityValue
 * rather than a name. Add sends only that value, Update sends the ID and value, and Delete sends
 * the caller's object. Reads need no AuditLog, and ProductQualityList wraps GetList in a blocking
 * call. Dispose sets the proxy to null.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ProductQualityService : IProductQualityService, IDisposable
    {
        private ProductQualityProxy _proxy;
        #region IDisposable Support
        private bool disposedValue = false;

        public ProductQualityService(string endPoint, ProxyConfig proxyConfig)
        {
            // All settings are copied from proxyConfig only once, so later edits to that object do
            // not reach the proxy.
            _proxy = new ProductQualityProxy(true);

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
        /// <summary>
        /// Blocks until GetList with default options returns, then yields its Data. The result is
        /// not cached, and exceptions arrive wrapped in AggregateException.
        /// </summary>
        public IEnumerable<ProductQuality<Guid>> ProductQualityList => Task.Run(async () => await GetList()).Result.Data;

        public async Task<ProductQuality<Guid>> Add(AuditLog auditLog, ProductQuality<Guid> element)
        {
            // Only ProductQualityValue is sent, and the ID stays at its default.
            return await this._proxy.Add(auditLog, new ProductQuality<Guid> { ProductQualityValue = element.ProductQualityValue});
        }
        public async Task Update(AuditLog auditLog, ProductQuality<Guid> element)
        {
            // Sends the ID plus the value. For example, ID g with value "A" reaches the proxy as g
            // and "A" only, and other fields are not sent.
            await this._proxy.Update(auditLog, new ProductQuality<Guid> { ProductQualityID = element.ProductQualityID, ProductQualityValue = element.ProductQualityValue});
        }
        public async Task Delete(AuditLog auditLog, ProductQuality<Guid> element)
        {
            await this._proxy.Delete(auditLog, element);
        }
        public async Task<ProductQuality<Guid>> Get(Guid identifer)
        {
            // identifer is passed straight through, and no check for Guid.Empty is made here.
            return await this._proxy.Get(identifer);
        }
        public async Task<GridResult<ProductQuality<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // After this the instance cannot serve calls, and its methods would throw
                // NullReferenceException.
                _proxy = null;

                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambiar este código. Coloque el código de limpieza en Dispose (bool disposing) anterior.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
