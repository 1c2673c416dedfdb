/*
 * Wraps a BiddingCustomerProxy for listing, fetching, adding, updating and deleting
 * bidding-customer links. Every call passes the caller's AuditLog through to the proxy. The
 * constructor configures one proxy from an endpoint and a ProxyConfig, and all members share it.
 * Most members are async pass-throughs. Add and Update instead send a new object with only the ID,
 * Bidding and Customer fields. CustomerByBidding is the only synchronous member: it runs
 * GetListByIdOptionTwo on the thread pool, blocks for the result and collects each row's Customer
 * into a list. Dispose drops the proxy reference, so no call should follow it.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddingCustomerService : IBiddingCustomerService, IDisposable
    {
        /// <summary>
        /// The proxy used by every member. It is set in the constructor and cleared in Dispose.
        /// </summary>
        BiddingCustomerProxy _proxy;
        #region Constructor
        
        /// <summary>
        /// Every ProxyConfig value is copied one to one. A null proxyConfig throws at the first
        /// property read.
        /// </summary>
        public BiddingCustomerService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingCustomerProxy(true);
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
        /// A call GetList(auditLog) inside this class resolves here, because C# prefers the
        /// overload that needs no default arguments. External callers reach the public overload
        /// instead.
        /// </summary>
        private async Task<GridResult<BiddingCustomer<Guid>>> GetList(AuditLog auditLog)
        {
            return await _proxy.GetList(auditLog, null);
        }

        /// <summary>
        /// Returns a materialised List, not a lazy sequence, so the remote call has finished before
        /// the method returns.
        /// </summary>
        public IEnumerable<Core.Domain.Customer.Customer<Guid>> CustomerByBidding(AuditLog auditLog, Guid bidding)
        {
            // Task.Run starts the async lookup on a pool thread, and .Result blocks the caller
            // until it completes. A failure in the lookup surfaces here as an AggregateException.
            var lst = Task.Run(() => 
            {
                // bidding becomes the identifer of the second id-based listing. No gridOptions are
                // given, so null goes to the proxy.
                return GetListByIdOptionTwo(auditLog, bidding);
            }).Result;


            // Items keep the order of lst.Data, and duplicates and null Customer values are kept.
            // For example, three rows where two share one customer give a list of three entries.
            List<Core.Domain.Customer.Customer<Guid>> customers = new List<Core.Domain.Customer.Customer<Guid>>();
            // There is no null check on lst.Data, so a result whose Data is null makes the foreach
            // throw.
            foreach (var item in lst.Data)
            {
                customers.Add(item.Customer);
            }

            return customers;

        }
        public async Task<BiddingCustomer<Guid>> Add(AuditLog auditLog, BiddingCustomer<Guid> element)
        {
            // The ID is copied together with Bidding and Customer. Other properties of element are
            // not sent.
            var objDato = new BiddingCustomer<Guid>
            {
                BiddingCustomerID= element.BiddingCustomerID,
                Bidding=element.Bidding,
                Customer=element.Customer,
            };
            return await _proxy.Add(auditLog, objDato);
        }

        public async Task Update(AuditLog auditLog, BiddingCustomer<Guid> element)
        {
            var objDato = new BiddingCustomer<Guid>
            {
                BiddingCustomerID= element.BiddingCustomerID,
                Bidding = element.Bidding,
                Customer = element.Customer,

            };
            await _proxy.Update(auditLog, objDato);
        }

        /// <summary>
        /// The caller's object goes to the proxy unchanged, unlike in Add and Update.
        /// </summary>
        public async Task Delete(AuditLog auditLog, BiddingCustomer<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddingCustomer<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }


        #region Base Transaccional


        public async Task<GridResult<BiddingCustomer<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        /// <summary>
        /// The first id-based listing. Which field the identifier matches is decided by the proxy.
        /// </summary>
        public async Task<GridResult<BiddingCustomer<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionOne(auditLog, identifer, gridOptions);
        }
        public async Task<GridResult<BiddingCustomer<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }
        /// <summary>
        /// The arguments reach the proxy in parameter order, so the string identifer2 sits after
        /// the second Guid, identifer3.
        /// </summary>
        public async Task<GridResult<BiddingCustomer<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }
        #endregion

        #region IDispose
        /// <summary>
        /// This flag makes the body of Dispose(bool) run only once.
        /// </summary>
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {

                // Clearing the field is the whole cleanup. The proxy itself receives no call.
                _proxy = null;

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // No finalizer exists here, so this call matters only for subclasses that declare one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
