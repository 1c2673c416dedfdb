/*
 * Lets UI code manage the variable values attached to supplier products by relaying each request
 * to a single SupplierProductVariableProxy. Construction sets the proxy's endpoint, credentials,
 * message limits and timeouts from a ProxyConfig. Add and Update send a four-field copy of the
 * caller's object that keeps the id, the linked SupplierProduct, the Variable and its
 * VariableValue, whereas Delete and Get forward their arguments directly. The list property blocks
 * on GetList, and Dispose nulls the proxy, which ends the instance's usable life.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// SupplierProductVariableService
    /// </summary>
    public class SupplierProductVariableService : ISupplierProductVariableService, IDisposable
    {
        /// <summary>
        /// The proxy is shared by all calls on the instance and assigned once in the constructor.
        /// </summary>
        private SupplierProductVariableProxy _proxy;

        /// <summary>
        /// Return a list of SupplierProductVariable
        /// </summary>
        public IEnumerable<SupplierProductVariable<Guid>> SupplierProductVariableList
        {
            get
            {
                // Wraps GetList(null) in Task.Run and waits on Result, which turns the async call
                // into a blocking getter. Only the Data collection is returned, and a failure
                // arrives as an AggregateException.
                return Task.Run(() =>
                {
                    return GetList(null);
                }).Result.Data;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SupplierProductVariableService"/> class.
        /// </summary>
        /// <param name="endPoint">The end point.</param>
        /// <param name="proxyConfig">The proxy configuration.</param>
        public SupplierProductVariableService(string endPoint, ProxyConfig proxyConfig)
        {
            // A null proxyConfig makes the constructor throw on the first read of it, right after
            // the proxy has been created.
            this._proxy = new SupplierProductVariableProxy(true);

            // Each setting is copied one to one, and no value is checked or defaulted here.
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
        /// Add SupplierProductVariable
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        public async Task<SupplierProductVariable<Guid>> Add(AuditLog auditLog, SupplierProductVariable<Guid> element)
        {
            // Only these four properties are carried over, so any other property on element is not
            // sent to the proxy.
            SupplierProductVariable<Guid> supplierProductVariable = new SupplierProductVariable<Guid>()
            {
                SupplierProductVariableID = element.SupplierProductVariableID,
                SupplierProduct = element.SupplierProduct,
                VariableValue = element.VariableValue,
                Variable = element.Variable
            };
            // The caller gets the proxy's result rather than the local copy.
            return await _proxy.Add(auditLog, supplierProductVariable);
        }

        /// <summary>
        /// Update SupplierProductVariable
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        public async Task Update(AuditLog auditLog, SupplierProductVariable<Guid> element)
        {
            // Update builds the same four-field copy, including SupplierProductVariableID, so the
            // id reaches the proxy together with the changed values.
            SupplierProductVariable<Guid> supplierProductVariable = new SupplierProductVariable<Guid>()
            {
                SupplierProductVariableID = element.SupplierProductVariableID,
                SupplierProduct = element.SupplierProduct,
                VariableValue = element.VariableValue,
                Variable = element.Variable
            };
            await _proxy.Update(auditLog, supplierProductVariable);
        }

        /// <summary>
        /// Delete SupplierProductVariable
        /// </summary>
        /// <param name="auditLog">The audit log.</param>
        /// <param name="element">The element.</param>
        public async Task Delete(AuditLog auditLog, SupplierProductVariable<Guid> element)
        {
            // No copy is made for Delete. The caller's element is passed through with all its
            // fields.
            await _proxy.Delete(auditLog, element);
        }

        /// <summary>
        /// Get SupplierProductVariable
        /// </summary>
        /// <param name="identifer">The identifer.</param>
        /// <returns>
        /// SupplierProductVariable
        /// </returns>
        public async Task<SupplierProductVariable<Guid>> Get(Guid identifer)
        {
            // The identifier is passed through unchanged, and nothing is cached on this side.
            return await _proxy.Get(identifer);

        }

        /// <summary>
        /// Get list of SupplierProductVariables
        /// </summary>
        /// <param name="gridOptions">The grid options.</param>
        /// <returns>
        /// Grid's model
        /// </returns>
        public async Task<GridResult<SupplierProductVariable<Guid>>> GetList(GridOptions gridOptions = null)
        {

            // Null grid options are forwarded as they are, which is how the list property calls
            // this method.
            return await _proxy.GetList(gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// To detect redundant calls
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// The disposedValue guard makes repeated Dispose calls do nothing after the first. The
        /// disposing argument is not read.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Dropping the reference is the only cleanup. Any method used afterwards reaches a
                // null _proxy.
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
            // This class has no finalizer, so the suppression only matters if a subclass adds one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
