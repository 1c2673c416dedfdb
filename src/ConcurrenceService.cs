/*
 * Passes Concurrence<Guid> records between callers and a ConcurrenceProxy, supporting add, delete,
 * lookup by identifier, lookup by document and lookup by code. The constructor creates one proxy
 * and copies the endpoint, credentials, buffer and reader quotas, and timeouts from ProxyConfig
 * onto it. Each later method forwards its AuditLog and arguments to that proxy and awaits the
 * result. Dispose clears the proxy reference, which ends the instance's useful life.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Concurrence;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ConcurrenceService : IConcurrenceService
    {
        /// <summary>
        /// This is the only path to the remote side. It is assigned once in the constructor and set
        /// to null by Dispose, so any method called after Dispose throws NullReferenceException.
        /// </summary>
        private ConcurrenceProxy _proxy;
        public ConcurrenceService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ConcurrenceProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;

            
            // Quotas and timeouts are passed through as given, with no checks or defaults here, so
            // ProxyConfig must already hold usable values.
            _proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            _proxy.maxBufferSize = proxyConfig.maxBufferSize;
            _proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;

            _proxy.maxDepth= proxyConfig.maxDepth;
            _proxy.maxStringContentLength= proxyConfig.maxStringContentLength;
            _proxy.maxArrayLength= proxyConfig.maxArrayLength;
            _proxy.maxBytesPerRead= proxyConfig.maxBytesPerRead;
            _proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;

            _proxy.openTimeout = proxyConfig.openTimeout;
            _proxy.closeTimeout = proxyConfig.closeTimeout;
            _proxy.sendTimeout = proxyConfig.sendTimeout;
            _proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }

        public async Task<Concurrence<Guid>> Add(AuditLog auditLog, Concurrence<Guid> element)
        {
            // Builds a new object that carries only these six properties, so any other data on
            // element is not sent. Reference-typed values are shared with element, not
            // deep-copied.
            Concurrence<Guid> concurrence = new Concurrence<Guid>()
            {
                ConcurrenceID = element.ConcurrenceID,
                ConcurrenceDate = element.ConcurrenceDate,
                DocumentType = element.DocumentType,
                ConcurrenceLock = element.ConcurrenceLock,
                ConcurrenceUser = element.ConcurrenceUser,
                ConcurrenceDocumentID = element.ConcurrenceDocumentID
            };
            return await _proxy.Add(auditLog, concurrence);
        }

        public async Task<GridResult<Concurrence<Guid>>> GetByCode(AuditLog auditLog, string Code, GridOptions gridOptions = null)
        {
            // Code and gridOptions go to the proxy unchanged. A null gridOptions, the default, is
            // passed through as null.
            return await _proxy.GetByCode(auditLog,  Code,  gridOptions );
        }


        public async Task Delete(AuditLog auditLog, Concurrence<Guid> element)
        {
            await _proxy.Delete(auditLog,
               element);
        }

        public async Task<Concurrence<Guid>> Get(AuditLog auditLog , Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<Concurrence<Guid>> GetByDocument(AuditLog auditLog, Guid identifer)
        {
            // Unlike Get, the Guid here is a document identifier, so the lookup is by the document
            // the record refers to rather than by the record's own ID.
            return await _proxy.GetByDocument(auditLog, identifer);
        }
        #region IDiposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing. The disposing argument does not
            // change the outcome.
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
