/*
 * Exposes menu records to the UI by forwarding create, read, update, delete and paged-list calls
 * to one MenuProxy, and passes each call's AuditLog along. The constructor builds the proxy and
 * copies the endpoint, credentials, message-size limits and timeouts onto it, and every method
 * then reuses that one proxy. Add and Update send a fresh Menu built from selected fields instead
 * of the caller's object. After Dispose the proxy reference is null, so any later call throws
 * NullReferenceException.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class MenuService : IMenuService, IDisposable
    {
        private MenuProxy _proxy;
        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// A null proxyConfig throws NullReferenceException on the first property read, after the
        /// proxy already exists. Settings are copied only once, so later changes to proxyConfig do
        /// not reach the proxy.
        /// </summary>
        public MenuService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new MenuProxy(true);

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
        public async Task<GridResult<Menu<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(auditLog, gridOptions);
        }
        public async Task<Menu<Guid>> Add(AuditLog auditLog, Menu<Guid> element)
        {
            // Only MenuName is sent, and MenuID keeps its default, so an ID set by the caller is
            // not passed on.
            return await this._proxy.Add(auditLog, new Menu<Guid> { 
                MenuName = element.MenuName
            });
        }
        public async Task Update(AuditLog auditLog, Menu<Guid> element)
        {
            // Sends a new object holding only MenuID and MenuName. For example, an element with ID
            // g and name "Main" reaches the proxy as exactly those two values.
            await this._proxy.Update(auditLog, new Menu<Guid>
            {
                MenuID = element.MenuID,
                MenuName = element.MenuName
            });
        }
        public async Task Delete(AuditLog auditLog, Menu<Guid> element)
        {
            // Unlike Add and Update, the caller's element is passed through unchanged.
            await this._proxy.Delete(auditLog, element);
        }
        public async Task<Menu<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await this._proxy.Get(auditLog, identifer);
        }
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes a second Dispose call do nothing.
            if (!disposedValue)
            {
                _proxy = null;

                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambiar este código. Coloque el código de limpieza en Dispose (bool disposing) anterior.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
