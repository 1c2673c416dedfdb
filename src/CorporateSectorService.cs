using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Service class that forwards Corporate Sector operations to the remote proxy
    /// </summary>
    public class CorporateSectorService : ICorporateSectorService
    {
        /// <summary>
        /// The proxy
        /// </summary>
        private CorporateSectorProxy _proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="CorporateSectorService"/> class.
        /// </summary>
        /// <param name="proxyConfig">The proxy configuration.</param>
        /// <param name="endPoint">The end point.</param>
        public CorporateSectorService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built and configured here. Values are copied from proxyConfig once, so
            // edits made to it later do not reach the proxy.
            this._proxy = new CorporateSectorProxy(true);

            this._proxy.EndPointService = endPoint;
            // proxyConfig is read from here on. A null config throws NullReferenceException before
            // the service exists.
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            //Parsing configurations, like buffer sizes and timeouts data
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
        /// Gets the Corporate Sector list.
        /// </summary>
        public IEnumerable<CorporateSector<Guid>> CorporateSectorList
        {
            get
            {

                // The caller blocks until the list arrives. Running GetList on a pool thread
                // avoids resuming on the caller's synchronization context. Errors come back
                // wrapped in an AggregateException.
                var result = Task.Run<GridResult<CorporateSector<Guid>>>(() =>
                {

                    return GetList();
                }).Result;

                return result.Data;

            }
        }

        /// <summary>
        /// Adds a Corporate Sector asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task<CorporateSector<Guid>> Add(AuditLog auditLog, CorporateSector<Guid> element)
        {
            // Only the name is copied into a fresh object, so an ID supplied by the caller is not
            // sent on create.
            CorporateSector<Guid> corporateSector = new CorporateSector<Guid>
            {
                CorporateSectorName = element.CorporateSectorName
            };

            return await this._proxy.Add(auditLog, corporateSector);
        }

        /// <summary>
        /// Updates the Corporate Sector asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The Element.</param>
        public async Task Update(AuditLog auditLog, CorporateSector<Guid> element)
        {
            // Update sends the ID and the name and nothing else.
            CorporateSector<Guid> corporateSector = new CorporateSector<Guid>
            {
                CorporateSectorID = element.CorporateSectorID,
                CorporateSectorName = element.CorporateSectorName
            };

            await this._proxy.Update(auditLog, corporateSector);
        }

        /// <summary>
        /// Deletes the Corporate Sector asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, CorporateSector<Guid> element)
        {
            // The element is forwarded unchanged, unlike in Add and Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get a Corporate Sector by its id asynchronously.
        /// </summary>
        /// <param name="identifer">The identifer.</param>
        public async Task<CorporateSector<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }

        /// <summary>
        /// Gets the Corporate Sector list asynchronously.
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<CorporateSector<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Disposal just drops the proxy reference. Later calls throw
                // NullReferenceException, and a second Dispose is skipped.
                _proxy = null;

                disposedValue = true;
            }
        }

        /// <summary>
        /// Perform IDisposable Support
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
