/*
 * Manages the links between suppliers and their user accounts through one SupplierUsersProxy,
 * configured from a ProxyConfig at construction. Add and Update send a copy of the caller's object
 * limited to the id, SupplierParent, SupplierUser and IsActive, while Delete and Get pass their
 * arguments through. SupplierPrincipalID builds on Get to resolve an id to its parent supplier's
 * id, and it blocks the caller while it waits. The list property also blocks on GetList, and
 * Dispose releases the proxy reference.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// SupplierUsersService
    /// </summary>
    public class SupplierUsersService : ISupplierUsersService, IDisposable
    {
        /// <summary>
        /// The proxy is shared by every method. It is set once in the constructor and nulled by
        /// Dispose.
        /// </summary>
        private SupplierUsersProxy _proxy;

        /// <summary>
        /// Return a list of SupplierUsers
        /// </summary>
        public IEnumerable<SupplierUsers<Guid>> SupplierUsersList
        {
            get
            {
                // Runs GetList(null) on a thread-pool task and blocks on Result, returning just
                // the Data rows.
                return Task.Run(() =>
                {
                    return GetList(null);
                }).Result.Data;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupplierUsersService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy configuration.</param>
        public SupplierUsersService(string endPoint, ProxyConfig proxyConfig)
        {
            // proxyConfig must not be null. The boolean is handed to the proxy constructor
            // unchanged.
            this._proxy = new SupplierUsersProxy(true);

            // The connection and credential settings come first, then the size limits and
            // timeouts, each copied directly from the config.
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

        /// <summary>
        /// Get list of SupplierUserss
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        /// <returns>
        /// Grid's model
        /// </returns>
        public async Task<GridResult<SupplierUsers<Guid>>> GetList(GridOptions gridOptions = null)
        {

            // Null options are forwarded unchanged, which is how the list property calls this
            // method.
            return await _proxy.GetList(gridOptions);
        }
        public async Task<SupplierUsers<Guid>> Add(AuditLog auditLog, SupplierUsers<Guid> element)
        {
            // Only these four properties reach the proxy, and anything else on element is left
            // behind. The caller gets the object that the proxy returns.
            SupplierUsers<Guid> supplierUsers = new SupplierUsers<Guid>()
            {
                SupplierUsersID = element.SupplierUsersID,
                SupplierParent = element.SupplierParent,
                SupplierUser = element.SupplierUser,
                IsActive = element.IsActive
            };
            return await _proxy.Add(auditLog, supplierUsers);
        }
        public async Task Update(AuditLog auditLog, SupplierUsers<Guid> element)
        {
            // Update uses the same four-field copy, so SupplierUsersID travels with the changed
            // values.
            SupplierUsers<Guid> supplierUsers = new SupplierUsers<Guid>()
            {
                SupplierUsersID = element.SupplierUsersID,
                SupplierParent = element.SupplierParent,
                SupplierUser = element.SupplierUser,
                IsActive = element.IsActive
            };
            await _proxy.Update(auditLog, supplierUsers);
        }
        public async Task Delete(AuditLog auditLog, SupplierUsers<Guid> element)
        {
            // Delete sends the caller's element itself, with no field copy.
            await _proxy.Delete(auditLog, element);
        }
        public async Task<SupplierUsers<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);

        }
        /// <summary>
        /// Returns the SupplierID of the record's SupplierParent when it has one, and otherwise the
        /// id that was passed in. For example, a record whose parent has SupplierID P yields P,
        /// while a record with no parent yields the input Id.
        /// </summary>
        public Guid SupplierPrincipalID(Guid Id)
        {
            // Blocks on the async Get through Task.Run and Result, so this synchronous method
            // waits for the remote lookup. Failures surface as an AggregateException.
            SupplierUsers<Guid> find = Task.Run(() =>
            {
                return Get(Id);
            }).Result;
            if (find.SupplierParent != null)
            {
                return find.SupplierParent.SupplierID;
            }
            else
            {
                // When there is no parent, the input id is returned as the principal id itself.
                return Id;
            }
        }




        #region IDisposable Support

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// disposedValue ensures _proxy is cleared only once. Repeated calls do nothing, and
        /// disposing is unused.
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
        /// Code added to correctly implement the disposable pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The class has no finalizer, so the suppression only affects subclasses that declare
            // one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
