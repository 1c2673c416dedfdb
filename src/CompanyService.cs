/*
 * Exposes company records through ICompanyServices by delegating to one remote CompanyProxy and
 * passing the caller's AuditLog on every call. The constructor configures that proxy from the
 * endpoint and ProxyConfig: credentials, message and reader-quota limits, and the open, close,
 * send and receive timeouts. Add and Update copy a fixed set of company fields into a new object
 * before sending it, so callers cannot push other properties through. GetFirst builds on GetList,
 * and the rest of the read and delete calls hand their arguments straight to the proxy. Once
 * Dispose runs, the proxy is null and no further calls can succeed.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class CompanyService : ICompanyServices, IDisposable
    {
        /// <summary>
        /// This is the only client used by the class. It becomes null after Dispose, so later calls
        /// throw NullReferenceException.
        /// </summary>
        private CompanyProxy _proxy;
        private bool disposedValue;

        /// <summary>
        /// proxyConfig is dereferenced straight away, so passing null throws before any proxy
        /// setting is applied.
        /// </summary>
        public CompanyService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new CompanyProxy(true);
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


        public async Task<Core.Domain.Company.Company<Guid>> Add(AuditLog auditLog, Core.Domain.Company.Company<Guid> element)
        {
            // CompanyID is not copied, so the company is sent with its default ID. Contract dates,
            // license, type and platform-integration fields are taken from element as they are,
            // and any other property stays at its default.
            var item = new Core.Domain.Company.Company<Guid>
            {
                CompanyName = element.CompanyName,
                CompanyTINNumber = element.CompanyTINNumber,
                CompanyContractEndDate = element.CompanyContractEndDate,
                CompanyContractInitialDate = element.CompanyContractInitialDate,
                CompanyNumberLicensedUsers = element.CompanyNumberLicensedUsers,
                CompanyQuantityEmployees = element.CompanyQuantityEmployees,
                CorporateSector = element.CorporateSector,
                CompanyType = element.CompanyType,
                CompanyTypeLicense = element.CompanyTypeLicense,
                CompanyViePlatformIntegration= element.CompanyViePlatformIntegration,
                CompanyViePlatformIntegrationURI=element.CompanyViePlatformIntegrationURI
            };
            return await _proxy.Add(auditLog, item);
        }

        public async Task Update(AuditLog auditLog, Core.Domain.Company.Company<Guid> element)
        {
            // This adds CompanyID to the fields copied by Add so the proxy can find the record to
            // change. Properties outside this list are sent at their defaults.
            var item = new Core.Domain.Company.Company<Guid>
            {
                CompanyID=element.CompanyID,
                CompanyName = element.CompanyName,
                CompanyTINNumber = element.CompanyTINNumber,
                CompanyContractEndDate = element.CompanyContractEndDate,
                CompanyContractInitialDate = element.CompanyContractInitialDate,
                CompanyNumberLicensedUsers = element.CompanyNumberLicensedUsers,
                CompanyQuantityEmployees = element.CompanyQuantityEmployees,
                CorporateSector = element.CorporateSector,
                CompanyType = element.CompanyType,
                CompanyTypeLicense = element.CompanyTypeLicense,
                CompanyViePlatformIntegration = element.CompanyViePlatformIntegration,
                CompanyViePlatformIntegrationURI = element.CompanyViePlatformIntegrationURI

            };
            await _proxy.Update(auditLog, item);
        }
        public async Task Delete(AuditLog auditLog, Core.Domain.Company.Company<Guid> element)
        {
            // The caller's element goes to the proxy as it is, not as a trimmed copy.
            await _proxy.Delete(auditLog, element);
        }



        public async Task<Core.Domain.Company.Company<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// When gridOptions is null, the proxy receives null and applies its own paging.
        /// </summary>
        public async Task<GridResult<Core.Domain.Company.Company<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }


        /// <summary>
        /// This calls GetList with no grid options and returns the first item in Data, or null when
        /// Data is empty. Which company counts as first depends entirely on the order in which the
        /// proxy returns the rows.
        /// </summary>
        public async Task<Core.Domain.Company.Company<Guid>> GetFirst(AuditLog auditLog)
        {
            return (await GetList(auditLog)).Data.FirstOrDefault();
        }
        #region destructores
        protected virtual void Dispose(bool disposing)
        {
            // A repeated Dispose call finds the flag set and does nothing.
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
