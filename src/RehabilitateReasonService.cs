/*
 * Exposes rehabilitate reason records to the UI through one RehabilitateReasonProxy that is
 * configured from ProxyConfig on construction. Add sends only the reason name, and Update sends
 * the name with the ID. Delete, Get and GetList pass through unchanged, and Get and GetList take
 * no AuditLog. Dispose clears the proxy, so calls made afterwards throw NullReferenceException.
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
    public class RehabilitateReasonService : IRehabilitateReasonService, IDisposable
    {
        /// <summary>
        /// The proxy shared by all methods; it is null after Dispose.
        /// </summary>
        private RehabilitateReasonProxy _proxy;

        public RehabilitateReasonService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is fully configured here; the methods below never change its settings.
            _proxy = new RehabilitateReasonProxy(true);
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
        /// Calls the public GetList with null options and blocks until the result arrives. Each
        /// read goes back to the service, and failures surface as an AggregateException.
        /// </summary>
        public IEnumerable<RehabilitateReason<Guid>> RehabilitateReasonList => Task.Run(async () => await GetList().ConfigureAwait(false)).Result.Data;

        public async Task<RehabilitateReason<Guid>> Add(AuditLog auditLog, RehabilitateReason<Guid> element)
        {
            // Any ID on the incoming element is dropped, so the service assigns the new one.
            RehabilitateReason<Guid> serviceRequest = new RehabilitateReason<Guid>()
            {
                RehabilitateReasonName = element.RehabilitateReasonName
            };
            return await _proxy.Add(auditLog, serviceRequest);
        }

        public async Task Update(AuditLog auditLog, RehabilitateReason<Guid> element)
        {
            // The ID identifies the row to rename; the name is the only value that changes.
            RehabilitateReason<Guid> serviceRequest = new RehabilitateReason<Guid>()
            {
                RehabilitateReasonID = element.RehabilitateReasonID,
                RehabilitateReasonName = element.RehabilitateReasonName
            };
            await _proxy.Update(auditLog, serviceRequest);
        }

        public async Task Delete(AuditLog auditLog, RehabilitateReason<Guid> element)
        {
            // Unlike Add and Update, the element is forwarded without being copied.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<RehabilitateReason<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<RehabilitateReason<Guid>>> GetList(GridOptions gridOptions = null)
        {
            // Null gridOptions are passed on to the proxy unchanged.
            return await _proxy.GetList(gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// Prevents the cleanup from running on a second Dispose.
        /// </summary>
        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The proxy itself is not disposed; only the field is cleared.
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
