/*
 * Exposes product operations to the UI layer by forwarding each call to a ProductProxy that the
 * constructor builds from an endpoint and a ProxyConfig. Add and Update first copy a fixed set of
 * properties into a new Product, so only those values travel to the proxy. Delete, Get, the list
 * queries, CreateTemplate, GenerateReport and InsertOrUpdateProducts pass their arguments straight
 * through and await the proxy's task. The proxy is the only state, and Dispose drops it, so every
 * call must come before Dispose.
 */
using System;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ProductService : IProductService
    {
        /// <summary>
        /// Assigned once in the constructor and set to null by Dispose; every method dereferences
        /// it, so a call after Dispose throws a NullReferenceException.
        /// </summary>
        private ProductProxy _proxy;
        #region Constructor
        /// <summary>
        /// Copies the user name, password, message and reader size limits, and the four timeouts
        /// from proxyConfig onto the proxy; a null proxyConfig throws here, before any property is
        /// set.
        /// </summary>
        public ProductService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ProductProxy(true)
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

        #region Methods
        /// <summary>
        /// Forwards to the proxy unchanged; the returned task completes when the proxy's task does,
        /// and any exception from the proxy surfaces when it is awaited.
        /// </summary>
        public async Task CreateTemplate(AuditLog auditLog, string email, bool IsUpdate)
        {
			await _proxy.CreateTemplate(auditLog, email, IsUpdate);
            
           
        }
		
		

        public async Task GenerateReport(AuditLog auditLog,string email)
        {
		
			await _proxy.GenerateReport(auditLog,email);
           
        }

        /// <summary>
        /// The copy carries only the listed properties; ProductID and any other property of element
        /// stay at their defaults in what is sent, while element itself is left untouched.
        /// </summary>
        public async Task<Core.Domain.Product.Product<Guid>> Add(AuditLog auditLog, Core.Domain.Product.Product<Guid> element)
        {
            
            var product = new Core.Domain.Product.Product<Guid>
            {
                ProductSKU = element.ProductSKU,
                ProductName = element.ProductName,
                ProductLookUp = element.ProductLookUp,
                ProductType = element.ProductType,
                PackageUnit = element.PackageUnit,
                TypeSaleTax = element.TypeSaleTax,
                ProductPriceControl = element.ProductPriceControl,
                Manufacturer = element.Manufacturer,
                ProductState = element.ProductState,
                Category = element.Category,
                LastPrice=element.LastPrice,
                LastQuantity=element.LastQuantity,
                ArrayOfVariables=element.ArrayOfVariables
            };

            // Returns the product the proxy hands back, not the local copy.
            return await _proxy.Add(auditLog, product);
        }

        /// <summary>
        /// Uses the same copy as Add, but also carries ProductID so the proxy receives the
        /// identifier of the product being updated.
        /// </summary>
        public async Task Update(AuditLog auditLog, Core.Domain.Product.Product<Guid> element)
        {
            var product = new Core.Domain.Product.Product<Guid>
            {
                ProductID = element.ProductID,
                ProductSKU = element.ProductSKU,
                ProductName = element.ProductName,
                ProductLookUp = element.ProductLookUp,
                ProductType = element.ProductType,
                PackageUnit = element.PackageUnit,
                TypeSaleTax = element.TypeSaleTax,
                ProductPriceControl = element.ProductPriceControl,
                Manufacturer = element.Manufacturer,
                ProductState = element.ProductState,
                Category = element.Category,
                LastPrice = element.LastPrice,
                LastQuantity = element.LastQuantity,
                ArrayOfVariables = element.ArrayOfVariables
            };

            await _proxy.Update(auditLog, product);
        }

        public async Task Delete(AuditLog auditLog, Core.Domain.Product.Product<Guid> element)
        {
            // Unlike Add and Update, passes the caller's element without copying it, so every
            // property reaches the proxy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<Core.Domain.Product.Product<Guid>> Get(AuditLog auditlog, Guid identifer)
        {
            return await _proxy.Get(auditlog, identifer);
        }

        public async Task<GridResult<Core.Domain.Product.Product<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2,
            GridOptions gridOptions = null)
        {
            // The arguments are forwarded in the order identifer, identifer3, identifer2, which
            // differs from their order in the parameter list; a null gridOptions is passed on as
            // null.
            return await _proxy.GetListByOtherValues(auditlog, identifer, identifer3, identifer2, gridOptions);
        }

        public async Task<GridResult<Core.Domain.Product.Product<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditlog, gridOptions);
        }

        public async Task<GridResult<Core.Domain.Product.Product<Guid>>> GetListParentOption(AuditLog auditlog, Guid BiddingID, string email,GridOptions gridOptions = null)
        {
            return await _proxy.GetListParentOption(auditlog,BiddingID,email, gridOptions);
        }
		
		public async Task  InsertOrUpdateProducts(AuditLog auditLog, string Email, Guid Token,bool IsUpdate)
        {
            await _proxy.InsertOrUpdateProducts(auditLog, Email, Token, IsUpdate);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Becomes true on the first Dispose call and stays true, so later calls do nothing.
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Ignores disposing and releases only the reference to the proxy; it does not call any
        /// method on the proxy.
        /// </summary>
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
            // Keeps the runtime from putting this instance on the finalization queue once Dispose
            // has run.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
