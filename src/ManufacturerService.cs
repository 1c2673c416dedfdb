/*
 * Wraps a remote manufacturer proxy for the UI layer. The constructor creates one proxy and copies
 * the endpoint, credentials, message size limits and timeouts from the supplied settings onto it.
 * Every method forwards to that instance; Add sends a new object carrying only the name, Update
 * adds the identifier, and Delete and Get pass their arguments through. The list property blocks
 * on GetList, and Dispose clears the proxy so no member works afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ManufacturerService : IManufacturerService
    {
        #region Private Members
        /// <summary>
        /// Single proxy shared by all calls; it is set in the constructor and cleared by Dispose.
        /// </summary>
        private ManufacturerProxy _proxy;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        /// <param name="endPoint">End Point del web service</param>
        /// <param name="proxyConfig">Configuración del proxy</param>
        public ManufacturerService(string endPoint, ProxyConfig proxyConfig)
        {
            // Settings are read once here; later changes to proxyConfig do not reach the proxy,
            // and a null proxyConfig throws on its first property read.
            _proxy = new ManufacturerProxy(true);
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
        #endregion

        #region IManufacturerService Implementation

        #region Properties

        /// <summary>
        /// Obtiene la lista entera de fabricantes
        /// </summary>
        public IEnumerable<Core.Domain.RALLANO.Manufacturer<Guid>> ManufacturerList
        {
            get
            {
                // Runs GetList with no grid options on a thread-pool thread and blocks on Result,
                // so a proxy failure appears as an AggregateException.
                return Task.Run(() => GetList(null)).Result.Data;
            }
        }
        #endregion

        #region Methods

        public async Task<Core.Domain.RALLANO.Manufacturer<Guid>> Add(AuditLog auditLog, Core.Domain.RALLANO.Manufacturer<Guid> element)
        {
            // Only the name is copied, so the identifier on element is not sent and the new
            // object's ID stays at its default.
            var manufacturer = new Core.Domain.RALLANO.Manufacturer<Guid>
            {
                ManufacturerName = element.ManufacturerName            
            };

            return await _proxy.Add(auditLog, manufacturer);
        }

        public async Task Update(AuditLog auditLog, Core.Domain.RALLANO.Manufacturer<Guid> element)
        {
            // Identifier and name are copied; other fields on element are not sent.
            var manufacturer = new Core.Domain.RALLANO.Manufacturer<Guid>
            {
                ManufacturerID = element.ManufacturerID,
                ManufacturerName = element.ManufacturerName
            };

            await _proxy.Update(auditLog, manufacturer);
        }

        public async Task Delete(AuditLog auditLog, Core.Domain.RALLANO.Manufacturer<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<Core.Domain.RALLANO.Manufacturer<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }
        public async Task<GridResult<Core.Domain.RALLANO.Manufacturer<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        #endregion
        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Dropping the reference makes later calls through _proxy throw
                // NullReferenceException; nothing on the proxy itself is closed here.
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
