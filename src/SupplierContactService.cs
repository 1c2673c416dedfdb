/*
 * Wraps a SupplierContactProxy so UI code can create, change, remove, fetch and page supplier
 * contacts through asynchronous calls. The constructor builds the proxy and copies the endpoint,
 * credentials, size limits and timeouts from a ProxyConfig onto it, and each later method forwards
 * to that single proxy instance. Add, Update and Delete first rebuild a fresh SupplierContact from
 * the caller's object, so only the listed fields reach the proxy. SupplierContactList is a
 * blocking, unpaged view over GetList. Dispose drops the proxy reference, so it has to come after
 * the last call.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Generic SupplierService
    /// </summary>
    public class SupplierContactService : ISupplierContactService, IDisposable
    {
        /// <summary>
        /// This one proxy is shared by every call on the instance. It is set in the constructor and
        /// cleared by Dispose.
        /// </summary>
        private SupplierContactProxy _proxy;

        /// <summary>
        /// Return a list of Supplier
        /// </summary>
        public IEnumerable<SupplierContact<Guid>> SupplierContactList
        {
            get
            {
                // Runs GetList with no grid options on a thread-pool task and blocks on Result, so
                // the getter returns only after the remote call finishes. A failure reaches the
                // caller wrapped in an AggregateException, and only the Data rows of the grid
                // result are returned.
                return Task.Run(() =>
                {
                    return GetList(null);
                }).Result.Data;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupplierContactService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy configuration.</param>
        public SupplierContactService(string endPoint, ProxyConfig proxyConfig)
        {
            // The true argument is passed straight to the proxy constructor. proxyConfig must not
            // be null, because every following line reads from it.
            this._proxy = new SupplierContactProxy(true);

            // The endpoint is set first, then the user name and password, then the message size
            // limits and the open, close, send and receive timeouts, each copied field for field
            // without checks or defaults.
            this._proxy.EndPointService = endPoint;
            this._proxy.ServiceUser = proxyConfig.UserName;
            this._proxy.ServicePass = proxyConfig.Password;
            this._proxy.maxBufferPoolSize = proxyConfig.maxBufferPoolSize;
            this._proxy.maxBufferSize = proxyConfig.maxBufferSize;
            this._proxy.maxReceivedMessageSize = proxyConfig.maxReceivedMessageSize;
            this._proxy.maxDepth = proxyConfig.maxDepth;
            this._proxy.maxStringContentLength = proxyConfig.maxStringContentLength;
            this._proxy.maxArrayLength = proxyConfig.maxArrayLength;
            this._proxy.maxBytesPerRead = proxyConfig.maxBytesPerRead;
            this._proxy.maxNameTableCharCount = proxyConfig.maxNameTableCharCount;
            this._proxy.openTimeout = proxyConfig.openTimeout;
            this._proxy.closeTimeout = proxyConfig.closeTimeout;
            this._proxy.sendTimeout = proxyConfig.sendTimeout;
            this._proxy.receiveTimeout = proxyConfig.receiveTimeout;
        }
        public async Task<SupplierContact<Guid>> Add(AuditLog auditLog, SupplierContact<Guid> element)
        {
            // Builds a new SupplierContact from six of the caller's fields. SupplierContactID is
            // not set, so the copy carries its type's default id, and the object returned by the
            // proxy is handed back to the caller unchanged.
            SupplierContact<Guid> supplierContact = new SupplierContact<Guid>
            {
                SupplierID = element.SupplierID,
                SupplierContactDecripcion = element.SupplierContactDecripcion,
                ContactType = element.ContactType,
                SupplierContactAdress = element.SupplierContactAdress,
                SupplierContactNumber = element.SupplierContactNumber,
                SupplierContactPrincipal = element.SupplierContactPrincipal
            };
            return await _proxy.Add(auditLog, supplierContact);
        }
        public async Task Update(AuditLog auditLog, SupplierContact<Guid> element)
        {
            // Unlike Add, the copy includes SupplierContactID, so the existing id travels with the
            // changed values.
            SupplierContact<Guid> supplierContact = new SupplierContact<Guid>()
            {
                SupplierContactID = element.SupplierContactID,
                SupplierID = element.SupplierID,
                SupplierContactDecripcion = element.SupplierContactDecripcion,
                ContactType = element.ContactType,
                SupplierContactAdress = element.SupplierContactAdress,
                SupplierContactNumber = element.SupplierContactNumber,
                SupplierContactPrincipal = element.SupplierContactPrincipal

            };
            await _proxy.Update(auditLog, supplierContact);
        }
        public async Task Delete(AuditLog auditLog, SupplierContact<Guid> element)
        {
            // Delete sends the same full copy as Update, including SupplierContactID, rather than
            // the caller's own object.
            SupplierContact<Guid> supplierContact = new SupplierContact<Guid>()
            {
                SupplierContactID = element.SupplierContactID,
                SupplierID = element.SupplierID,
                SupplierContactDecripcion = element.SupplierContactDecripcion,
                ContactType = element.ContactType,
                SupplierContactAdress = element.SupplierContactAdress,
                SupplierContactNumber = element.SupplierContactNumber,
                SupplierContactPrincipal = element.SupplierContactPrincipal

            };
            await _proxy.Delete(auditLog, supplierContact);
        }
        /// <summary>
        /// The id goes straight to the proxy, and no local lookup or caching happens here.
        /// </summary>
        public async Task<SupplierContact<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);

        }
        public async Task<GridResult<SupplierContact<Guid>>> GetList(GridOptions gridOptions = null)
        {

            return await _proxy.GetList(gridOptions);
        }
        /// <summary>
        /// Forwards the id and the optional grid options unchanged; gridOptions is null when
        /// omitted.
        /// </summary>
        public async Task<GridResult<SupplierContact<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions = null)
        {

            return await _proxy.GetListPaginadoById(id, gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// disposedValue makes repeated calls harmless, because only the first one clears _proxy.
        /// The disposing flag is never consulted.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                this._proxy = null;
                disposedValue = true;
            }
        }

        /// <summary>
        /// This code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared in this class, so SuppressFinalize only matters for derived
            // classes that add one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
