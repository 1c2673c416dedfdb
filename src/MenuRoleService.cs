/*
 * Forwards menu-role requests from the UI to a menu-role proxy built and configured once in the
 * constructor from the endpoint and proxy settings. Every method except Update passes the audit
 * log and its arguments to the proxy unchanged; Update sends a new object holding only the
 * identifier and the visibility flag. GetList additionally starts the proxy call on the thread
 * pool. Dispose clears the proxy, after which no method can be used.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Galsavel.Sinapsis.UI.Services
{
    public class MenuRoleService : IMenuRoleService
    {
        private MenuRoleProxy _proxy;
        #region Public Constructors
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        /// <param name="endPoint">End Point del web service</param>
        public MenuRoleService(string endPoint, ProxyConfig proxyConfig)
        {
            // The settings are copied once here; later changes to proxyConfig are not seen, and a
            // null proxyConfig throws on the first property read.
            _proxy = new MenuRoleProxy(true);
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

        #region IMenuRoleService Implementation


        #region Methods

        public async Task<GridResult<Core.Domain.Membership.MenuRole<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null)
        {
            // Runs the proxy call on a thread-pool thread rather than on the caller's context;
            // awaiting the returned task yields the proxy's grid result.
            return await Task.Run(() => _proxy.GetList(auditlog, gridOptions));
        }

        public async Task<Core.Domain.Membership.MenuRole<Guid>> Add(AuditLog auditLog, Core.Domain.Membership.MenuRole<Guid> element)
        {
            return await _proxy.Add(auditLog, element);
        }

        public async Task Update(AuditLog auditLog, Core.Domain.Membership.MenuRole<Guid> element)
        {
            // Only MenuRoleID and MenuRoleVisible are copied, so any other field changed on
            // element is not sent by this method.
            var menuRole = new Core.Domain.Membership.MenuRole<Guid>
            {
                MenuRoleID = element.MenuRoleID,
                MenuRoleVisible = element.MenuRoleVisible
            };

            await _proxy.Update(auditLog, menuRole);
        }

        public async Task Delete(AuditLog auditLog, Core.Domain.Membership.MenuRole<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<Core.Domain.Membership.MenuRole<Guid>> Get(AuditLog auditlog,Guid identifer)
        {
            return await _proxy.Get(auditlog, identifer);
        }

        public async Task<IEnumerable<Core.Domain.Membership.MenuRole<Guid>>> GetMenuRoleRbyRole(AuditLog auditlog, Guid RoleID, bool Draw, GridOptions gridOptions = null)
        {
            // RoleID, Draw and gridOptions are passed through as given; the result is an
            // enumerable, not a GridResult like GetList.
            return await _proxy.GetMenuRoleRbyRole(auditlog, RoleID, Draw, gridOptions);
        }
        #endregion
        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Dispose only drops the reference; a later call on this instance throws
                // NullReferenceException at its first use of _proxy.
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
