/*
 * Reads configuration table records through a ConfigurationTableProxy that the constructor
 * configures from an endpoint and ProxyConfig: endpoint, credentials, buffer and reader quotas,
 * and timeouts. A property returns the whole list synchronously, and GetListParent returns the
 * proxy's task for a query filtered by three values with optional grid options. Dispose clears the
 * proxy reference.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using Galsavel.Sinapsis.Core.Infrastructure;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ConfigurationTableService : IConfigurationTableService
    {
        /// <summary>
        /// Set in the constructor and cleared by Dispose. Both members dereference it, so they
        /// throw NullReferenceException once the object is disposed.
        /// </summary>
        private ConfigurationTableProxy _proxy;
        public ConfigurationTableService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ConfigurationTableProxy(true);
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

        public System.Collections.Generic.IEnumerable<ConfigurationTable<Guid>> ConfigurationTableList
        {
            // Each read makes a new remote call with null options, runs it on the thread pool and
            // blocks on Result until it finishes. A failure reaches the caller wrapped in an
            // AggregateException.
            get { return Task.Run(() => _proxy.GetList(null)).Result.Data; }
        }
        
        public Task<GridResult<ConfigurationTable<Guid>>> GetListParent(Guid identifer , Guid identifer3, string identifer2 ,GridOptions gridOptions = null)
        {
            // The method is not async, so the proxy's task is returned as it is and errors appear
            // only when the caller awaits it. The arguments go in the order identifer, identifer3,
            // identifer2.
            return _proxy.GetListByOtherValues(identifer, identifer3, identifer2,gridOptions);
        }

        #region IDiposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // The guard lets Dispose run more than once, but only the first call has any effect.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
