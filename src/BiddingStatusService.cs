/*
 * Wraps a remote bidding-status proxy behind IBiddingStatusService for the UI layer. The
 * constructor builds one proxy and copies the endpoint, credentials, buffer limits and timeouts
 * onto it. Every public operation then forwards its AuditLog and data to that one shared instance
 * and returns or awaits the proxy's task. Add and Update send a new object that carries only
 * selected fields, not the caller's element. Dispose drops the proxy, so no operation may be
 * called afterwards.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddingStatusService
        : IBiddingStatusService
    {
        #region Private Consts

        #region Private Fields

        /// <summary>
        /// The single proxy used by every operation; assigned in the constructor and set to null by
        /// Dispose.
        /// </summary>
        private BiddingStatusProxy _proxy;

        #endregion Private Fields

        #endregion Private Consts

        #region Public Constructors

        public BiddingStatusService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingStatusProxy(true);
            _proxy.EndPointService = endPoint;
            _proxy.ServiceUser = proxyConfig.UserName;
            _proxy.ServicePass = proxyConfig.Password;

            // Size limits and timeouts are copied one by one from ProxyConfig, so a setting not
            // listed here is never passed to the proxy.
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

        #endregion Public Constructors

        #region Public Properties

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Fetches the full list by passing null grid options, the same call the public overload
        /// makes when gridOptions is omitted.
        /// </summary>
        async private Task<GridResult<BiddingStatus<Guid>>> GetList(AuditLog auditlog)
        {
            return await _proxy.GetList(auditlog, null);
        }

        #endregion Private Methods

        #region Publics Methods

        public async Task<BiddingStatus<Guid>> Add(AuditLog auditLog, BiddingStatus<Guid> element)
        {
            // Only the name and default flag are copied, so BiddingStatusID and any other field of
            // the caller's element keep their default values in what is sent; the result is the
            // object the proxy returns, not element.
            BiddingStatus<Guid> biddingStatus = new BiddingStatus<Guid>()
            {
                BiddingStatusName = element.BiddingStatusName,
                BiddingStatusDefault=element.BiddingStatusDefault
            };

            return (await _proxy.Add(auditLog, biddingStatus));
        }

        public async Task Update(AuditLog auditLog, BiddingStatus<Guid> element)
        {
            // Same copy as Add plus BiddingStatusID, which tells the update which record to
            // change; no other field of element is sent.
            BiddingStatus<Guid> biddingStatus = new BiddingStatus<Guid>()
            {
                BiddingStatusID = element.BiddingStatusID,
                BiddingStatusName = element.BiddingStatusName,
                BiddingStatusDefault = element.BiddingStatusDefault
            };

            await _proxy.Update(auditLog, biddingStatus);
        }

        public async Task Delete(AuditLog auditLog, BiddingStatus<Guid> element)
        {
            // Unlike Add and Update, the caller's element is passed through without copying.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddingStatus<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<BiddingStatus<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        #endregion Publics Methods

        #region IDisposable Support

        private bool disposedValue = false; // Para detectar llamadas redundantes

        /// <summary>
        /// The body runs only once, because the flag turns later calls into no-ops, and the
        /// disposing argument is not consulted. Once _proxy is cleared, any service method called
        /// afterwards throws NullReferenceException when it dereferences the field.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose (bool que se elimina).
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance once it has been
            // disposed.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
