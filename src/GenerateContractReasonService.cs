/*
 * Forwards add, update, delete, get and list calls for contract-generation reasons to a remote
 * proxy configured once in the constructor from an endpoint and settings. Add and Update send a
 * new object holding only the name, and the ID as well for Update. It also exposes a property that
 * fetches the full list synchronously. Dispose clears the proxy reference, after which calls fail.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class GenerateContractReasonService : IGenerateContractReasonService, System.IDisposable
    {
        private GenerateContractReasonProxy _proxy;

        /// <summary>
        /// Every limit and timeout is copied from proxyConfig onto the single proxy, which must not
        /// be null.
        /// </summary>
        public GenerateContractReasonService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new GenerateContractReasonProxy(true);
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
        /// Each read issues a new GetList request with no grid options and blocks until it
        /// finishes. Task.Run moves the call to a thread-pool thread, so its awaits do not need the
        /// blocked caller's context. A failure surfaces from Result as AggregateException.
        /// </summary>
        public IEnumerable<GenerateContractReason<System.Guid>> GenerateContractReasonList => Task.Run(() => GetList()).Result.Data;

        #region Generic Methods

        public async Task<GenerateContractReason<System.Guid>> Add(AuditLog auditLog, GenerateContractReason<System.Guid> element)
        {
            // Only the name is copied, so an ID set on element is not sent with the new record.
            var generateContractReason = new GenerateContractReason<System.Guid> { GenerateContractReasonName = element.GenerateContractReasonName, };
            return await _proxy.Add(auditLog, generateContractReason);
        }

        public async Task Update(AuditLog auditLog, GenerateContractReason<System.Guid> element)
        {
            // The update carries just the ID and name. Any other property of element is not sent.
            var generateContractReason = new GenerateContractReason<System.Guid>
            {
                GenerateContractReasonID = element.GenerateContractReasonID,
                GenerateContractReasonName = element.GenerateContractReasonName,
            };
            await _proxy.Update(auditLog, generateContractReason);
        }

        public async Task Delete(AuditLog auditLog, GenerateContractReason<System.Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Read calls take no AuditLog, unlike Add, Update and Delete.
        /// </summary>
        public async Task<GenerateContractReason<System.Guid>> Get(System.Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<GenerateContractReason<System.Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        #endregion

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Clears the proxy reference once. After this, Get, GetList and the list property
                // all throw.
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }

}
