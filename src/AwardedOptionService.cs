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
    /// Implementation  class for AwardedOption service for projects
    /// </summary>
    public class AwardedOptionService : IAwardedOptionService, IDisposable
    {
        /// <summary>
        /// Property AwardedOptionList.
        /// </summary>
        /// <value>
        /// IEnumerable&lt;AwardedOption&gt;.
        /// </value>
        public IEnumerable<AwardedOption<Guid>> AwardedOptionList
        {
            get
            {
                // Every read blocks on a new remote call with no grid options, and nothing is
                // cached between reads. Task.Run avoids the awaited work needing the caller's
                // synchronization context while .Result holds it. A null result makes the Data
                // read throw.
                return Task.Run(() => this.GetList()).Result.Data;
            }

        }

        /// <summary>
        /// The proxy
        /// </summary>
        private AwardedOptionProxy _proxy;

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="AwardedOptionService" /> class.
        /// </summary>
        /// <param name="endPoint">Endpoint Server</param>
        public AwardedOptionService(string endPoint, ProxyConfig proxyConfig)
        {

            // Settings are copied from proxyConfig only here. Later edits to it are not seen, and
            // a null proxyConfig throws after the proxy exists.
            this._proxy = new AwardedOptionProxy(true);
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
        /// <returns>Task&lt;GridResult&lt;AwardedOption&gt;&gt;.</returns>
        public async Task<GridResult<AwardedOption<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        /// <summary>
        /// Adds the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task&lt;AwardedOption&gt;.</returns>
        public async Task<AwardedOption<Guid>> Add(AuditLog auditLog, AwardedOption<Guid> element)
        {
            // Add sends only the name. An ID or any other field set on element is not passed, so
            // use the returned record.
            var tmp = new AwardedOption<Guid>
            {
                AwardedOptionName = element.AwardedOptionName,
            };

            return await this._proxy.Add(auditLog, tmp);
        }

        /// <summary>
        /// Updates the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Update(AuditLog auditLog, AwardedOption<Guid> element)
        {
            // Only the ID and name are sent. The ID selects which record gets the new name.
            var tmp = new AwardedOption<Guid>
            {
                AwardedOptionID = element.AwardedOptionID,
                AwardedOptionName = element.AwardedOptionName,
            };

            await this._proxy.Update(auditLog, tmp);
        }

        /// <summary>
        /// Deletes the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Delete(AuditLog auditLog, AwardedOption<Guid> element)
        {
            // The element is passed whole here, unlike in Add and Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>Task&lt;AwardedOption&gt;.</returns>
        public async Task<AwardedOption<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }

        /// <summary>
        /// Releases the proxy.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                // Only the reference is cleared. Calls after Dispose throw NullReferenceException
                // on the null proxy.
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
            // Stops a finalizer that a derived class might add from running once Dispose has run.
            GC.SuppressFinalize(this);
        }
    }
}
