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
    /// Class AddressPurposeService.
    /// </summary>
    public class AddressPurposeService : IAddressPurposeService, IDisposable
    {
        /// <summary>
        /// Property AddressPurposeList.
        /// </summary>
        /// <value>
        /// IEnumerable&lt;AddressPurpose&gt;.
        /// </value>
        public IEnumerable<AdressPurpose<Guid>> AddressPurposeList
        {
            get
            {
                // Every read is a fresh blocking remote call with no grid options. Task.Run keeps
                // the awaited work off the caller's synchronization context while .Result waits. A
                // null result makes the read of Data throw NullReferenceException.
                return Task.Run(() => this.GetList()).Result.Data;
            }
        }

        /// <summary>
        /// The proxy
        /// </summary>
        private AdressPurposeProxy _proxy;

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressPurposeService" /> class.
        /// </summary>
        /// <param name="endPoint">Endpoint Server</param>
        public AddressPurposeService(string endPoint, ProxyConfig proxyConfig)
        {
            // Settings are copied from proxyConfig only here, and the service never reads it
            // again. A null proxyConfig throws once the proxy exists.
            this._proxy = new AdressPurposeProxy(true);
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
        /// <returns>Task&lt;GridResult&lt;AddressPurpose&gt;&gt;.</returns>
        public async Task<GridResult<AdressPurpose<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        /// <summary>
        /// Adds the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task&lt;AddressPurpose&gt;.</returns>
        public async Task<AdressPurpose<Guid>> Add(AuditLog auditLog, AdressPurpose<Guid> element)
        {
            // Unlike Update, Add passes element through whole, so every field it carries reaches
            // the proxy, including any ID the caller set.
            return await this._proxy.Add(auditLog, element);
        }

        /// <summary>
        /// Updates the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Update(AuditLog auditLog, AdressPurpose<Guid> element)
        {
            // Only the ID and name go to the proxy. Any other field of element is left at its
            // default on the copy.
            var tmp = new AdressPurpose<Guid>
            {
                PurposeID = element.PurposeID,
                PurposeName = element.PurposeName,
            };

            await this._proxy.Update(auditLog, tmp);
        }

        /// <summary>
        /// Deletes the specified audit log.
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Task.</returns>
        public async Task Delete(AuditLog auditLog, AdressPurpose<Guid> element)
        {
            // The element is sent as given, not trimmed like in Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the specified identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>Task&lt;AddressPurpose&gt;.</returns>
        public async Task<AdressPurpose<Guid>> Get(Guid identifer)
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
                // After this, any call dereferences the null proxy and throws
                // NullReferenceException. A repeat Dispose is skipped by the flag.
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
            // Keeps a finalizer that a derived class may add from running after Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
