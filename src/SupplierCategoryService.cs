/*
 * Wraps a SupplierCategoryProxy so the UI can manage the links between suppliers and categories
 * and page through them. One proxy is configured in the constructor and shared by every operation.
 * Add and Update send a new entity built from the ID, supplier and category, the grid queries
 * forward their arguments, and SupplierCategoryList blocks to return the unfiltered list. After
 * Dispose the proxy reference is gone and calls fail.
 */
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;

namespace Galsavel.Sinapsis.UI.Services
{
    public class SupplierCategoryService : ISupplierCategoryService, IDisposable
    {
        /// <summary>
        /// Assigned once in the constructor and nulled by Dispose; every method dereferences it
        /// directly.
        /// </summary>
        private SupplierCategoryProxy _proxy;        

        /// <summary>
        /// proxyConfig supplies credentials, message limits and timeouts, and is read only during
        /// construction.
        /// </summary>
        public SupplierCategoryService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new SupplierCategoryProxy(true);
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
        /// Blocks until GetList, run on the thread pool with no grid options, returns; each access
        /// is a new remote call and any failure is raised from Result as an AggregateException.
        /// </summary>
        public IEnumerable<SupplierCategory<Guid>> SupplierCategoryList =>
            Task.Run(() => GetList()).Result.Data;

        /// <summary>
        /// Unlike the address service, Add copies SupplierCategoryID too, so an ID set by the
        /// caller reaches the proxy; only the ID, supplier and category are sent.
        /// </summary>
        public async Task<SupplierCategory<Guid>> Add(AuditLog auditLog, SupplierCategory<Guid> element)
        {
            return await _proxy.Add(auditLog, new SupplierCategory<Guid>
            {
                SupplierCategoryID = element.SupplierCategoryID,
                Supplier= element.Supplier,
                Category=element.Category
            });
        }

        /// <summary>
        /// Sends the same three fields as Add; any other field on element is not passed to the
        /// proxy.
        /// </summary>
        public async Task Update(AuditLog auditLog, SupplierCategory<Guid> element)
        {
            await _proxy.Update(auditLog, new SupplierCategory<Guid>
            {
                SupplierCategoryID = element.SupplierCategoryID,
                Supplier = element.Supplier,
                Category = element.Category                
            });
        }

        public async Task Delete(AuditLog auditLog, SupplierCategory<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<SupplierCategory<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }
        #region GridParents
        /// <summary>
        /// Maps to the proxy's GetListByIdOptionTwo, so the name seen by callers differs from the
        /// proxy operation it reaches; identifer and gridOptions are passed unchanged.
        /// </summary>
        public async Task<GridResult<SupplierCategory<Guid>>> GetListParent(Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(identifer,gridOptions);
        }

        public async Task<GridResult<SupplierCategory<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        /// <summary>
        /// Forwards to the proxy's paged query by id with the caller's grid options, or null when
        /// they are omitted.
        /// </summary>
        public async Task<GridResult<SupplierCategory<Guid>>> GetListPaginadoById(Guid Id, GridOptions gridOptions = null)
        {
            return await _proxy.GetListPaginadoById(Id,gridOptions);
        }
        #endregion
        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Only the first call clears the proxy and sets disposedValue; later calls skip the body.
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
