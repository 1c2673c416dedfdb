using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Contract;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Service class that forwards Contract Product operations to the remote proxy
    /// </summary>
    public class ContractProductService : IContractProductService
    {
        /// <summary>
        /// The proxy
        /// </summary>
        private Galsavel.Sinapsis.Services.Proxy.ContractProductProxy _proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContractProductService"/> class.
        /// </summary>
        /// <param name="proxyConfig">The proxy configuration.</param>
        /// <param name="endPoint">The end point.</param>
        public ContractProductService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built and configured here. Settings are read from proxyConfig once, so
            // later changes to that object are not seen by this proxy.
            this._proxy = new Galsavel.Sinapsis.Services.Proxy.ContractProductProxy(true);

            this._proxy.EndPointService = endPoint;
            // This is the first use of proxyConfig. A null config throws NullReferenceException
            // and the service is never created.
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;

            //Parsing configurations, like buffer sizes and timeouts data
            this._proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            this._proxy.maxBufferSize = proxyConfig.maxBufferSize;
            this._proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;

            this._proxy.maxDepth = proxyConfig.maxDepth;
            this._proxy.maxStringContentLength = proxyConfig.maxStringContentLength;
            this._proxy.maxArrayLength = proxyConfig.maxArrayLength;
            this._proxy.maxBytesPerRead = proxyConfig.maxBytesPerRead;
            this._proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;

            this._proxy.openTimeout = proxyConfig.openTimeout;
            this._proxy.closeTimeout = proxyConfig.closeTimeout;
            this._proxy.sendTimeout = proxyConfig.sendTimeout;
            this._proxy.receiveTimeout = proxyConfig.receiveTimeout;

        }

        public System.Collections.Generic.IEnumerable<ContractProduct<Guid>> ContractProductList { get { return Task.Run(() => GetList(null)).Result.Data; } }

        /// <summary>
        /// Adds a Contract Product asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task<ContractProduct<Guid>> Add(AuditLog auditLog, ContractProduct<Guid> element)
        {
            // The eight editable fields are copied into a fresh object without ContractProductID,
            // so an ID set by the caller is not sent on create. A field added to ContractProduct
            // must be listed here and in Update, or it never reaches the service.
            ContractProduct<Guid> contractProduct = new ContractProduct<Guid>
            {
                Contract = element.Contract,
                Product = element.Product,
                ContractProductQuantity = element.ContractProductQuantity,
                ContractProductComment = element.ContractProductComment,
                ContractProductDeliveryDate = element.ContractProductDeliveryDate,
                ContractProductLock = element.ContractProductLock,
                ContractProductLockReason = element.ContractProductLockReason,
                ContractProductLockComment = element.ContractProductLockComment,

            };

            return await this._proxy.Add(auditLog, contractProduct);
        }

        /// <summary>
        /// Updates the Contract Product asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The Element.</param>
        public async Task Update(AuditLog auditLog, ContractProduct<Guid> element)
        {
            // Update sends the same fields as Add plus ContractProductID, so keep the two lists in
            // step.
            ContractProduct<Guid> contractProduct = new ContractProduct<Guid>
            {
                ContractProductID = element.ContractProductID,
                Contract = element.Contract,
                Product = element.Product,
                ContractProductQuantity = element.ContractProductQuantity,
                ContractProductComment = element.ContractProductComment,
                ContractProductDeliveryDate = element.ContractProductDeliveryDate,
                ContractProductLock = element.ContractProductLock,
                ContractProductLockReason = element.ContractProductLockReason,
                ContractProductLockComment = element.ContractProductLockComment,

            };

            await this._proxy.Update(auditLog, contractProduct);
        }

        /// <summary>
        /// Deletes the Contract Product asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, ContractProduct<Guid> element)
        {
            // The caller's element goes to the proxy unchanged, with no field copying.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get a Contract Product by its id asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="identifer">The identifer.</param>
        public async Task<ContractProduct<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            // Unlike the lock reason and status services, lookups here also carry the audit log.
            return await this._proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// Gets the Contract Product list asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<ContractProduct<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// Gets the Contract Product list from parent id asynchronously
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="identifer">The parent identifier.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<ContractProduct<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            // GetListParent maps to the proxy's option-two lookup, and ContractService keeps the
            // same pairing.
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        /// <summary>
        /// Gets the Contract Product list from parent id and other values asynchronously
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="identifer">The parent identifier.</param>
        /// <param name="identifer3">The ID for Country Locations table</param>
        /// <param name="identifer2">The string parameter.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<ContractProduct<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // Arguments go through in declared order: parent ID, country location ID, then the
            // string value.
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Disposal only drops the proxy reference. Calls made afterwards throw
                // NullReferenceException, and a repeated Dispose is skipped by the flag.
                _proxy = null;

                disposedValue = true;
            }
        }

        /// <summary>
        /// Perform IDisposable Support
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
