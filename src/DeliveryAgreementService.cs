using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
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
    /// Client-side wrapper around one DeliveryAgreementProxy. Every member forwards to it, so the
    /// service can only be used until Dispose.
    /// </summary>
    public class DeliveryAgreementService : IDeliveryAgreementService, IDisposable
    {
        /// <summary>
        /// Inicializa un nuevo objeto de la clase <see cref="DeliveryAgreementService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy config.</param>
        public DeliveryAgreementService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is created and configured before any call can reach it. proxyConfig must
            // not be null, or construction throws NullReferenceException.
            this._proxy = new DeliveryAgreementProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            // The size and timeout limits are copied field by field. Adding a setting to
            // ProxyConfig does nothing until it is copied here.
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
        private DeliveryAgreementProxy _proxy;

        /// <summary>
        /// Gets the DeliveryAgreement List.
        /// </summary>
        /// <value>
        /// The DeliveryAgreements.
        /// </value>
        public IEnumerable<DeliveryAgreement<Guid>> DeliveryAgreementList
        {
            get
            {
                // Task.Run keeps the blocking wait on Result off the caller's synchronization
                // context. Failures surface as AggregateException, and every read makes a new
                // remote call.
                return Task.Run(() => this.GetList(null)).Result.Data;
            }
        }

        /// <summary>
        /// Adds the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>Data Relevant</returns>
        public async Task<DeliveryAgreement<Guid>> Add(AuditLog auditLog, DeliveryAgreement<Guid> element)
        {
            // Only the name is copied, so a DeliveryAgreementID set by the caller is not sent.
            DeliveryAgreement<Guid> deliveryAgreement = new DeliveryAgreement<Guid>()
            {
                DeliveryAgreementName = element.DeliveryAgreementName
            };

            return await this._proxy.Add(auditLog, deliveryAgreement);
        }

        /// <summary>
        /// Updates the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>A Task</returns>
        public async Task Update(AuditLog auditLog, DeliveryAgreement<Guid> element)
        {
            // The identifier is copied here, unlike in Add, so the proxy can match an existing
            // record.
            DeliveryAgreement<Guid> deliveryAgreement = new DeliveryAgreement<Guid>()
            {
                DeliveryAgreementID = element.DeliveryAgreementID,
                DeliveryAgreementName = element.DeliveryAgreementName
            };

            await this._proxy.Update(auditLog, deliveryAgreement);
        }

        /// <summary>
        /// Deletes the specified element.
        /// </summary>
        /// <param name="auditLog">Audit log.</param>
        /// <param name="element">The element.</param>
        /// <returns>A Task</returns>
        public async Task Delete(AuditLog auditLog, DeliveryAgreement<Guid> element)
        {
            // The caller's object is passed unchanged rather than rebuilt.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="identifer">The identifier.</param>
        /// <returns>Data Relevant</returns>
        public async Task<DeliveryAgreement<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }       

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="gridOptions">The Grid Options.</param>
        /// <returns>Data Relevant</returns>
        public async Task<GridResult<DeliveryAgreement<Guid>>> GetList(GridOptions gridOptions = null)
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
            // The flag turns later Dispose calls into no-ops. Once _proxy is null, any other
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
            // No finalizer is declared in this class. The call keeps the standard pattern for a
            // subclass that adds one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
