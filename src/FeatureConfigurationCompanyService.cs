/*
 * Forwards create, read, update, delete and list calls for company feature-configuration records
 * to a remote service proxy, shaping only what gets sent. The constructor builds one proxy and
 * copies the endpoint, credentials, message-size limits and timeouts onto it, and every later
 * method reuses that proxy. Add and Update send a fresh copy of the caller's record whose Company
 * carries only its CompanyID. Delete, Get and the list calls pass their arguments through as
 * given. Dispose clears the proxy reference, so no method may be called afterwards.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using Galsavel.Sinapsis.Core.Domain.Feature;
using System.Threading.Tasks;
using System.Linq;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.UI.Services
{
    public class FeatureConfigurationCompanyService: IFeatureConfigurationCompanyService, System.IDisposable
    {
        private FeatureConfigurationCompanyProxy _proxy;

        /// <summary>
        /// proxyConfig must not be null. Its values are assigned once here, so reassigning a
        /// proxyConfig property later does not change this proxy.
        /// </summary>
        public FeatureConfigurationCompanyService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new FeatureConfigurationCompanyProxy(true);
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

        #region Generic Methods

        public async Task<FeatureConfigurationCompany<System.Guid>> Add(AuditLog auditLog, FeatureConfigurationCompany<System.Guid> element)
        {
            // A new record is built rather than sending element itself, so only the fields listed
            // here reach the service, and Company starts as an empty company.
            var featureConfigurationCompany = new FeatureConfigurationCompany<System.Guid>
            {
                FeatureConfigurationCompanyID = element.FeatureConfigurationCompanyID,
                FeatureConfiguration = element.FeatureConfiguration,
                Company = new Galsavel.Sinapsis.Core.Domain.Company.Company<System.Guid>(),
                Identifier = element.Identifier,
                IsActive = element.IsActive
            };

            // Only CompanyID is copied into that company, so any other company data on element is
            // dropped. A null element.Company throws NullReferenceException here.
            featureConfigurationCompany.Company.CompanyID = element.Company.CompanyID;

            return await _proxy.Add(auditLog, featureConfigurationCompany);
        }

        public async Task Update(AuditLog auditLog, FeatureConfigurationCompany<System.Guid> element)
        {
            var featureConfigurationCompany = new FeatureConfigurationCompany<System.Guid>
            {
                FeatureConfigurationCompanyID = element.FeatureConfigurationCompanyID,
                FeatureConfiguration = element.FeatureConfiguration,
                Company = new Galsavel.Sinapsis.Core.Domain.Company.Company<System.Guid>(),
                Identifier = element.Identifier,
                IsActive = element.IsActive
            };

            // This is the same shaping as in Add: the update carries the company by CompanyID
            // alone, and a null element.Company throws here.
            featureConfigurationCompany.Company.CompanyID = element.Company.CompanyID;
            await _proxy.Update(auditLog, featureConfigurationCompany);
        }

        public async Task Delete(AuditLog auditLog, FeatureConfigurationCompany<System.Guid> element)
        {
            // Unlike Add and Update, Delete sends the caller's record to the proxy unchanged,
            // company data included.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<FeatureConfigurationCompany<System.Guid>> Get(AuditLog auditLog, System.Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<FeatureConfigurationCompany<System.Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        public async Task<FeatureConfigurationCompany<System.Guid>> GetFirst(AuditLog auditLog)
        {
            // The list is requested with no grid options, so the proxy's handling of null options
            // decides which row comes first.
            var featureConfigurationCompanies = await GetList(auditLog, null);
            // Returns the default value when Data is empty; a null Data makes FirstOrDefault throw
            // ArgumentNullException.
            return featureConfigurationCompanies.Data.FirstOrDefault();
        }

        public async Task<GridResult<FeatureConfigurationCompany<System.Guid>>> GetListByOtherValues(AuditLog auditLog, System.Guid identifer, System.Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // The identifiers are forwarded in the order identifer, identifer3, identifer2, which
            // differs from the parameter order; keep that mapping when changing either signature.
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }
        #endregion

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Drops the proxy reference and sets the flag, so a second Dispose does nothing
                // and any later service call throws NullReferenceException.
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
