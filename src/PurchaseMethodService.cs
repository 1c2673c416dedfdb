/*
 * Lets the UI manage purchase methods by forwarding calls to a PurchaseMethodProxy configured in
 * the constructor from an endpoint and a ProxyConfig. Add and Update send new objects that hold
 * only the ID and name, and Delete forwards the element unchanged. Get and GetList take no
 * AuditLog. PurchaseMethodList exposes GetList as a blocking property that returns only the data
 * part of the grid result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    public class PurchaseMethodService : IPurchaseMethodService
    {
        /// <summary>
        /// Created once in the constructor; Dispose sets it to null, after which any member,
        /// including PurchaseMethodList, fails with a NullReferenceException.
        /// </summary>
        private PurchaseMethodProxy _proxy;
        #region Constructor
        public PurchaseMethodService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new PurchaseMethodProxy(true)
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

        #region Properties

        /// <summary>
        /// Each read runs GetList with no grid options on the thread pool and waits on Result, so a
        /// failing proxy call surfaces as an AggregateException that wraps the original error.
        /// </summary>
        public IEnumerable<PurchaseMethod<Guid>> PurchaseMethodList
        {
            get
            {
                return Task.Run(() =>
                {
                    return this.GetList();
                }).Result.Data;
            }
        }

        #endregion
        #region Methods
        public async Task<PurchaseMethod<Guid>> Add(AuditLog auditLog, PurchaseMethod<Guid> element)
        {
            // Copies both the ID and the name, so Add and Update send the same two values to
            // different proxy methods.
            var purchaseMethod = new PurchaseMethod<Guid>
            {
                PurchaseMethodID = element.PurchaseMethodID,
                PurchaseMethodName = element.PurchaseMethodName
            };

            // Returns what the proxy produced from the copy.
            return await _proxy.Add(auditLog, purchaseMethod);
        }

        public async Task Update(AuditLog auditLog, PurchaseMethod<Guid> element)
        {
            var purchaseMethod = new PurchaseMethod<Guid>
            {
                PurchaseMethodID = element.PurchaseMethodID,
                PurchaseMethodName = element.PurchaseMethodName
            };

            await _proxy.Update(auditLog, purchaseMethod);
        }

        public async Task Delete(AuditLog auditLog, PurchaseMethod<Guid> element)
        {
            // Forwards element without copying it.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<PurchaseMethod<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<PurchaseMethod<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Set on the first Dispose call so that later calls do nothing.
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
            // Keeps the runtime from finalizing this instance after Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
