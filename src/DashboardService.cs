using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Data;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Client-side wrapper around one DashboardProxy. Its only operation is reading chart data.
    /// </summary>
    public class DashboardService : IDashboardService, IDisposable
    {
        /// <summary>
        /// Inicializa a new instance of the <see cref="DashboardService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy config.</param>
        public DashboardService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built and configured here, so GetGraphic never sees it half set up. A
            // null proxyConfig throws NullReferenceException.
            this._proxy = new DashboardProxy(true);
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            // Limits and timeouts are copied one at a time. A new ProxyConfig setting must be
            // added here to apply.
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
        private DashboardProxy _proxy;       

        private bool disposedValue = false;

        /// <summary>
        /// Metodo creado por la interfaz IDisposable para liberar recursos
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing. After the first, _proxy is null, and GetGraphic then
            // throws NullReferenceException.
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
            // The class has no finalizer. This keeps the usual pattern for a subclass that
            // declares one.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the graphic data.
        /// </summary>
        /// <returns>Data Relevant</returns>
        /// <param name="auditlog">Audit log.</param>
        /// <param name="grafica">The dashboard graphic.</param>
        public async Task<GridResult<Core.Domain.Dashboard.Dashboard<Guid>>> GetGraphic(AuditLog auditlog, GraficaDashboardAdmin grafica)
        {
            // The audit log and the requested chart are passed through unchanged.
            return await this._proxy.GetGraphic(auditlog, grafica);
        }        
    }
}
