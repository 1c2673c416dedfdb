/*
 * Exposes add, update, delete, fetch and list operations plus two view queries for
 * DomainObjectRole entries, all on top of a single configured DomainObjectRoleProxy. The
 * constructor copies the endpoint plus credentials, size limits and timeouts from a ProxyConfig.
 * Each later method awaits the matching proxy call with an AuditLog and returns its result. Only
 * Update rebuilds its argument, keeping the identifier and the enable and visible flags, while Add
 * and Delete forward the caller's object whole. Dispose clears the proxy, so later calls cannot
 * use it.
 */
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using Galsavel.Sinapsis.Core.Audit;
using System.Threading.Tasks;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Core.Data;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Forwards role permission calls to a DomainObjectRoleProxy.
    /// </summary>
    public class DomainObjectRoleService : IDomainObjectRoleService, IDisposable
    {
        #region FIELDs

        DomainObjectRoleProxy _proxy;

        /// <summary>
        /// A null proxyConfig throws NullReferenceException on the first setting read from it.
        /// </summary>
        public DomainObjectRoleService(string endPoint, ProxyConfig proxyConfig)
                                : base()
        {
            _proxy = new DomainObjectRoleProxy(true);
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

         

        public async Task<GridResult<DomainObjectRole<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }


        public async Task<DomainObjectRole<Guid>> Add(AuditLog auditLog, DomainObjectRole<Guid> element)
        {
            // Unlike Update, the element is not rebuilt, so every field the caller set is handed
            // to the proxy.
            return await _proxy.Add(auditLog, element);
        }

        public async Task Update(AuditLog auditLog, DomainObjectRole<Guid> element)
        {
            // Only these three fields are copied, so no other field of element reaches the proxy.
            var domainobjectrole = new DomainObjectRole<Guid>()
            {
                DomainObjectRoleID = element.DomainObjectRoleID,
                DomainObjectRoleEnable = element.DomainObjectRoleEnable,
                DomainObjectRoleVisible = element.DomainObjectRoleVisible
            };
            await _proxy.Update(auditLog, domainobjectrole);
        }

        public async Task Delete(AuditLog auditLog, DomainObjectRole<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<DomainObjectRole<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        #region Views Method 
        /// <summary>
        /// Role, Entity and View are forwarded unchanged together with the grid options, and the
        /// proxy decides how they shape the result.
        /// </summary>
        public async Task<GridResult<DomainObjectRole<Guid>>> GetInformation(AuditLog auditLog, string Role, Modulos Entity, Vistas View, GridOptions gridOptions = null)
        {
            return await _proxy.GetInformation(auditLog, Role, Entity, View, gridOptions);
        }


        public async Task<GridResult<DomainObjectRole<Guid>>> GetDomainObjectRoleRbyRole_View(AuditLog auditLog, Guid RoleID, Guid DomainEntityID, GridOptions gridOptions = null)
        {
            // Takes role and domain entity identifiers rather than names and passes both straight
            // to the proxy.
            return await _proxy.GetDomainObjectRoleRbyRole_View(auditLog, RoleID, DomainEntityID, gridOptions);
        }

        #endregion 

        #region Dispose

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {

            // A second Dispose does nothing. After the first, _proxy is null for every method.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
        #endregion


    }
}
