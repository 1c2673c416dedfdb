/*
 * Connects the UI to a remote bidding work-data proxy, which the constructor creates once from an
 * endpoint and ProxyConfig and which every member shares. Add and Update send a four-field copy of
 * the caller's element. Delete, Get, the filtered list query and the three individual-product
 * calls forward their arguments unchanged. BiddingWorkDataList is the only synchronous member: it
 * blocks on the proxy's list call and returns just its Data. Dispose sets the proxy to null, so
 * the service cannot be reused.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.UI.Services.Configuration;
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.UI.Services.Contracts;
using Galsavel.Sinapsis.Services.Proxy;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddingWorkDataService
        : IBiddingWorkDataService
    {
        #region Private Consts

        #region Private Fields

        /// <summary>
        /// Starts as null, is replaced in the constructor, and is set back to null by Dispose.
        /// </summary>
        private BiddingWorkDataProxy _proxy = null;

        #endregion Private Fields

        #endregion Private Consts

        #region Public Constructors

        public BiddingWorkDataService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingWorkDataProxy(true);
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

        #endregion Public Constructors

        #region Publics Methods

        public System.Collections.Generic.IEnumerable<BiddingWorkData<Guid>> BiddingWorkDataList
        {
            // Task.Run starts the proxy call on a thread-pool thread, and Result blocks the caller
            // until that call finishes. A failure arrives as an AggregateException, not as the
            // proxy's own exception. The single null argument goes to the proxy's GetList, and
            // each read of the property makes a new remote call.
            get { return Task.Run(() => _proxy.GetList(null)).Result.Data; }
        }

        public async Task<BiddingWorkData<Guid>> Add(AuditLog auditLog, BiddingWorkData<Guid> element)
        {
            // Copies the ID, user ID, entity and value, so the caller's BiddingWorkDataID is sent
            // with the new record and every other field is dropped.
            var obj = new BiddingWorkData<Guid>
            {
                BiddingWorkDataID = element.BiddingWorkDataID,
                BiddingWorkDataUserID = element.BiddingWorkDataUserID,
                BiddingWorkDataEntity = element.BiddingWorkDataEntity,
                BiddingWorkDataValue = element.BiddingWorkDataValue
            };

            return (await _proxy.Add(auditLog, obj));
        }

        public async Task Update(AuditLog auditLog, BiddingWorkData<Guid> element)
        {
            // Same four-field copy as Add, with BiddingWorkDataID naming the record to update.
            var obj = new BiddingWorkData<Guid>
            {
                BiddingWorkDataID = element.BiddingWorkDataID,
                BiddingWorkDataUserID = element.BiddingWorkDataUserID,
                BiddingWorkDataEntity = element.BiddingWorkDataEntity,
                BiddingWorkDataValue = element.BiddingWorkDataValue
            };

            await _proxy.Update(auditLog, obj);
        }

        public async Task Delete(AuditLog auditLog, BiddingWorkData<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddingWorkData<Guid>> Get(AuditLog auditlog, Guid identifer)
        {
            return await _proxy.Get(auditlog, identifer);
        }

        #endregion Publics Methods

        #region IDisposable Support

        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            // The body runs only once, and disposing is ignored. Once _proxy is cleared, later
            // calls fail, including reads of BiddingWorkDataList.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }

        /// <summary>
        /// Takes a BiddingProduct instead of work data and forwards it unchanged; the Delete and
        /// Update variants below work the same way.
        /// </summary>
        public async Task InsertBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element)
        {
            await _proxy.InsertBiddingWorkDataIndividualProduct(auditLog, element);
        }        

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose (bool que se elimina).
            Dispose(true);
            GC.SuppressFinalize(this);
        }        

        #endregion IDisposable Support

        public async Task<GridResult<BiddingWorkData<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // Identifiers are forwarded in the order of the signature: identifer, identifer3, then
            // the string identifer2.
            return await _proxy.GetListByOtherValues(auditlog, identifer, identifer3, identifer2, gridOptions);
        }

        public async Task DeleteBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element)
        {
            await _proxy.DeleteBiddingWorkDataIndividualProduct(auditLog, element);
        }

        public async Task UpdateBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element)
        {
            await _proxy.UpdateBiddingWorkDataIndividualProduct(auditLog, element);
        }
    }
}
