/*
 * Wraps a BiddingCategoryProxy so UI code can list, fetch, add, update and delete bidding-category
 * links on a remote service. Every call passes the caller's AuditLog through to the proxy. The
 * constructor builds the proxy once and copies the endpoint, credentials, message-size limits and
 * timeouts from a ProxyConfig. Every later call reuses that one proxy. Add and Update send a fresh
 * object holding only the ID, Bidding and Category of the argument, while Delete and Get forward
 * their input unchanged. Dispose drops the proxy reference, so calls must not be made after it.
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
    public class BiddingCategoryService : IBiddingCategoryService, IDisposable
    {
        /// <summary>
        /// The proxy shared by every method. It is assigned once in the constructor and set to null
        /// in Dispose.
        /// </summary>
        BiddingCategoryProxy _proxy;
        #region Constructor        

        /// <summary>
        /// proxyConfig is read without a check, so a null argument throws NullReferenceException on
        /// its first property access.
        /// </summary>
        public BiddingCategoryService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingCategoryProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;
            // The size limits and the timeouts below are copied as they are, with no defaults or
            // range checks applied here.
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
        /// Inside this class, a call GetList(auditLog) binds to this overload, because C# prefers a
        /// candidate that needs no default arguments. Outside callers can only reach the public
        /// overload.
        /// </summary>
        private async Task<GridResult<BiddingCategory<Guid>>> GetList(AuditLog auditLog)
        {
            return await _proxy.GetList(auditLog, null);
        }

        public async Task<BiddingCategory<Guid>> Add(AuditLog auditLog, BiddingCategory<Guid> element)
        {
            // A new object is built instead of forwarding element, so only BiddingCategoryID,
            // Bidding and Category reach the service. Any other property set on element is left at
            // its default.
            var objDato = new BiddingCategory<Guid>
            {
                BiddingCategoryID = element.BiddingCategoryID,

                Bidding = element.Bidding,
                Category = element.Category,
            };
            // The result is whatever the proxy returns for the added record, not the object built
            // above.
            return await _proxy.Add(auditLog, objDato);
        }

        public async Task Update(AuditLog auditLog, BiddingCategory<Guid> element)
        {
            // This is the same three-field copy as in Add, including the ID that the update
            // targets.
            var objDato = new BiddingCategory<Guid>
            {
                BiddingCategoryID = element.BiddingCategoryID,

                Bidding = element.Bidding,
                Category = element.Category,

            };
            await _proxy.Update(auditLog, objDato);
        }

        public async Task Delete(AuditLog auditLog, BiddingCategory<Guid> element)
        {
            // Unlike Add and Update, the caller's object goes to the proxy as given, with all of
            // its properties.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddingCategory<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }


        #region Base Transaccional


        /// <summary>
        /// When gridOptions is omitted, null reaches the proxy unchanged, and the proxy decides
        /// what null means.
        /// </summary>
        public async Task<GridResult<BiddingCategory<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }
        public async Task<GridResult<BiddingCategory<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        public async Task<GridResult<BiddingCategory<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions = null)
        {
            return await _proxy.GetListPaginadoById(auditLog, id, gridOptions);
        }
        #endregion

        #region IDispose
        /// <summary>
        /// This flag makes the body of Dispose(bool) run at most once, so a second Dispose does
        /// nothing.
        /// </summary>
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {

                // Only the reference is dropped. Nothing is called on the proxy, and the disposing
                // argument does not change what happens.
                _proxy = null;

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // This class declares no finalizer, so this call only has an effect for a derived type
            // that adds one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }



}
