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
    /// <summary>
    /// Implementation  class for AwardChangeReason service for projects
    /// </summary>
    public class AwardChangeReasonService : IAwardChangeReasonService, IDisposable
    {
        /// <summary>
        /// Property AwardChangeReasonList.
        /// </summary>
        /// <value>
        /// IEnumerable&lt;AwardChangeReason&gt;.
        /// </value>
        public IEnumerable<AwardChangeReason<Guid>> AwardChangeReasonList
        {
            get
            {
                // Reading this runs a new remote fetch with no grid options each time and blocks
                // the caller. Task.Run lets the awaited work finish on the thread pool instead of
                // the blocked caller's synchronization context. Errors come back as an
                // AggregateException.
                return Task.Run(() => this.GetList()).Result.Data;
            }

        }

        /// <summary>
        /// The proxy
        /// </summary>
        private AwardChangeReasonProxy _proxy;

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="AwardChangeReasonService" /> class.
        /// </summary>
        /// <param name="endPoint">Endpoint Server</param>
        public AwardChangeReasonService(string endPoint, ProxyConfig proxyConfig)
        {

            // All settings are assigned once from proxyConfig, which is not kept. A null
            // proxyConfig throws after the proxy is already built.
            this._proxy = new AwardChangeReasonProxy(true);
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
        /// Adds the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task&lt;AwardChangeReason&gt;.</returns>
        public async Task<AwardChangeReason<Guid>> Add(AuditLog auditLog, AwardChangeReason<Guid> element)
        {
            // Only the name reaches the proxy. Any ID or other value on element is dropped, so the
            // returned record is the one to keep.
            var tmp = new AwardChangeReason<Guid>
            {
                AwardChangeReasonName = element.AwardChangeReasonName,
            };

            return await this._proxy.Add(auditLog, tmp);
        }

        /// <summary>
        /// Updates the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Update(AuditLog auditLog, AwardChangeReason<Guid> element)
        {
            // The ID selects the record and the name is the only field updated.
            var tmp = new AwardChangeReason<Guid>
            {
                AwardChangeReasonID = element.AwardChangeReasonID,
                AwardChangeReasonName = element.AwardChangeReasonName,
            };

            await this._proxy.Update(auditLog, tmp);
        }

        /// <summary>
        /// Deletes the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Delete(AuditLog auditLog, AwardChangeReason<Guid> element)
        {
            // Delete sends element as given, unlike the trimmed copies in Add and Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>Task&lt;AwardChangeReason&gt;.</returns>
        public async Task<AwardChangeReason<Guid>> Get(Guid identifer)
        {
            // No audit log is passed on reads here.
            return await this._proxy.Get(identifer);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        /// <returns>Task&lt;GridResult&lt;AwardChangeReason&gt;&gt;.</returns>
        public async Task<GridResult<AwardChangeReason<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        /// <summary>
        /// Releases the proxy.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls are skipped by the flag.
            if (!this.disposedValue)
            {
                // With the proxy cleared, any later call throws NullReferenceException.
                this._proxy = null;
                this.disposedValue = true;
            }
        }

        /// <summary>
        /// Releases the resources of the service.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
