using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Client-side wrapper around one CurrencyProxy. Every member forwards to it, so the service
    /// can only be used between construction and Dispose.
    /// </summary>
    public class CurrencyService : ICurrencyService, IDisposable
    {
        /// <summary>
        /// Inicializa un nuevo objeto de la clase <see cref="CurrencyService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy config.</param>
        public CurrencyService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is created and configured before any method can use it. A null proxyConfig
            // throws NullReferenceException at the first property read.
            this._proxy = new CurrencyProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            // Each transport limit and timeout is copied by hand. A new setting in ProxyConfig is
            // ignored unless it is copied here as well.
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
        /// Gets the proxy.
        /// </summary>
        /// <value>
        /// The proxy.
        /// </value>
        private CurrencyProxy _proxy;

        /// <summary>
        /// Gets the Currency List.
        /// </summary>
        /// <value>
        /// The Currencys.
        /// </value>
        public IEnumerable<Currency<Guid>> CurrencyList
        {
            get
            {
                // Blocking on Result inside Task.Run keeps the wait off the caller's
                // synchronization context. Errors arrive wrapped in AggregateException, and each
                // read issues a fresh remote call.
                return Task.Run(() => this.GetList(null)).Result.Data;
            }
        }

        /// <summary>
        /// Adds the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Data Relevant</returns>
        public async Task<Currency<Guid>> Add(AuditLog auditLog, Currency<Guid> element)
        {
            // Only the code and name are sent. CurrencyID and any other values on the caller's
            // object are left out of the new record.
            Currency<Guid> currency = new Currency<Guid>()
            {
                CurrencyCode = element.CurrencyCode,
                CurrencyName = element.CurrencyName
            };

            return await this._proxy.Add(auditLog, currency);
        }

        /// <summary>
        /// Updates the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>A Task</returns>
        public async Task Update(AuditLog auditLog, Currency<Guid> element)
        {
            // The identifier is copied here, unlike in Add, so the update is matched to an
            // existing record.
            Currency<Guid> currency = new Currency<Guid>()
            {
                CurrencyID = element.CurrencyID,
                CurrencyCode = element.CurrencyCode,
                CurrencyName = element.CurrencyName
            };

            await this._proxy.Update(auditLog, currency);
        }

        /// <summary>
        /// Deletes the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>A Task</returns>
        public async Task Delete(AuditLog auditLog, Currency<Guid> element)
        {
            // Delete sends the caller's object unchanged rather than a rebuilt copy.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>Data Relevant</returns>
        public async Task<Currency<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }       

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<Currency<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        #region Métodos Liberar Recursos

        private bool disposedValue = false;

        /// <summary>
        /// Metodo creado por la interfaz IDisposable para liberar recursos
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call does anything. Afterwards _proxy is null, so calling any other
            // member throws NullReferenceException.
            if (!this.disposedValue)
            {
                this._proxy = null;
                this.disposedValue = true;
            }
        }

        /// <summary>
        /// Metodo creado por la interfaz IDisposable para liberar recursos
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true); 
            // No finalizer is declared here. The call keeps the standard pattern for subclasses
            // that add one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
