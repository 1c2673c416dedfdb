using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Contract;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Service class that forwards Contract operations to the remote proxy
    /// </summary>
    public class ContractService : IContractService
    {
        /// <summary>
        /// The proxy
        /// </summary>
        private Galsavel.Sinapsis.Services.Proxy.ContractProxy _proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContractService"/> class.
        /// </summary>
        /// <param name="proxyConfig">The proxy configuration.</param>
        /// <param name="endPoint">The end point.</param>
        public ContractService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built and configured here from values read once. Changing proxyConfig
            // later does not affect this proxy.
            this._proxy = new Galsavel.Sinapsis.Services.Proxy.ContractProxy(true);

            this._proxy.EndPointService = endPoint;
            // proxyConfig must not be null. This dereference throws before the service exists.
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

        /// <summary>
        /// Gets the Contract list from parent id asynchronously
        /// </summary>
        /// <param name="auditlog">The audit log</param>
        /// <param name="identifer">The identifier.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<Contract<Guid>>> GetListParent(AuditLog auditlog, Guid identifer, GridOptions gridOptions = null)
        {
            // GetListParent uses option two, and GetListParentOption below uses option one. The
            // method names do not follow the option numbers, so check both when changing either.
            return await _proxy.GetListByIdOptionTwo(auditlog, identifer, gridOptions);
        }

        /// <summary>
        /// Gets the Contract list from parent id asynchronously
        /// </summary>
        /// <param name="auditlog">The audit log</param>
        /// <param name="identifer">The identifier.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<Contract<Guid>>> GetListParentOption(AuditLog auditlog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionOne(auditlog, identifer, gridOptions);
        }

        /// <summary>
        /// Gets the Contract list from parent id and other values asynchronously
        /// </summary>
        /// <param name="auditlog">The audit log</param>
        /// <param name="identifer">The parent identifier.</param>
        /// <param name="identifer3">The ID for Country Locations table</param>
        /// <param name="identifer2">The string parameter.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<Contract<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // Arguments keep their declared order: parent ID, country location ID, then the string
            // value.
            return await _proxy.GetListByOtherValues(auditlog, identifer, identifer3, identifer2, gridOptions);
        }

        /// <summary>
        /// Add Contract
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="elements">Contract list</param>
        /// <param name="Email">Email of user who send the request</param>
        /// <returns>List of created contracts</returns>
        public async Task<List<Core.Domain.Contract.Contract<Guid>>> Add(AuditLog auditLog, List<Core.Domain.Contract.Contract<Guid>> elements, string Email)
        {
            // This builds a new list holding the same element references. The contracts themselves
            // are not copied or trimmed, unlike in Update. A null elements list throws at the
            // loop, and an empty one still reaches the proxy.
            List<Core.Domain.Contract.Contract<Guid>> contracts = new List<Contract<Guid>>();
            foreach (Core.Domain.Contract.Contract<Guid> element in elements)
            {
                contracts.Add(element);
            }

            // Email travels with the whole batch. The returned list is whatever the proxy reports
            // as created.
            return await this._proxy.Add(auditLog, contracts, Email);
        }

        /// <summary>
        /// Updates the Contract asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The Element.</param>
        public async Task Update(AuditLog auditLog, Core.Domain.Contract.Contract<Guid> element)
        {
            // Update sends only the ID, end date, status and status reason. Other changes on the
            // caller's contract are not sent.
            Core.Domain.Contract.Contract<Guid> contract = new Core.Domain.Contract.Contract<Guid>
            {
                ContractID = element.ContractID,
                ContractEndDate = element.ContractEndDate,
                ContractStatus = element.ContractStatus,
                ContractStatusReason = element.ContractStatusReason,
            };

            await this._proxy.Update(auditLog, contract);
        }

        /// <summary>
        /// Deletes the Contract asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, Core.Domain.Contract.Contract<Guid> element)
        {
            // Delete passes the caller's contract as it stands.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get a Contract by its id asynchronously.
        /// </summary>
        /// <param name="auditlog">The audit log</param>
        /// <param name="identifer">The identifer.</param>
        public async Task<Core.Domain.Contract.Contract<Guid>> Get(AuditLog auditlog, Guid identifer)
        {
            return await this._proxy.Get(auditlog, identifer);
        }


        /// <summary>
        /// Gets the Contract list asynchronously.
        /// </summary>
        /// <param name="auditlog">The auditlog.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(auditlog, gridOptions);
        }

        /// <summary>
        /// Gets the contracts used in purchase orders create screens
        /// </summary>
        /// <param name="auditlog">The audit log</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetContractsforPurchaseOrderCreate(AuditLog auditlog, GridOptions gridOptions = null)
        {
            return await this._proxy.GetContractsforPurchaseOrderCreate(auditlog,gridOptions);
        }

        /// <summary>
        /// Gets the contracts asociated to the LineShipping identifier and ShippingType.
        /// </summary>
        /// <param name="identifer">The LineShipping identifier.</param>
        /// <param name="identifer3">The ShippingType.</param>
        /// <param name="identifer2">The supplier list (using char ';' between them).</param>
        ///<param name="gridOptions">The grid options.</param>
        public async Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetListContractToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // This lookup takes no audit log, unlike the other list methods in this class.
            return await this._proxy.GetListContractToSupplier(identifer, identifer3, identifer2, gridOptions);
        }

        /// <summary>
        /// Gets the a paging Contract list asynchronously.
        /// </summary>
        /// <param name="auditlog">The auditlog.</param>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetListPaging(AuditLog auditlog, GridOptions gridOptions = null)
        {
            return await this._proxy.GetListPaging(auditlog, gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Disposal only clears the proxy reference. Later calls throw
                // NullReferenceException, and a second Dispose is a no-op.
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
