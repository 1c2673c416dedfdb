/*
 * Wraps a DomainObjectProxy so callers can add, update, delete, fetch and list DomainObject
 * records, with an AuditLog attached to each call. The constructor builds one proxy from an
 * endpoint and a ProxyConfig, and every method shares it, awaiting the proxy and returning its
 * result. Add sends a new object carrying only the name, and Update sends the name plus the
 * identifier. Delete, Get and GetList forward their arguments unchanged.
 */
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using Galsavel.Sinapsis.Core.Audit;
using System.Threading.Tasks;
using Galsavel.Sinapsis.UI.Services.Configuration;

namespace Galsavel.Sinapsis.UI.Services
{
    public class DomainObjectService :  IDomainObjectService, IDisposable
    {
        #region FIELDs

        DomainObjectProxy _proxy;

        /// <summary>
        /// Copies the endpoint, credentials, message and reader limits and timeouts onto the proxy,
        /// so proxyConfig must not be null.
        /// </summary>
        public DomainObjectService(string endPoint, ProxyConfig proxyConfig)
                                : base()
        {
            _proxy = new DomainObjectProxy(true);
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


        public async Task<DomainObject<Guid>> Add (AuditLog auditLog, DomainObject<Guid> element)
        {
            // Only DomainObjectName is sent, and DomainObjectID is not copied from element.
            var domainobject = new DomainObject<Guid>()
            {
                DomainObjectName = element.DomainObjectName
            };
            return await _proxy.Add(auditLog, domainobject);

        }

        public async Task Update(AuditLog auditLog, DomainObject<Guid> element)
        {
            // Adds the identifier to the copy, unlike Add, while the other fields of element stay
            // behind.
            var domainobject = new DomainObject<Guid>()
            {
                DomainObjectID = element.DomainObjectID,
                DomainObjectName = element.DomainObjectName
            };
            await _proxy.Update(auditLog, domainobject);
        }

        public async Task Delete(AuditLog auditLog, DomainObject<Guid> element)
        {
            // Passes the caller's object whole, without the field copying used by Add and Update.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<DomainObject<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<DomainObject<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            // gridOptions defaults to null and is passed on as is.
            return await _proxy.GetList(auditLog, gridOptions);
        }

        #endregion

        #region Dispose

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {

            // The flag stops repeat disposal. Later method calls would reach a null proxy.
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
