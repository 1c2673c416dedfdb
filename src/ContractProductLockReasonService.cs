using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Service class that forwards Contract ProductLockReason operations to the remote proxy
    /// </summary>
    public class ContractProductLockReasonService : IContractProductLockReasonService
    {
        /// <summary>
        /// The proxy
        /// </summary>
        private ContractProductLockReasonProxy _proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContractProductLockReasonService"/> class.
        /// </summary>
        /// <param name="proxyConfig">The proxy configuration.</param>
        /// <param name="endPoint">The end point.</param>
        public ContractProductLockReasonService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built and configured here. Every setting is copied from proxyConfig
            // once, so later changes to that object do not reach this proxy.
            this._proxy = new ContractProductLockReasonProxy(true);

            this._proxy.EndPointService = endPoint;
            // proxyConfig is dereferenced from here on. A null config throws
            // NullReferenceException, and the service is never returned to the caller.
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
        /// Gets the Contract ProductLockReason list.
        /// </summary>
        public IEnumerable<ContractProductLockReason<Guid>> ContractProductLockReasonList
        {
            get
            {

                // This blocks the caller until the list arrives. Running GetList on a pool thread
                // keeps its continuation off the caller's synchronization context. A failure
                // surfaces as an AggregateException from Result.
                var result = Task.Run<GridResult<ContractProductLockReason<Guid>>>(() =>
                {

                    return GetList();
                }).Result;

                return result.Data;

            }
        }

        /// <summary>
        /// Adds a Contract ProductLockReason asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task<ContractProductLockReason<Guid>> Add(AuditLog auditLog, ContractProductLockReason<Guid> element)
        {
            // Only the name is copied into a fresh object, so an ID or any other field the caller
            // set is not sent on create.
            ContractProductLockReason<Guid> contractProductLockReason = new ContractProductLockReason<Guid>
            {
                ContractProductLockReasonName = element.ContractProductLockReasonName
            };

            return await this._proxy.Add(auditLog, contractProductLockReason);
        }

        /// <summary>
        /// Updates the Contract ProductLockReason asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The Element.</param>
        public async Task Update(AuditLog auditLog, ContractProductLockReason<Guid> element)
        {
            // Update sends only the ID and the name.
            ContractProductLockReason<Guid> contractProductLockReason = new ContractProductLockReason<Guid>
            {
                ContractProductLockReasonID = element.ContractProductLockReasonID,
                ContractProductLockReasonName = element.ContractProductLockReasonName
            };

            await this._proxy.Update(auditLog, contractProductLockReason);
        }

        /// <summary>
        /// Deletes the Contract ProductLockReason asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, ContractProductLockReason<Guid> element)
        {
            // Unlike Add and Update, the caller's element is passed on unchanged.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get a Contract ProductLockReason by its id asynchronously.
        /// </summary>
        /// <param name="identifer">The identifer.</param>
        public async Task<ContractProductLockReason<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }

        /// <summary>
        /// Gets the Contract ProductLockReason list asynchronously.
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<ContractProductLockReason<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Dropping the reference is all disposal does. Any later call dereferences a null
                // proxy and throws NullReferenceException. A second Dispose does nothing.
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
