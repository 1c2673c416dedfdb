/*
 * Sends category create, read, update, delete and list requests to a CategoryProxy, set up in the
 * constructor with the endpoint, credentials, quotas and timeouts from ProxyConfig. Add and Update
 * rebuild the entity from selected fields before the call, and the CategoryList property runs
 * GetList synchronously to expose the full list. Proxy exceptions reach callers unwrapped, and
 * Dispose clears the proxy field.
 */
using Galsavel.Sinapsis.Core.Audit;

using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;

using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;


using Galsavel.Sinapsis.Services.Proxies;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{

    public class CategoryService : ICategoryService
    {
        private CategoryProxy _proxy;
        #region Constructors
        public CategoryService(string endPoint, ProxyConfig proxyConfig)
        {
            // Every later method depends on this one instance. A null proxyConfig fails on the
            // first property read below.
            _proxy = new CategoryProxy(true);
          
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
        #region Properties
        public IEnumerable<Category<Guid>> CategoryList
        {

            get
            {
                // This blocks the calling thread until the list returns, and it runs the query
                // again on every read of the property. Because .Result is used, failures arrive
                // wrapped in AggregateException, and a null grid option means the proxy's own
                // defaults apply.
                return Task.Run(() => GetList()).Result.Data;
            }
        }

        #endregion
        #region Methods
        public async Task<Category<Guid>> Add(AuditLog auditLog, Category<Guid> element)
        {

            // CategoryID is not copied, so the insert is sent with the default Guid and the
            // returned object carries whatever key the service assigns.
            var elementInsert = new Category<Guid>()
            {
                CategoryName = element.CategoryName,
                CategoryWeight = element.CategoryWeight
            };
            return await _proxy.Add(auditLog, elementInsert);
        }

        public async Task Update(AuditLog auditLog, Category<Guid> element)
        {

            // Only the id, name and weight reach the service, and any other property of the
            // caller's object is dropped.
            var elementUpdate = new Category<Guid>()
            {
                CategoryID = element.CategoryID,
                CategoryName = element.CategoryName,
                CategoryWeight = element.CategoryWeight

            };
            await _proxy.Update(auditLog, elementUpdate);
        }

        public async Task Delete(AuditLog auditLog, Category<Guid> element)
        {

            // The caller's object is passed through as it is, without the field copy that Add and
            // Update make.
            await _proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// This lookup takes no audit log, unlike Add, Update and Delete.
        /// </summary>
        public async Task<Category<Guid>> Get(Guid identifer)
        {

            return await _proxy.Get(identifer);
        }


        public async Task<GridResult<Category<Guid>>> GetList(GridOptions gridOptions = null)
        {
            
            return await _proxy.GetList(gridOptions);
        }


        #endregion
        #region Dispose
        // Para detectar llamadas redundantes
        private bool disposedValue;
        /// <summary>
        /// The work runs once per instance, and later calls do nothing. Afterward every method
        /// throws NullReferenceException on the cleared field.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The proxy is only dereferenced, not closed or disposed.
                _proxy = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // The standard dispose pattern: finalization is suppressed after cleanup.
            GC.SuppressFinalize(this);
        }
        #endregion

    }




}
