/*
 * Exposes create, update, delete, get and list operations on variable definitions by awaiting the
 * corresponding VariableProxy methods. The constructor configures the single proxy with the
 * endpoint, credentials, message and reader limits and the timeouts taken from ProxyConfig. All
 * methods share that proxy until Dispose clears it. Add and Update each build a new Variable from
 * eight fields of the input, ID included, so extra properties of the caller's object are not sent.
 * Writes carry an AuditLog; reads do not.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class VariableService : IVariableService, IDisposable
    {
        VariableProxy _proxy;

        /// <summary>
        /// Sets the endpoint first, then the credentials, then the size quotas and timeouts; this
        /// class validates none of these values.
        /// </summary>
        public VariableService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new VariableProxy(true);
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

        #region Implement Interface IVariableService

        /// <summary>
        /// Synchronous view of GetList with no grid options: each access runs a remote call on the
        /// thread pool, waits for it, and yields only the Data of the GridResult.
        /// </summary>
        public IEnumerable<Variable<Guid>> VariableList { get { return Task.Run(() => GetList()).Result.Data; } }

        public async Task<Variable<Guid>> Add(AuditLog auditLog, Variable<Guid> element)
        {
            // VariableValues is assigned the same value the caller holds, so if it is a reference
            // type the outgoing object and element share it.
            var data = new Variable<Guid>
            {
                VariableID = element.VariableID,
                VariableName = element.VariableName,
                VariableDescription = element.VariableDescription,
                VariableFormat = element.VariableFormat,
                VariableIsRequired = element.VariableIsRequired,
                VariableToSupplier = element.VariableToSupplier,
                VariableType = element.VariableType,
                VariableValues = element.VariableValues
            };
            return await _proxy.Add(auditLog, data);
        }

        public async Task Update(AuditLog auditLog, Variable<Guid> element)
        {
            // This field list mirrors Add, so a property added to Variable must be copied in both
            // initializers or it will be dropped when saved.
            var data = new Variable<Guid>
            {
                VariableID = element.VariableID,
                VariableName = element.VariableName,
                VariableDescription = element.VariableDescription,
                VariableFormat = element.VariableFormat,
                VariableIsRequired = element.VariableIsRequired,
                VariableToSupplier = element.VariableToSupplier,
                VariableType = element.VariableType,
                VariableValues = element.VariableValues
            };
            await _proxy.Update(auditLog, data);
        }

        public async Task Delete(AuditLog auditLog, Variable<Guid> element)
        {
            // The whole element goes to the proxy, not a copy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<Variable<Guid>> Get(Guid identifer)
        {
            return await _proxy.Get(identifer);
        }

        public async Task<GridResult<Variable<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await _proxy.GetList(gridOptions);
        }
        #endregion

        #region Implement Interface IDisposable
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // From here on, every method and VariableList dereference a null _proxy and throw
                // NullReferenceException.
                _proxy = null;
                disposedValue = true;
            }
        }        
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
