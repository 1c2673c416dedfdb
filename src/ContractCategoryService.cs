/*
 * Handles ContractCategory<Guid> links between a contract and a category through a
 * ContractCategoryProxy. The constructor configures the proxy with the endpoint, credentials,
 * buffer and reader quotas, and timeouts from ProxyConfig. Add and Update send a new object
 * holding only the ID, Contract and Category, Delete forwards the element, and the reads pass an
 * AuditLog and optional GridOptions to proxy queries by ID, by parent ID or paged by ID. Dispose
 * clears the proxy reference.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class ContractCategoryService : IContractCategoryService
    {
        /// <summary>
        /// Set once in the constructor. Every method dereferences it, so all of them throw
        /// NullReferenceException after Dispose.
        /// </summary>
        private ContractCategoryProxy _proxy;
        public ContractCategoryService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ContractCategoryProxy(true);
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
        /// Within the class, GetList(log) binds to this overload rather than the public one,
        /// because overload resolution prefers a candidate without an omitted default argument.
        /// External callers reach only the public version.
        /// </summary>
        private async Task<GridResult<ContractCategory<Guid>>> GetList(AuditLog auditlog)
        {
            return await _proxy.GetList(auditlog ,null);
        }


        public async Task<ContractCategory<Guid>> Add(AuditLog auditLog, ContractCategory<Guid> element)
        {
            
            // Only three properties are copied, so anything else on element is not sent. Contract
            // and Category are assigned by reference, not cloned.
            ContractCategory<Guid> contractCategory = new ContractCategory<Guid>()
            {

                ContractCategoryID = element.ContractCategoryID,
                Contract = element.Contract,
                Category = element.Category
            };
            return await _proxy.Add(auditLog, contractCategory);
        }

        public async Task Update(AuditLog auditLog, ContractCategory<Guid> element)
        {
            // Uses the same three-field shape as Add, including the ID that identifies the row to
            // update. Both initializers must change together if ContractCategory gains fields to
            // send.
            ContractCategory<Guid> contractCategory = new ContractCategory<Guid>()
            {

                ContractCategoryID = element.ContractCategoryID,
                Contract = element.Contract,
                Category = element.Category
            };
            await _proxy.Update(auditLog, contractCategory);
        }

        public async Task Delete(AuditLog auditLog, ContractCategory<Guid> element)
        {
            // The element is passed unchanged, with all of its properties.
            await _proxy.Delete(auditLog,
               element);
        }


        public async Task<ContractCategory<Guid>> Get(AuditLog auditlog ,Guid identifer)
        {
            return await _proxy.Get(auditlog, identifer);
        }

        public async Task<GridResult<ContractCategory<Guid>>> GetListParent(AuditLog auditlog, Guid id, GridOptions gridOptions = null)
        {
            // Delegates to GetListByIdOptionTwo, which is the same proxy query that
            // ContractBlockService and ContractCustomerService use for their GetListParent.
            return await _proxy.GetListByIdOptionTwo(auditlog, id, gridOptions);
        }

        public async Task<GridResult<ContractCategory<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditlog, gridOptions);
        }

        public async Task<GridResult<ContractCategory<Guid>>> GetListPaginadoById(AuditLog auditlog, Guid id, GridOptions gridOptions = null)
        {
            // The page, sort and filter settings come only from gridOptions. A null value is
            // forwarded as null, not replaced with defaults.
            return await _proxy.GetListPaginadoById(auditlog, id, gridOptions);
        }

        #region IDiposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls are ignored once the flag is set.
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
