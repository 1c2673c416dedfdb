/*
 * Sends city create, read, update, delete and list requests, plus a list call keyed by one Guid,
 * to a CityProxy that the constructor sets up from ProxyConfig. Add and Update copy only the name
 * and geographical state (and, for updates, the id) into new objects before sending. CityList
 * waits synchronously on GetList. Proxy exceptions reach callers unchanged, and Dispose clears the
 * shared proxy field.
 */
using Galsavel.Sinapsis.Core.Audit;

using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;

using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;


using Galsavel.Sinapsis.Services.Proxies;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{

    public class CityService : ICityService
    {
        private CityProxy _proxy;
        #region Constructors
        public CityService(string endPoint, ProxyConfig proxyConfig)
        {
            // This single proxy is reused by every call. A null proxyConfig throws
            // NullReferenceException on the first assignment that reads it.
            _proxy = new CityProxy(true);
          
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

       

        #endregion
        #region Properties

        /// <summary>
        /// Although placed in the Properties region, this is an ordinary async method. It forwards
        /// the Guid and optional grid options, takes no audit log, and leaves the filtering to the
        /// proxy.
        /// </summary>
        public async Task<GridResult<City<Guid>>> GetListByIdOptionTwo(Guid identifer, GridOptions gridOptions = null)
        {

            return await _proxy.GetListByIdOptionTwo(identifer, gridOptions);
        }



        public IEnumerable<City<Guid>> CityList
        {

            get
            {
                // Every read blocks until the complete list returns, with grid options null, and
                // reissues the request each time. Failures surface as AggregateException because
                // .Result is used.
                return Task.Run(() => GetList()).Result.Data;
            }
        }


        #endregion
        #region Methods
        public async Task<City<Guid>> Add(AuditLog auditLog, City<Guid> element)
        {

            // CityID is not set, so the insert goes out with the default Guid and the service
            // supplies the key in the returned object.
            var elementInsert = new City<Guid>()
            {
                CityName = element.CityName,
                GeographicalState = element.GeographicalState
            };
            return await _proxy.Add(auditLog, elementInsert);
        }

        public async Task Update(AuditLog auditLog, City<Guid> element)
        {

            // The update holds only the id, name and geographical state, so other properties of
            // the caller's object are not transmitted.
            var elementUpdate = new City<Guid>()
            {
                CityID = element.CityID,
                CityName = element.CityName,
                GeographicalState = element.GeographicalState

            };
            await _proxy.Update(auditLog, elementUpdate);
        }

        public async Task Delete(AuditLog auditLog,City<Guid> element)
        {
            
            // Delete sends the caller's object unchanged.
            await _proxy.Delete(auditLog,element);
        }

        public async Task<City<Guid>> Get(Guid identifer)
        {

            return await _proxy.Get(identifer);
        }


        /// <summary>
        /// A null gridOptions goes to the proxy unchanged, and CityList relies on exactly that
        /// call.
        /// </summary>
        public async Task<GridResult<City<Guid>>> GetList(GridOptions gridOptions = null)
        {
            
            return await _proxy.GetList(gridOptions);
        }


        #endregion
        #region Dispose
        // Para detectar llamadas redundantes
        private bool disposedValue;
        /// <summary>
        /// The body runs only on the first call. After it, every method fails with
        /// NullReferenceException on the cleared proxy.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The proxy is only released for garbage collection, not closed.
                _proxy = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed, following the dispose pattern.
            GC.SuppressFinalize(this);
        }
        #endregion

    }




}
