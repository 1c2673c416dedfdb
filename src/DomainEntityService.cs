/*
 * Wraps a DomainEntityProxy for adding, updating, deleting, fetching and listing DomainEntity
 * records. Each method awaits the proxy and returns its result. Unlike the document services, Get
 * and GetList also take an AuditLog and pass it on, and there is no blocking list property. The
 * constructor configures a single proxy from the endpoint and a ProxyConfig. Add and Update send
 * new objects built from a subset of the caller's fields.
 */
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.UI.Services.Contracts;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.UI.Services.Configuration;

namespace Galsavel.Sinapsis.UI.Services
{
    public class DomainEntityService : IDomainEntityService, IDisposable
    {
        #region FIELDs

        DomainEntityProxy _proxy;

        /// <summary>
        /// proxyConfig supplies the credentials, buffer and reader limits and the four timeouts. A
        /// null value throws once the endpoint has been set.
        /// </summary>
        public DomainEntityService(string endPoint, ProxyConfig proxyConfig)
                                : base()
        {
            _proxy = new DomainEntityProxy(true);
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

        public async Task<DomainEntity<Guid>> Add(AuditLog auditLog, DomainEntity<Guid> element)
        {
            // Sends only the name, and DomainEntityID is not taken from element.
            var domainentity = new DomainEntity<Guid>()
            {
                DomainEntityName = element.DomainEntityName
            };
            return await _proxy.Add(auditLog, domainentity);
        }

        public async Task Update(AuditLog auditLog, DomainEntity<Guid> element)
        {
            // Copies only the identifier and the name, so other fields of element do not reach the
            // proxy.
            var domainentity = new DomainEntity<Guid>()
            {
                DomainEntityID = element.DomainEntityID,
                DomainEntityName = element.DomainEntityName
            };
            await _proxy.Update(auditLog, domainentity);
        }

        public async Task Delete(AuditLog auditLog, DomainEntity<Guid> element)
        {
            // The caller's element is forwarded whole rather than rebuilt.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<DomainEntity<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<DomainEntity<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }


        #region Dispose

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {

            // The flag guards against repeat calls. After disposal, every method would dereference
            // a null proxy.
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
