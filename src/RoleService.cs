/*
 * Gives the UI a role service that forwards each list, add, update, delete and get call unchanged
 * to a RoleProxy, passing the caller's AuditLog along with every call. The constructor builds and
 * configures the proxy once from an endpoint and a ProxyConfig, and every method shares that one
 * proxy instance. Dispose drops the proxy reference, so the service must not be used after it is
 * disposed.
 */
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Core.Audit;

namespace Galsavel.Sinapsis.UI.Services
{
    public class RoleService : IRoleService, IDisposable
    {
        /// <summary>
        /// Set only in the constructor and cleared in Dispose; the members use it without a null
        /// check, so any call made after Dispose throws NullReferenceException.
        /// </summary>
        private RoleProxy _proxy;        

        /// <summary>
        /// Copies the endpoint, credentials, message size and reader quota limits, and the four
        /// timeouts from proxyConfig onto the proxy; proxyConfig is read only here, and a null
        /// proxyConfig throws at the first property read.
        /// </summary>
        public RoleService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new RoleProxy(true);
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

        /// <summary>
        /// gridOptions is passed through as given, including null when the caller omits it, so the
        /// proxy decides what an absent grid option means.
        /// </summary>
        public async Task<GridResult<Role<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        #region IRoleService Members

        /// <summary>
        /// The element is forwarded as it is rather than rebuilt, so every field the caller set
        /// reaches the proxy.
        /// </summary>
        public async Task<Role<Guid>> Add(AuditLog auditLog, Role<Guid> element)
        {
            return await _proxy.Add(auditLog, element);
        }

        public async Task Update(AuditLog auditLog, Role<Guid> element)
        {
            await _proxy.Update(auditLog, element);
        }

        public async Task Delete(AuditLog auditLog, Role<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<Role<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// On the first call this releases the proxy reference and sets disposedValue; any later
        /// call finds the flag set and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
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
