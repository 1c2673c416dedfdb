/*
 * Wraps a remote proxy for feature-configuration records and exposes add, update, delete, get,
 * list and first-record calls that mostly forward to it. One proxy is created in the constructor,
 * taking its endpoint, credentials, size limits and timeouts from the supplied settings, and all
 * methods share it. Add and Update copy six fields of the caller's record into a new object before
 * sending it. The other calls pass their arguments straight through. After Dispose the proxy
 * reference is null, and no call may follow.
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
    public class FeatureConfigurationService : IFeatureConfigurationService, System.IDisposable
    {
        private FeatureConfigurationProxy _proxy;

        public FeatureConfigurationService(string endPoint, ProxyConfig proxyConfig)
        {
            // proxyConfig must not be null. Every setting is assigned here once and is not read
            // again afterwards.
            _proxy = new FeatureConfigurationProxy(true);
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

        public async Task<FeatureConfiguration<System.Guid>> Add(AuditLog auditLog, FeatureConfiguration<System.Guid> element)
        {
            // Only ID, description, name, value, Identifier and IsActive are copied. Any other
            // property of element is not sent, so a new field on the type must be added here to
            // reach the service.
            var featureConfiguration = new FeatureConfiguration<System.Guid>
            {
                FeatureConfigurationID = element.FeatureConfigurationID,
                FeatureConfigurationDescription = element.FeatureConfigurationDescription,
                FeatureConfigurationName = element.FeatureConfigurationName,
                FeatureConfigurationValue = element.FeatureConfigurationValue,
                Identifier = element.Identifier,
                IsActive = element.IsActive
            };
            return await _proxy.Add(auditLog, featureConfiguration);
        }

        public async Task Update(AuditLog auditLog, FeatureConfiguration<System.Guid> element)
        {
            // This mirrors the field list in Add. A field added to one copy and not the other is
            // sent by only that call.
            var featureConfiguration = new FeatureConfiguration<System.Guid>
            {
                FeatureConfigurationID = element.FeatureConfigurationID,
                FeatureConfigurationDescription = element.FeatureConfigurationDescription,
                FeatureConfigurationName = element.FeatureConfigurationName,
                FeatureConfigurationValue = element.FeatureConfigurationValue,
                Identifier = element.Identifier,
                IsActive = element.IsActive
            };
            await _proxy.Update(auditLog, featureConfiguration);
        }
        public async Task Delete(AuditLog auditLog, FeatureConfiguration<System.Guid> element)
        {
            // Delete sends the caller's object itself, not a trimmed copy.
            await _proxy.Delete(auditLog, element);
        }
        public async Task<FeatureConfiguration<System.Guid>> Get(AuditLog auditLog, System.Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }
        public async Task<GridResult<FeatureConfiguration<System.Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        public async Task<FeatureConfiguration<System.Guid>> GetFirst(AuditLog auditLog)
        {
            // Passing null grid options leaves paging and ordering to the proxy's defaults.
            var featureConfigurations = await GetList(auditLog, null);
            // Returns the default value when no rows come back. If Data is null, FirstOrDefault
            // throws ArgumentNullException.
            return featureConfigurations.Data.FirstOrDefault();
        }
        #endregion

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the reference is cleared, and disposedValue makes repeat calls no-ops.
                // Later calls hit a null _proxy and throw.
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
