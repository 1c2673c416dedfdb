/*
 * Wraps a ProductTypeProxy so the UI can add, update, delete, get and list product types. Add and
 * Update send trimmed copies of the element, while Delete forwards the element itself. Get and
 * GetList, unlike the write methods, take no AuditLog. ProductTypeList turns the asynchronous
 * GetList into a blocking read of the first page of data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ProductTypeService : IProductTypeService
    {
        /// <summary>
        /// Created in the constructor and cleared by Dispose, after which every member, including
        /// ProductTypeList, would dereference null.
        /// </summary>
        private ProductTypeProxy _proxy;
        #region Constructor
        public ProductTypeService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ProductTypeProxy(true)
            {
                EndPointService = endPoint,
                ServiceUser = proxyConfig.UserName,
                ServicePass = proxyConfig.Password,
                maxBufferPoolSize = proxyConfig.maxBufferPoolSize,
                maxBufferSize = proxyConfig.maxBufferSize,
                maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize,
                maxDepth = proxyConfig.maxDepth,
                maxStringContentLength = proxyConfig.maxStringContentLength,
                maxArrayLength = proxyConfig.maxArrayLength,
                maxBytesPerRead = proxyConfig.maxBytesPerRead,
                maxNameTableCharCount = proxyConfig.maxNameTableCharCount,
                openTimeout = proxyConfig.openTimeout,
                closeTimeout = proxyConfig.closeTimeout,
                sendTimeout = proxyConfig.sendTimeout,
                receiveTimeout = proxyConfig.receiveTimeout,
            };
        }


        #endregion

        #region Properties

        /// <summary>
        /// Each read runs GetList with no grid options on the thread pool and blocks until it
        /// finishes; if the proxy call fails, Result throws an AggregateException that wraps the
        /// proxy's exception.
        /// </summary>
        public IEnumerable<ProductType<Guid>> ProductTypeList
        {
            get
            {
                return Task.Run(() =>
                {
                    // GetList is called with gridOptions left as null, so the proxy decides paging
                    // and sorting.
                    return this.GetList();
                }).Result.Data;
            }
        }

        #endregion
        #region Methods
        public async Task<ProductType<Guid>> Add(AuditLog auditLog, ProductType<Guid> element)
        {
            // Only ProductTypeName is copied, so the ID sent is the default value, whatever
            // element holds.
            var productType = new ProductType<Guid>
            {
                ProductTypeName = element.ProductTypeName
            };

            return await _proxy.Add(auditLog, productType);
        }

        public async Task Update(AuditLog auditLog, ProductType<Guid> element)
        {
            // Carries the ID as well as the name, so the proxy can identify which product type to
            // change.
            var productType = new ProductType<Guid>
            {
                ProductTypeID = element.ProductTypeID,
                ProductTypeName = element.ProductTypeName
            };

            await _proxy.Update(auditLog, productType);
        }

        public async Task Delete(AuditLog auditLog, ProductType<Guid> element)
        {
            // Forwards element uncopied, so every property it holds reaches the proxy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<ProductType<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<ProductType<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Set on the first Dispose call so that later calls skip clearing the proxy again.
        /// </summary>
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the runtime from finalizing this instance after Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
