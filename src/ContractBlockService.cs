/*
 * Handles ContractBlock<Guid> records through a ContractBlockProxy that the constructor configures
 * from an endpoint and ProxyConfig. Add and Update send a new object holding the seven known
 * fields, and Delete sends the element as it is. Every read passes its AuditLog and optional
 * GridOptions to a matching proxy query: by ID, by a parent ID, paged by ID, or by three other
 * values. Dispose clears the proxy, so the instance cannot be used afterwards.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ContractBlockService : IContractBlockService
    {
        /// <summary>
        /// This is the only connection used by every method. It is nulled by Dispose, so later
        /// calls throw NullReferenceException.
        /// </summary>
        private ContractBlockProxy _proxy;
        public ContractBlockService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ContractBlockProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;

            
            _proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            _proxy.maxBufferSize = proxyConfig.maxBufferSize;
            _proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;

            _proxy.maxDepth= proxyConfig.maxDepth;
            _proxy.maxStringContentLength= proxyConfig.maxStringContentLength;
            _proxy.maxArrayLength= proxyConfig.maxArrayLength;
            _proxy.maxBytesPerRead= proxyConfig.maxBytesPerRead;
            _proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;

            _proxy.openTimeout = proxyConfig.openTimeout;
            _proxy.closeTimeout = proxyConfig.closeTimeout;
            _proxy.sendTimeout = proxyConfig.sendTimeout;
            _proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }

        /// <summary>
        /// Inside this class, a call such as GetList(log) binds to this overload, because C#
        /// prefers a candidate that needs no default argument. Outside the class only the public
        /// overload with optional gridOptions can be reached.
        /// </summary>
        private async Task<GridResult<ContractBlock<Guid>>> GetList(AuditLog auditlog)
        {
            return await _proxy.GetList(auditlog ,null);
        }

        public async Task<ContractBlock<Guid>> Add(AuditLog auditLog, ContractBlock<Guid> element)
        {
            
            // Copies exactly seven properties, including ContractBlockID, so any other data on
            // element is not sent. Reference-typed values such as Contract are shared with
            // element, not cloned.
            ContractBlock<Guid> contractBlock = new ContractBlock<Guid>()
            {

                ContractBlockID = element.ContractBlockID,
                Contract = element.Contract,
                ContractParent = element.ContractParent,
                GenerateContractReason = element.GenerateContractReason,
                GenerateContractReasonComment = element.GenerateContractReasonComment,
                User = element.User,
                Block = element.Block
            };
            return await _proxy.Add(auditLog, contractBlock);
        }

        public async Task Update(AuditLog auditLog, ContractBlock<Guid> element)
        {
            // Update builds the same seven-field object as Add, so the two stay in step. A
            // property added to ContractBlock must be added to both initializers to reach the
            // proxy.
            ContractBlock<Guid> contractBlock = new ContractBlock<Guid>()
            {

                ContractBlockID = element.ContractBlockID,
                Contract = element.Contract,
                ContractParent = element.ContractParent,
                GenerateContractReason = element.GenerateContractReason,
                GenerateContractReasonComment = element.GenerateContractReasonComment,
                User = element.User,
                Block = element.Block
            };
            await _proxy.Update(auditLog, contractBlock);
        }

        public async Task Delete(AuditLog auditLog, ContractBlock<Guid> element)
        {
            // Delete forwards the caller's object unchanged, with all its properties.
            await _proxy.Delete(auditLog,
               element);
        }

        public async Task<ContractBlock<Guid>> Get(AuditLog auditlog ,Guid identifer)
        {
            return await _proxy.Get(auditlog, identifer);
        }

        public async Task<GridResult<ContractBlock<Guid>>> GetListParent(AuditLog auditlog, Guid id, GridOptions gridOptions = null)
        {
            // The name maps to the proxy's GetListByIdOptionTwo. Changing the proxy call changes
            // which relation id is matched against.
            return await _proxy.GetListByIdOptionTwo(auditlog, id, gridOptions);
        }

        public async Task<GridResult<ContractBlock<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditlog, gridOptions);
        }
        public async Task<GridResult<ContractBlock<Guid>>> GetListPaginadoById(AuditLog auditlog, Guid id, GridOptions gridOptions = null)
        {
            // Paging is controlled entirely by gridOptions. A null value is forwarded as null.
            return await _proxy.GetListPaginadoById(auditlog, id, gridOptions);
        }

        public async Task<GridResult<ContractBlock<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid id, Guid id3, string id2, GridOptions gridOptions = null)
        {
            // The arguments reach the proxy in the order id, id3, id2, so the string value is
            // passed last even though its name suggests it comes second.
            return await _proxy.GetListByOtherValues(auditlog, id, id3, id2, gridOptions);
        }

        #region IDiposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // The guard makes Dispose idempotent. The disposing flag does not affect the result.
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
