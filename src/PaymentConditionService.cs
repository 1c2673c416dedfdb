/*
 * Forwards payment-condition operations from the UI to a PaymentConditionProxy. The constructor
 * creates that proxy and fills it with the endpoint, service credentials, reader quotas and the
 * four timeouts from ProxyConfig. Write operations take an AuditLog and pass it through, and reads
 * take none. Add and Update rebuild the entity from only its ID and name before sending, while
 * Delete sends the caller's object. PaymentConditionList wraps GetList for callers that need a
 * plain IEnumerable.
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
    public class PaymentConditionService : IPaymentConditionService, IDisposable
    {
        private PaymentConditionProxy _proxy;
        #region IDisposable Support
        private bool disposedValue = false;

        public PaymentConditionService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy is built before proxyConfig is read, so a null config throws
            // NullReferenceException partway through this constructor.
            _proxy = new PaymentConditionProxy(true);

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

        /// <summary>
        /// Blocks the caller until a fresh GetList with default options completes, then returns its
        /// Data. Nothing is cached, so two reads make two service calls.
        /// </summary>
        public IEnumerable<PaymentCondition<Guid>> PaymentConditionList => Task.Run(async () => await GetList()).Result.Data;

        public async Task<PaymentCondition<Guid>> Add(AuditLog auditLog, PaymentCondition<Guid> element)
        {
            // A new object carries only PaymentConditionName. For example, an element named "30
            // days" reaches the proxy as that name with a default ID.
            return await this._proxy.Add(auditLog, new PaymentCondition<Guid> { PaymentConditionName = element.PaymentConditionName });
        }
        public async Task Update(AuditLog auditLog, PaymentCondition<Guid> element)
        {
            // Both the ID and the name are copied, and any field outside these two is dropped.
            await this._proxy.Update(auditLog, new PaymentCondition<Guid> { PaymentConditionID = element.PaymentConditionID, PaymentConditionName = element.PaymentConditionName});
        }
        public async Task Delete(AuditLog auditLog, PaymentCondition<Guid> element)
        {
            await this._proxy.Delete(auditLog, element);
        }
        public async Task<PaymentCondition<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }
        public async Task<GridResult<PaymentCondition<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the reference is dropped, so any method called afterwards dereferences null
                // and throws.
                _proxy = null;

                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambiar este código. Coloque el código de limpieza en Dispose (bool disposing) anterior.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
