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
    /// Service class that forwards Contract Status operations to the remote proxy
    /// </summary>
    public class ContractStatusService : IContractStatusService
    {
        /// <summary>
        /// The proxy
        /// </summary>
        private ContractStatusProxy _proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContractStatusService"/> class.
        /// </summary>
        /// <param name="proxyConfig">The proxy configuration.</param>
        /// <param name="endPoint">The end point.</param>
        public ContractStatusService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built and configured here. Each setting is copied from proxyConfig
            // once, so later edits to the config are not picked up.
            this._proxy = new ContractStatusProxy(true);

            this._proxy.EndPointService = endPoint;
            // A null proxyConfig throws NullReferenceException here, so the constructor never
            // completes.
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
        /// Gets the Contract Status list.
        /// </summary>
        public IEnumerable<ContractStatus<Guid>> ContractStatusList
        {
            get
            {

                // This blocks until the list is fetched. GetList runs on a pool thread so its
                // continuation does not need the caller's synchronization context. Failures arrive
                // as an AggregateException from Result.
                var result = Task.Run<GridResult<ContractStatus<Guid>>>(() =>
                {

                    return GetList();
                }).Result;

                return result.Data;

            }
        }

        /// <summary>
        /// Adds a Contract Status asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task<ContractStatus<Guid>> Add(AuditLog auditLog, ContractStatus<Guid> element)
        {
            // Only the name and the default flag are copied, so no ID is sent on create.
            ContractStatus<Guid> contractStatus = new ContractStatus<Guid>
            {
                ContractStatusName = element.ContractStatusName,
                ContractStatusDefault = element.ContractStatusDefault,
            };

            return await this._proxy.Add(auditLog, contractStatus);
        }

        /// <summary>
        /// Updates the Contract Status asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The Element.</param>
        public async Task Update(AuditLog auditLog, ContractStatus<Guid> element)
        {
            // Update sends the ID along with the same two fields as Add.
            ContractStatus<Guid> contractStatus = new ContractStatus<Guid>
            {
                ContractStatusID = element.ContractStatusID,
                ContractStatusName = element.ContractStatusName,
                ContractStatusDefault = element.ContractStatusDefault,
            };

            await this._proxy.Update(auditLog, contractStatus);
        }

        /// <summary>
        /// Deletes the Contract Status asynchronously.
        /// </summary>
        /// <param name="auditLog">The audit log</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, ContractStatus<Guid> element)
        {
            // The caller's element is forwarded as is, unlike in Add and Update.
            await this._proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get a Contract Status by its id asynchronously.
        /// </summary>
        /// <param name="identifer">The identifer.</param>
        public async Task<ContractStatus<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }

        /// <summary>
        /// Gets the Contract Status list asynchronously.
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        public async Task<GridResult<ContractStatus<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Clearing the reference is the whole of disposal. Later calls throw
                // NullReferenceException, and a repeated Dispose does nothing.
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
