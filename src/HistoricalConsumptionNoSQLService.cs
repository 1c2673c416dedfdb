/*
 * Passes historical-consumption queries and writes straight through to a remote proxy. These cover
 * three queries driven by a list of parameters, a single-record add and a bulk save keyed by an
 * integer. The constructor configures the one proxy from the endpoint and settings. Each method
 * returns the proxy's task without awaiting it, and Dispose clears the proxy reference.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class HistoricalConsumptionNoSQLService : IHistoricalConsumptionNoSQLService, System.IDisposable
    {
        private HistoricalConsumptionNoSQLProxy _proxy;

        /// <summary>
        /// proxyConfig must not be null. Each setting is assigned to the proxy once, here.
        /// </summary>
        public HistoricalConsumptionNoSQLService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new HistoricalConsumptionNoSQLProxy(true);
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

        /// <summary>
        /// Returns the proxy task directly instead of awaiting it. An exception thrown before a
        /// task exists, such as from a null _proxy after Dispose, therefore reaches the caller at
        /// the call itself. The parameters list is forwarded unchecked.
        /// </summary>
        public Task<KeyValuePair<string, IEnumerable<HistoricalConsumption<System.Guid>>>> GetAll(List<object> parameters)
        {
            return _proxy.GetAll(parameters);
        }

        public Task<IEnumerable<AverageInfo>> GetAverageData(List<object> parameters)
        {
            return _proxy.GetAverageData(parameters);
        }

        public Task<IEnumerable<AverageInfo>> GetChartFilterInfo(List<object> parameters)
        {
            return _proxy.GetChartFilterInfo(parameters);
        }

        /// <summary>
        /// As an explicit interface implementation, Add can be called only through an
        /// IHistoricalConsumptionNoSQLService reference. element is sent unchanged.
        /// </summary>
        Task IHistoricalConsumptionNoSQLService.Add(AuditLog auditLog, HistoricalConsumption<System.Guid> element)
        {
            return _proxy.Add(auditLog, element);
        }

        /// <summary>
        /// control is forwarded as is, and the ActionResult&lt;int&gt; comes back from the proxy
        /// with no checking here.
        /// </summary>
        public Task<ActionResult<int>> SaveMassive(int control)
        {
            return _proxy.SaveMassive(control);
        }
        #endregion

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the reference is cleared, and disposedValue prevents repeat work. Any
                // method called afterwards throws at the call.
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
