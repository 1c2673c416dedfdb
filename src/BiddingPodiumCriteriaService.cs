/*
 * Wraps a BiddingPodiumCriteriaProxy so UI code can list, fetch, add, update and delete the podium
 * criteria attached to a bidding. An AuditLog travels with every call. The constructor configures
 * a single proxy from an endpoint and a ProxyConfig, and all members then share it. Add and Update
 * send a new object carrying the ID, Bidding, PodiumCriteria, the weight and the two unequal
 * values. The other members forward their arguments as they are. After Dispose the proxy field is
 * null, so members must not be called.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddingPodiumCriteriaService : IBiddingPodiumCriteriaService, IDisposable
    {
        /// <summary>
        /// The one proxy every member uses. It is assigned in the constructor and cleared in
        /// Dispose.
        /// </summary>
        BiddingPodiumCriteriaProxy _proxy;
        #region Constructor        

        /// <summary>
        /// All settings are copied unchanged from proxyConfig, which must not be null.
        /// </summary>
        public BiddingPodiumCriteriaService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingPodiumCriteriaProxy(true);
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

        /// <summary>
        /// A null gridOptions is passed through as null, and how the proxy handles it is outside
        /// this class.
        /// </summary>
        public async Task<GridResult<BiddingPodiumCriteria<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        public async Task<BiddingPodiumCriteria<Guid>> Add(AuditLog auditLog, BiddingPodiumCriteria<Guid> element)
        {
            // Only these six properties of element are forwarded. Anything else on element stays
            // at its default in the object sent.
            var objDato = new BiddingPodiumCriteria<Guid>
            {
                BiddingPodiumCriteriaID = element.BiddingPodiumCriteriaID,

                Bidding = element.Bidding,
                PodiumCriteria = element.PodiumCriteria,
                BiddingPodiumCriteriaWeight=element.BiddingPodiumCriteriaWeight,
                BiddingPodiumCriteriaFirstUnequal=element.BiddingPodiumCriteriaFirstUnequal,
                BiddingPodiumCriteriaSecondUnequal=element.BiddingPodiumCriteriaSecondUnequal,

            };
            // The caller gets the proxy's returned record, not objDato.
            return await _proxy.Add(auditLog, objDato);
        }

        public async Task Update(AuditLog auditLog, BiddingPodiumCriteria<Guid> element)
        {
            // This is the same six-field copy as in Add. The ID picks which record the service
            // changes.
            var objDato = new BiddingPodiumCriteria<Guid>
            {
                BiddingPodiumCriteriaID = element.BiddingPodiumCriteriaID,

                Bidding = element.Bidding,
                PodiumCriteria = element.PodiumCriteria,
                BiddingPodiumCriteriaWeight = element.BiddingPodiumCriteriaWeight,
                BiddingPodiumCriteriaFirstUnequal = element.BiddingPodiumCriteriaFirstUnequal,
                BiddingPodiumCriteriaSecondUnequal = element.BiddingPodiumCriteriaSecondUnequal,



            };
            await _proxy.Update(auditLog, objDato);
        }

        public async Task Delete(AuditLog auditLog, BiddingPodiumCriteria<Guid> element)
        {
            // The caller's object is forwarded with all of its properties.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddingPodiumCriteria<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// This member is not async, so the proxy's task is returned directly. A null _proxy throws
        /// here at once, instead of inside the returned task as it would in the async members.
        /// </summary>
        public Task<GridResult<BiddingPodiumCriteria<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        #region IDispose
        /// <summary>
        /// This flag keeps the body of Dispose(bool) from running twice.
        /// </summary>
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {

                // Only the reference is released, whatever disposing holds.
                _proxy = null;

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // No finalizer is declared, so this only matters for derived types that add one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }



}
