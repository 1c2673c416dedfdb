/*
 * Exposes purchase order status records to the UI by forwarding every operation to a single
 * PurchaseOrderStatusProxy. The constructor copies the endpoint, credentials, message quotas and
 * timeouts from ProxyConfig onto that proxy, and each method then builds a request and awaits the
 * proxy. Add and Update rebuild the element so that only the listed fields reach the service.
 * After Dispose the proxy reference is null, so any later call throws NullReferenceException.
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
    public class PurchaseOrderStatusService : IPurchaseOrderStatusService, IDisposable
    {
        /// <summary>
        /// The only link to the remote service; it is set once in the constructor and cleared by
        /// Dispose.
        /// </summary>
        private PurchaseOrderStatusProxy _proxy;

        public PurchaseOrderStatusService(string endPoint, ProxyConfig proxyConfig)
        {
            // Every setting is applied to the proxy before any method can run, so the object is
            // ready to use once construction returns.
            _proxy = new PurchaseOrderStatusProxy(true);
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
        /// Inside this class a call to GetList() with no arguments resolves to this overload rather
        /// than the public one, because it needs no optional parameter filled in. Both overloads
        /// end up passing null options.
        /// </summary>
        private async Task<GridResult<PurchaseOrderStatus<Guid>>> GetList()
        {
            return await _proxy.GetList(null);
        }

        /// <summary>
        /// Each read makes a new remote call and blocks until it finishes; nothing is cached.
        /// Task.Run keeps the await off any caller synchronization context. A failure reaches the
        /// caller wrapped in an AggregateException from Result.
        /// </summary>
        public IEnumerable<PurchaseOrderStatus<Guid>> PurchaseOrderStatusList => Task.Run(async () => await GetList().ConfigureAwait(false)).Result.Data;

        public async Task<PurchaseOrderStatus<Guid>> Add(AuditLog auditLog, PurchaseOrderStatus<Guid> element)
        {
            // Only the name and the default flag are sent, so the new record gets its ID from the
            // service. A null element throws before the proxy is called.
            PurchaseOrderStatus<Guid> serviceRequest = new PurchaseOrderStatus<Guid>()
            {
                PurchaseOrderStatusName = element.PurchaseOrderStatusName,
                PurchaseOrderStatusDefault = element.PurchaseOrderStatusDefault
            };
            return await _proxy.Add(auditLog, serviceRequest);
        }

        public async Task Update(AuditLog auditLog, PurchaseOrderStatus<Guid> element)
        {
            // The ID is copied here so the service can find the row to change.
            PurchaseOrderStatus<Guid> serviceRequest = new PurchaseOrderStatus<Guid>()
            {
                PurchaseOrderStatusID = element.PurchaseOrderStatusID,
                PurchaseOrderStatusName = element.PurchaseOrderStatusName,
                PurchaseOrderStatusDefault = element.PurchaseOrderStatusDefault
            };
            await _proxy.Update(auditLog, serviceRequest);
        }

        public async Task Delete(AuditLog auditLog, PurchaseOrderStatus<Guid> element)
        {
            // The element is passed as given, without being rebuilt.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<PurchaseOrderStatus<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<PurchaseOrderStatus<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// Makes a second Dispose call do nothing.
        /// </summary>
        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The proxy is only dereferenced here and is not disposed.
                _proxy = null;
                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
