/*
 * Wraps a DocumentProxy so callers can list, fetch, add, update and delete Document records. Each
 * method awaits the proxy and returns its result unchanged. The constructor copies the endpoint
 * and every binding limit and timeout from a ProxyConfig onto one proxy, and all later calls share
 * that proxy. Add and Update send a fresh Document holding only five copied fields, while Delete
 * and Get pass their arguments straight through. Dispose drops the proxy reference, after which
 * calls find a null proxy.
 */
using Galsavel.Sinapsis.Core.Domain.RALLANO;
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
    public class DocumentService : IDocumentService, IDisposable
    {
        #region FIELDs

        DocumentProxy _proxy;

        /// <summary>
        /// Every setting after the endpoint is read from proxyConfig, so a null proxyConfig throws
        /// NullReferenceException once the proxy has been created and its endpoint set.
        /// </summary>
        public DocumentService(string endPoint, ProxyConfig proxyConfig)
                                : base()
        {
            _proxy = new DocumentProxy(true);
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


        public IEnumerable<Document<Guid>> DocumentList
        {
            get
            {
                // Runs GetList on a thread-pool thread with no grid options and blocks until it
                // completes, then returns only the Data of the result. A failure comes back
                // wrapped in an AggregateException from Result.
                return Task.Run(async () => await this.GetList()).Result.Data;
            }
        }
        #endregion

        public async Task<Document<Guid>> Add(AuditLog auditLog, Document<Guid> element)
        {
            // Only these five fields are copied, so any other value set on element is not sent
            // with the new record.
            var document = new Document<Guid>()
            {
                DocumentName = element.DocumentName,
                DocumentID = element.DocumentID,
                TemplatePath= element.TemplatePath,
                HasTemplate = element.HasTemplate,
                FileName = element.FileName
            };
            return await _proxy.Add(auditLog, document);
        }

        public async Task Update(AuditLog auditLog, Document<Guid> element)
        {
            // Uses the same five-field copy as Add, so the update carries only these values.
            var document = new Document<Guid>()
            {
                DocumentName = element.DocumentName,
                DocumentID = element.DocumentID,
                TemplatePath = element.TemplatePath,
                HasTemplate = element.HasTemplate,
                FileName = element.FileName
            };
            await _proxy.Update(auditLog, document);
        }

        public async Task Delete(AuditLog auditLog, Document<Guid> element)
        {
            // Unlike Add and Update, the element is passed on exactly as given.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<Document<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<Document<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }


        #region Dispose

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {

            // The flag makes a second Dispose do nothing. The proxy reference is only released,
            // and no call is made on the proxy itself.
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
