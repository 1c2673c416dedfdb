using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Client service of AuditEntity entity offers the access to multiple Data Services
    /// </summary>
    /// <seealso cref="Galsavel.Sinapsis.UI.Services.Contracts.IAuditEntityService" />
    public class AuditEntityService : IAuditEntityService, IDisposable
    {

        /// <summary>
        /// The proxy
        /// </summary>
        private AuditEntityProxy _proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditEntityService" /> class.
        /// </summary>
        /// <param name="endPoint">Endpoint Server</param>
        public AuditEntityService(string endPoint, ProxyConfig proxyConfig)
        {

            // Proxy settings are taken from proxyConfig once, here. Later changes to proxyConfig
            // are not seen, and a null proxyConfig throws after the proxy is built.
            this._proxy = new AuditEntityProxy(true);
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
        /// <param name="auditLog">The audit log.</param>
        /// <param name="gridOptions">The grid options.</param>
        /// <returns>Task&lt;GridResult&lt;AuditEntity&lt;T&gt;&gt;&gt;.</returns>
        public async Task<GridResult<AuditEntity<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            // This service has no blocking list property, so callers always go through this method
            // and supply an audit log.
            return await this._proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// Adds the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task&lt;AuditEntity&lt;T&gt;&gt;.</returns>
        public async Task<AuditEntity<Guid>> Add(AuditLog auditLog, AuditEntity<Guid> element)
        {
            // Add sends the name and AuditEntityAdvanceApply; the ID is left to the backend.
            var tmp = new AuditEntity<Guid>
            {
                AuditEntityName = element.AuditEntityName,
                AuditEntityAdvanceApply = element.AuditEntityAdvanceApply,
            };

            return await this._proxy.Add(auditLog, tmp);
        }

        /// <summary>
        /// Updates the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Update(AuditLog auditLog, AuditEntity<Guid> element)
        {
            // Update sends the ID, the name and AuditEntityAdvanceApply. Any other field of
            // element is not sent.
            var tmp = new AuditEntity<Guid>
            {
                AuditEntityID = element.AuditEntityID,
                AuditEntityName = element.AuditEntityName,
                AuditEntityAdvanceApply = element.AuditEntityAdvanceApply,
            };

            await this._proxy.Update(auditLog, tmp);
        }

        /// <summary>
        /// Deletes the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Delete(AuditLog auditLog, AuditEntity<Guid> element)
        {
            // The element goes to the proxy whole, not as a trimmed copy.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="identifer">The identifer.</param>
        /// <returns>Task&lt;AuditEntity&lt;T&gt;&gt;.</returns>
        public async Task<AuditEntity<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            // The audit log is passed along with the ID, so reads are logged the same way as
            // changes.
            return await this._proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// Protected Variable disposedValue.
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Releases the proxy.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag is declared below the data methods. A second Dispose call finds it set and
            // does nothing.
            if (!this.disposedValue)
            {
                // Only the reference is cleared. Any later call throws NullReferenceException on
                // the null proxy.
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
