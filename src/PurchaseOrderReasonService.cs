/*
 * Manages purchase-order reasons through one PurchaseOrderReasonProxy, which the constructor sets
 * up from an endpoint and a ProxyConfig. Add sends only the name, and Update sends the ID and the
 * name, each in a freshly built object. Delete, Get and GetList forward to the proxy. Unlike the
 * write methods, Get and GetList take no AuditLog. The list property reaches the proxy through
 * this class's own GetList.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;



namespace Galsavel.Sinapsis.UI.Services
{
    public class PurchaseOrderReasonService : IPurchaseOrderReasonService, IDisposable
    {

        PurchaseOrderReasonProxy _proxy;
        /// <summary>
        /// Only stores settings on the proxy. A null proxyConfig throws NullReferenceException at
        /// the UserName read.
        /// </summary>
        public PurchaseOrderReasonService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new PurchaseOrderReasonProxy(true);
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
        /// Calls this class's GetList with null options on a worker thread, blocks on Result, and
        /// returns the Data of the grid. Each read calls the service again.
        /// </summary>
        public IEnumerable<PurchaseOrderReason<Guid>> PurchaseOrderReasonList => Task.Run(() => { return GetList(null); }).Result.Data;

        public async Task<PurchaseOrderReason<Guid>> Add(AuditLog auditLog, PurchaseOrderReason<Guid> element)
        {
            // Only the name is sent, so any ID on element never reaches the proxy on insert.
            var target = new PurchaseOrderReason<Guid>()
            {
                PurchaseOrderReasonName = element.PurchaseOrderReasonName
            };

            return await _proxy.Add(auditLog, target);
        }

        public async Task Update(AuditLog auditLog, PurchaseOrderReason<Guid> element)
        {
            // The ID and the name are the only values sent. Any other property on element is left
            // at its default in the copy.
            var target = new PurchaseOrderReason<Guid>()
            {
                PurchaseOrderReasonID = element.PurchaseOrderReasonID,
                PurchaseOrderReasonName = element.PurchaseOrderReasonName
            };
            await _proxy.Update(auditLog, target);
        }


        public async Task Delete(AuditLog auditLog, PurchaseOrderReason<Guid> element)
        {
            // The element is forwarded as given, without a copy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<PurchaseOrderReason<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<PurchaseOrderReason<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Calls after the first do nothing; the first one clears the proxy reference, after which
        /// any member throws NullReferenceException.
        /// </summary>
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
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
