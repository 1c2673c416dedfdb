/*
 * Handles ContractCustomer<Guid> links between a contract and a customer through a
 * ContractCustomerProxy. The constructor configures the proxy from an endpoint and ProxyConfig.
 * Add and Update send a three-field copy of the element, Delete sends the element as it is, and
 * reads pass an AuditLog plus optional GridOptions to several proxy list queries. GetListParent
 * and GetListParentOption differ only in which proxy query they call. Dispose clears the proxy.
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
    public class ContractCustomerService : IContractCustomerService
    {
        /// <summary>
        /// Shared by every method and nulled by Dispose, so any call after disposal throws
        /// NullReferenceException.
        /// </summary>
        private ContractCustomerProxy _proxy;
        public ContractCustomerService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new ContractCustomerProxy(true);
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
        /// Inside the class, GetList(auditLog) resolves here instead of to the public overload,
        /// because C# prefers the candidate that needs no default argument. Outside the class only
        /// the public overload is visible.
        /// </summary>
        private async Task<GridResult<ContractCustomer<Guid>>> GetList(AuditLog auditLog)
        {
            return await _proxy.GetList(auditLog ,null);
        }
        public async Task<ContractCustomer<Guid>> Add(AuditLog auditLog, ContractCustomer<Guid> element)
        {
            
            // Only ContractCustomerID, Contract and Customer are copied. Contract and Customer are
            // shared by reference, and any other property on element is left out.
            ContractCustomer<Guid> contractCustomer = new ContractCustomer<Guid>()
            {

                ContractCustomerID = element.ContractCustomerID,
                Contract = element.Contract,
                Customer = element.Customer
            };
            return await _proxy.Add(auditLog, contractCustomer);
        }

        public async Task Update(AuditLog auditLog,  ContractCustomer<Guid> element)
        {
            // Builds the same three-field object as Add. The ID tells the proxy which link to
            // update.
            ContractCustomer<Guid> contractCustomer = new ContractCustomer<Guid>()
            {

                ContractCustomerID = element.ContractCustomerID,
                Contract = element.Contract,
                Customer = element.Customer
            };
            await _proxy.Update(auditLog,contractCustomer);
        }

        public async Task<GridResult<ContractCustomer<Guid>>> GetListParent2(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // The three values are forwarded to GetListByOtherValues in the order identifer,
            // identifer3, identifer2, with the string last.
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2,gridOptions);
        }
        

        public async Task Delete(AuditLog auditLog, ContractCustomer<Guid> element)
        {
            // The element is forwarded unchanged, unlike Add and Update, which trim it.
            await _proxy.Delete(auditLog,
               element);
        }

        public async Task<ContractCustomer<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<ContractCustomer<Guid>>> GetListParent(AuditLog auditLog, Guid identifer , GridOptions gridOptions = null)
        {
            // Uses the proxy's GetListByIdOptionTwo, whereas GetListParentOption below uses
            // GetListByIdOptionOne. The same Guid can therefore give different result sets
            // depending on which method the caller chooses.
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer,gridOptions);
        }

         public async Task<GridResult<ContractCustomer<Guid>>> GetListParentOption(AuditLog auditLog, Guid identifer ,GridOptions gridOptions = null)
        {
            // Same signature as GetListParent, but it calls the OptionOne query, so callers must
            // pick the method that matches the relation they filter on.
            return await _proxy.GetListByIdOptionOne(auditLog,identifer,gridOptions);
        }
        public async Task<GridResult<ContractCustomer<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            // A null gridOptions, the default, is forwarded as null.
            return await _proxy.GetList(auditLog, gridOptions);
        }
        #region IDiposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            // Only the first Dispose call clears the proxy. Later calls find the flag set and do
            // nothing.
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
