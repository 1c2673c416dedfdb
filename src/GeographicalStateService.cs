/*
 * Forwards geographical-state add, update, delete, get and list calls to a remote proxy built and
 * configured once in the constructor. It also offers a parent-filtered list and a property that
 * loads every state synchronously. Add and Update send a new object with only name, Country and,
 * for Update, the ID. Delete and the reads pass their arguments through. Dispose clears the proxy,
 * so no call may follow it.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class GeographicalStateService : IGeographicalStateService, System.IDisposable
    {
        private GeographicalStateProxy _proxy;

        /// <summary>
        /// proxyConfig must not be null; its limits and timeouts are copied onto the proxy here and
        /// are not read again.
        /// </summary>
        public GeographicalStateService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new GeographicalStateProxy(true);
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

        public async Task<GridResult<GeographicalState<System.Guid>>> GetListParent(System.Guid identifer, GridOptions gridOptions = null)
        {
            // Forwards to the proxy's GetListByIdOptionTwo with the given identifier and options,
            // so the rows returned are whatever that proxy call selects.
            return await _proxy.GetListByIdOptionTwo(identifer, gridOptions);
        }

        /// <summary>
        /// Each read sends a fresh unfiltered GetList request and blocks until it completes.
        /// Running it through Task.Run keeps its awaits off the blocked caller's context, and
        /// errors arrive wrapped in AggregateException.
        /// </summary>
        public IEnumerable<GeographicalState<System.Guid>> GeographicalStateList => Task.Run(() => GetList()).Result.Data;

        public async Task<GeographicalState<System.Guid>> Add(AuditLog auditLog, GeographicalState<System.Guid> element)
        {
            // Copies name and Country only, so GeographicalStateID is left at its default and
            // other properties of element are not sent.
            var geographicalState = new GeographicalState<System.Guid> { GeographicalStateName = element.GeographicalStateName, Country = element.Country };
            return await _proxy.Add(auditLog, geographicalState);
        }

        public async Task Update(AuditLog auditLog, GeographicalState<System.Guid> element)
        {
            // The ID, name and Country are copied, so only these three fields reach the service on
            // update.
            var geographicalState = new GeographicalState<System.Guid>
            {
                GeographicalStateID = element.GeographicalStateID,
                GeographicalStateName = element.GeographicalStateName,
                Country = element.Country
            };
            await _proxy.Update(auditLog, geographicalState);
        }

        public async Task Delete(AuditLog auditLog, GeographicalState<System.Guid> element)
        {
            // Delete sends the caller's element unchanged, not a reduced copy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<GeographicalState<System.Guid>> Get(System.Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<GeographicalState<System.Guid>>> GetList(GridOptions gridOptions = null)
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
                // Clears the reference and sets the flag, so a second Dispose does nothing and
                // later calls throw NullReferenceException.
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
