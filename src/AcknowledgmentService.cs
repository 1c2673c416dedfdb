using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Implementation  class for Acknowledgment service for projects
    /// </summary>
    public class AcknowledgmentService : IAcknowledgmentService, IDisposable
    {
        /// <summary>
        /// Property AcknowledgmentList.
        /// </summary>
        /// <value>
        /// IEnumerable&lt;Acknowledgment&gt;.
        /// </value>
        public IEnumerable<Acknowledgment<Guid>> AcknowledgmentList
        {
            get
            {
                // Each read makes a new remote call with no grid options and blocks until it ends,
                // and nothing is cached. Task.Run moves the call to the thread pool so its awaits
                // do not need the caller's synchronization context, which stays blocked on
                // .Result. Failures arrive wrapped in an AggregateException.
                return Task.Run(() => this.GetList()).Result.Data;
            }

        }

        /// <summary>
        /// The proxy
        /// </summary>
        private AcknowledgmentProxy _proxy;

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcknowledgmentService" /> class.
        /// </summary>
        /// <param name="endPoint">Endpoint Server</param>
        public AcknowledgmentService(string endPoint, ProxyConfig proxyConfig)
        {

            // The proxy settings are assigned once here and proxyConfig is never read again, so
            // later edits to it do not reach this service. A null proxyConfig throws
            // NullReferenceException after the proxy has already been created.
            this._proxy = new AcknowledgmentProxy(true);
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
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        /// <returns>Task&lt;GridResult&lt;Acknowledgment&gt;&gt;.</returns>
        public async Task<GridResult<Acknowledgment<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        /// <summary>
        /// Adds the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task&lt;Acknowledgment&gt;.</returns>
        public async Task<Acknowledgment<Guid>> Add(AuditLog auditLog, Acknowledgment<Guid> element)
        {
            // Only the name is sent, so any ID or other field set on element is dropped. The
            // caller should use the returned record, not element.
            var tmp = new Acknowledgment<Guid>
            {
                AcknowledgmentName = element.AcknowledgmentName,
            };

            return await this._proxy.Add(auditLog, tmp);
        }

        /// <summary>
        /// Updates the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Update(AuditLog auditLog, Acknowledgment<Guid> element)
        {
            // The ID picks the record and the name is the only value changed. Other fields of
            // element are not sent.
            var tmp = new Acknowledgment<Guid>
            {
                AcknowledgmentID = element.AcknowledgmentID,
                AcknowledgmentName = element.AcknowledgmentName,
            };

            await this._proxy.Update(auditLog, tmp);
        }

        /// <summary>
        /// Deletes the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Delete(AuditLog auditLog, Acknowledgment<Guid> element)
        {
            // Unlike Add and Update, the element is passed through whole.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>Task&lt;Acknowledgment&gt;.</returns>
        public async Task<Acknowledgment<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }

        /// <summary>
        /// Releases the proxy.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call does nothing.
            if (!this.disposedValue)
            {
                // Only the reference is dropped. After this, any call reaches a null proxy and
                // throws NullReferenceException.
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
