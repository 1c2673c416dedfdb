/*
 * Provides ICompanySupplierService by forwarding each operation, together with its AuditLog, to a
 * single remote CompanySupplierProxy that the constructor configures from ProxyConfig. Unlike the
 * other company services, Add copies CompanySupplierID, the dates, Identifier and IsActive, so Add
 * and Update send the same set of fields. Beyond basic create, read, update and delete, it passes
 * filtered queries by category and by state through to the proxy unchanged. GetFirst reuses
 * GetList. Dispose clears the proxy, after which the service cannot be used.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class CompanySupplierService : ICompanySupplierService, IDisposable
    {
        /// <summary>
        /// This is set once in the constructor and nulled by Dispose. Calls made after disposal
        /// throw NullReferenceException.
        /// </summary>
        private CompanySupplierProxy _proxy;
        private bool disposedValue;

        /// <summary>
        /// A null proxyConfig throws on its first member read. The proxy limits and timeouts are
        /// set only here.
        /// </summary>
        public CompanySupplierService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new CompanySupplierProxy(true);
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


        public async Task<CompanySupplier<Guid>> Add(AuditLog auditLog, CompanySupplier<Guid> element)
        {
            // The copied fields include CompanySupplierID, so an ID already set on element travels
            // with the new record. Company and Supplier are assigned by reference, not copied
            // field by field.
            var item = new CompanySupplier<Guid>
            {

                CompanySupplierID = element.CompanySupplierID,
                Company=element.Company,
                Supplier= element.Supplier,
                CompanySupplierState = element.CompanySupplierState,
                CreationRegDate=element.CreationRegDate,
                UpdateRegDate= element.UpdateRegDate,
                Identifier=element.Identifier,
                IsActive=element.IsActive,
            };
            return await _proxy.Add(auditLog, item);
        }

        public async Task Update(AuditLog auditLog, CompanySupplier<Guid> element)
        {
            // This copies the same fields as Add. Any property of element not listed here is sent
            // at its default value.
            var item = new CompanySupplier<Guid>
            {
                CompanySupplierID = element.CompanySupplierID,
                Company = element.Company,
                Supplier = element.Supplier,
                CompanySupplierState = element.CompanySupplierState,
                CreationRegDate = element.CreationRegDate,
                UpdateRegDate = element.UpdateRegDate,
                Identifier = element.Identifier,
                IsActive = element.IsActive,

            };
            await _proxy.Update(auditLog, item);
        }
        public async Task Delete(AuditLog auditLog, CompanySupplier<Guid> element)
        {
            // The caller's object is forwarded untouched.
            await _proxy.Delete(auditLog, element);
        }



        public async Task<CompanySupplier<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<CompanySupplier<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// The arguments reach the proxy in the order identifer, identifer3, identifer2, which
        /// differs from the order they are written in this signature. If omitted, identifer3 is
        /// Guid.Empty and identifer2 is null.
        /// </summary>
        public async Task<GridResult<CompanySupplier<Guid>>> GetSupplierActiveByCategory(AuditLog auditLog, Guid identifer, Guid identifer3 = default, string identifer2 = null, GridOptions gridOptions = null)
        {
            return await _proxy.GetSupplierActiveByCategory(auditLog, identifer, identifer3, identifer2, gridOptions);
        }


        /// <summary>
        /// This calls GetList without grid options and returns the first item in Data, or null when
        /// no suppliers come back. The result depends on the order the proxy uses.
        /// </summary>
        public async Task<CompanySupplier<Guid>> GetFirst(AuditLog auditLog)
        {
            return (await GetList(auditLog)).Data.FirstOrDefault();
        }

        /// <summary>
        /// State, gridOptions and DeleteSupplier are passed through unchanged. DeleteSupplier is
        /// false unless the caller sets it.
        /// </summary>
        public async Task<GridResult<CompanySupplier<Guid>>> GetCompanySupplierByState(AuditLog auditLog, bool State,GridOptions gridOptions = null, bool DeleteSupplier = false)
        {
            return await _proxy.GetCompanySupplierByState(auditLog, State, gridOptions, DeleteSupplier);
        }
        #region destructores
        protected virtual void Dispose(bool disposing)
        {
            // The flag stops a second Dispose call from repeating the cleanup.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion
}

}
