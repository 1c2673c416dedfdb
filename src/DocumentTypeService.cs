/*
 * Wraps a DocumentTypeProxy so callers can list, fetch, add, update and delete DocumentType
 * records. Each method awaits the proxy and returns what it returns. The constructor copies the
 * endpoint and all binding limits and timeouts from a ProxyConfig onto one proxy, which every
 * later call uses. Add and Update build a new DocumentType from selected fields instead of sending
 * the caller's object, while Delete, Get and GetList pass their arguments through. Dispose clears
 * the proxy reference.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.UI.Services.Contracts;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.UI.Services.Configuration;

namespace Galsavel.Sinapsis.UI.Services
{
    public class DocumentTypeService : IDocumentTypeService, IDisposable
    {
        #region FIELDs

        DocumentTypeProxy _proxy;

        /// <summary>
        /// Every setting after the endpoint comes from proxyConfig, so a null proxyConfig throws
        /// NullReferenceException at the first setting read from it.
        /// </summary>
        public DocumentTypeService(string endPoint, ProxyConfig proxyConfig)
                                : base()
        {
            _proxy = new DocumentTypeProxy(true);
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


        public IEnumerable<DocumentType<Guid>> DocumentTypeList
        {
            get
            {
                // Runs GetList on the thread pool with no grid options and blocks the calling
                // thread until it finishes, then yields only its Data. Errors arrive as an
                // AggregateException.
                return Task.Run(async () => await this.GetList()).Result.Data;
            }
        }
        #endregion

        public async Task<DocumentType<Guid>> Add(AuditLog auditLog, DocumentType<Guid> element)
        {
            // Only the name is copied, so any value the caller placed in DocumentTypeID or other
            // fields is not sent.
            var documenttype = new DocumentType<Guid>()
            {
                DocumentTypeName = element.DocumentTypeName
            };
            return await _proxy.Add(auditLog, documenttype);
        }

        public async Task Update(AuditLog auditLog, DocumentType<Guid> element)
        {
            // Copies the identifier as well as the name, unlike Add, and no other field of element
            // is sent.
            var documenttype = new DocumentType<Guid>()
            {
                DocumentTypeID = element.DocumentTypeID,
                DocumentTypeName = element.DocumentTypeName
            };
            await _proxy.Update(auditLog, documenttype);
        }

        public async Task Delete(AuditLog auditLog, DocumentType<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<DocumentType<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<DocumentType<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }


        #region Dispose

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {

            // A second Dispose finds the flag set and does nothing. Any method called after
            // disposal meets a null proxy.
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
