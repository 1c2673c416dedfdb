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
    /// Client-side wrapper around one CountryProxy. Every member forwards to it, so the service can
    /// only be used between construction and Dispose.
    /// </summary>
    public class CountryService : ICountryService, IDisposable
    {
        /// <summary>
        /// Inicializa un nuevo objeto de la clase <see cref="CountryService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy config.</param>
        public CountryService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is created and fully configured here, before any method can run.
            // proxyConfig must not be null, or the first read of it throws NullReferenceException.
            this._proxy = new CountryProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            // The size and timeout limits are copied one by one. A limit added to ProxyConfig has
            // no effect until it is also copied here.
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
        private CountryProxy _proxy;

        /// <summary>
        /// Gets the Country List.
        /// </summary>
        /// <value>
        /// The Countrys.
        /// </value>
        public IEnumerable<Country<Guid>> CountryList
        {
            get
            {
                // Task.Run runs GetList on the thread pool, so blocking on Result does not wait on
                // the caller's synchronization context. A failure surfaces as AggregateException,
                // and every read of the property makes a new remote call.
                return Task.Run(() => this.GetList(null)).Result.Data;
            }
        }

        /// <summary>
        /// Adds the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Data Relevant</returns>
        public async Task<Country<Guid>> Add(AuditLog auditLog, Country<Guid> element)
        {
            // Only CountryName is copied, so a CountryID set by the caller is not sent with the
            // new record.
            Country<Guid> country = new Country<Guid>()
            {
                CountryName = element.CountryName
            };

            return await this._proxy.Add(auditLog, country);
        }

        /// <summary>
        /// Updates the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>A Task</returns>
        public async Task Update(AuditLog auditLog, Country<Guid> element)
        {
            // Unlike Add, the identifier is copied so the proxy knows which record to change.
            Country<Guid> country = new Country<Guid>()
            {
                CountryID = element.CountryID,
                CountryName = element.CountryName
            };

            await this._proxy.Update(auditLog, country);
        }

        /// <summary>
        /// Deletes the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>A Task</returns>
        public async Task Delete(AuditLog auditLog, Country<Guid> element)
        {
            // The caller's object is passed as it is, not rebuilt as in Add and Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>Data Relevant</returns>
        public async Task<Country<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }       

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<Country<Guid>>> GetList(GridOptions gridOptions = null)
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
            // The flag makes repeated Dispose calls do nothing. After the first call _proxy is
            // null, and any other member then throws NullReferenceException.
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
            // The class declares no finalizer. This keeps the usual pattern for a subclass that
            // adds one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
