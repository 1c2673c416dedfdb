/*
 * Routes podium-criteria operations from the UI through a PodiumCriteriaProxy that the constructor
 * builds and configures once. Add and Update both send a fresh object with PodiumCriteriaID and
 * PodiumCriteriaName, so Add passes on an ID chosen by the caller. Delete forwards the element
 * untouched. An AuditLog is required only for writes. PodiumCriteriaList gives a blocking,
 * uncached list from GetList, and Dispose leaves the proxy reference null.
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
    public class PodiumCriteriaService : IPodiumCriteriaService, IDisposable
    {
        private PodiumCriteriaProxy _proxy;
        #region IDisposable Support
        private bool disposedValue = false;

        public PodiumCriteriaService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is created before any setting is read. The endpoint, user, password, size
            // quotas and timeouts are then copied across.
            _proxy = new PodiumCriteriaProxy(true);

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
        /// Every access calls the service again. .Result blocks the current thread until GetList
        /// completes, and a null GridResult would throw on .Data.
        /// </summary>
        public IEnumerable<PodiumCriteria<Guid>> PodiumCriteriaList => Task.Run(async () => await GetList()).Result.Data;

        public async Task<PodiumCriteria<Guid>> Add(AuditLog auditLog, PodiumCriteria<Guid> element)
        {
            // The ID is copied here as well, so whatever ID the element holds, including
            // Guid.Empty, is sent along with the name.
            return await this._proxy.Add(auditLog, new PodiumCriteria<Guid>
            {
                PodiumCriteriaID = element.PodiumCriteriaID,
                PodiumCriteriaName = element.PodiumCriteriaName
            });
        }
        public async Task Update(AuditLog auditLog, PodiumCriteria<Guid> element)
        {
            // Uses the same two fields as Add, so properties beyond the ID and name on element are
            // not sent.
            await this._proxy.Update(auditLog, new PodiumCriteria<Guid>
            {
                PodiumCriteriaID = element.PodiumCriteriaID,
                PodiumCriteriaName = element.PodiumCriteriaName
            });
        }
        public async Task Delete(AuditLog auditLog, PodiumCriteria<Guid> element)
        {
            await this._proxy.Delete(auditLog, element);
        }
        public async Task<PodiumCriteria<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }
        /// <summary>
        /// A null gridOptions is the default and goes to the proxy unchanged.
        /// </summary>
        public async Task<GridResult<PodiumCriteria<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }
        protected virtual void Dispose(bool disposing)
        {
            // The flag prevents a second pass, and only the proxy reference is cleared.
            if (!disposedValue)
            {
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
