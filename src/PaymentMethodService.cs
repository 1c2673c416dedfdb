/*
 * Connects the UI to payment-method records through a PaymentMethodProxy that is set up once from
 * an endpoint and a ProxyConfig. Add and Update copy PaymentMethodWeight along with the name, and
 * Update also copies the ID. Reads go through Get and GetList without an AuditLog, and
 * PaymentMethodList blocks on GetList to give a synchronous list. Dispose nulls the proxy and
 * marks the instance as disposed.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class PaymentMethodService : IPaymentMethodService, IDisposable
    {
        private PaymentMethodProxy _proxy;
        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Settings are copied one by one onto the proxy, so a ProxyConfig value that is not
        /// assigned here never reaches the proxy.
        /// </summary>
        public PaymentMethodService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new PaymentMethodProxy(true);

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
        /// Runs GetList with no grid options on the thread pool and waits on .Result, so errors
        /// arrive wrapped in AggregateException.
        /// </summary>
        public IEnumerable<PaymentMethod<Guid>> PaymentMethodList => Task.Run(async () => await GetList()).Result.Data;

        public async Task<PaymentMethod<Guid>> Add(AuditLog auditLog, PaymentMethod<Guid> element)
        {
            // The name and weight are sent and the ID is left at its default. For example, name
            // "Cash" with weight 2 reaches the proxy as just those two values.
            return await this._proxy.Add(auditLog, new PaymentMethod<Guid> { PaymentMethodName = element.PaymentMethodName, PaymentMethodWeight = element.PaymentMethodWeight});
        }
        public async Task Update(AuditLog auditLog, PaymentMethod<Guid> element)
        {
            // Adds PaymentMethodID to the same two fields, and other properties on element are not
            // sent.
            await this._proxy.Update(auditLog, new PaymentMethod<Guid> { PaymentMethodID = element.PaymentMethodID, PaymentMethodName = element.PaymentMethodName , PaymentMethodWeight = element.PaymentMethodWeight});
        }
        public async Task Delete(AuditLog auditLog, PaymentMethod<Guid> element)
        {
            await this._proxy.Delete(auditLog, element);
        }
        public async Task<PaymentMethod<Guid>> Get(Guid identifer)
        {
            return await this._proxy.Get(identifer);
        }
        public async Task<GridResult<PaymentMethod<Guid>>> GetList(GridOptions gridOptions = null)
        {
            return await this._proxy.GetList(gridOptions);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // After this line every method would dereference null, so the instance cannot be
                // reused.
                _proxy = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Because disposedValue is checked first, repeating this call has no further effect.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
