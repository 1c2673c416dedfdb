/*
 * Manages purchase plan headers by forwarding each call, together with its AuditLog, to one
 * PurchasePlanningProxy that is set up from ProxyConfig in the constructor. Add sends the header
 * fields and the list of product rows, while Update sends only the header fields. Delete, Get and
 * GetList pass their arguments through. Dispose clears the proxy, after which calls throw
 * NullReferenceException.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services
{
    public class PurchasePlanningService : IPurchasePlanningService, IDisposable
    {
        /// <summary>
        /// The single proxy this service uses; it is null once Dispose has run.
        /// </summary>
        private PurchasePlanningProxy _proxy;

        public PurchasePlanningService(string endPoint, ProxyConfig proxyConfig)
        {
            // The endpoint, credentials, quotas and timeouts are all copied before the service is
            // used.
            _proxy = new PurchasePlanningProxy(true);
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
        /// Passes null grid options. Outside the class, a call to GetList(auditLog) can only reach
        /// the public overload below, which also defaults to null.
        /// </summary>
        private async Task<GridResult<PurchasePlanning<Guid>>> GetList(AuditLog auditLog)
        {
            return await _proxy.GetList(auditLog, null);
        }

        public async Task<PurchasePlanning<Guid>> Add(AuditLog auditLog, PurchasePlanning<Guid> element)
        {
            // The caller's PurchasePlanningID is kept rather than left for the service to assign.
            // ListPurchasePlanningProduct is included, so the product rows go to the service in
            // the same call as the new plan.
            PurchasePlanning<Guid> serviceRequest = new PurchasePlanning<Guid>()
            {
                UserID = element.UserID,
                PurchasePlanningID = element.PurchasePlanningID,
                PurchasePlanningInitDate = element.PurchasePlanningInitDate,
                PurchasePlanningEndDate = element.PurchasePlanningEndDate,
                PurchasePlanningCode = element.PurchasePlanningCode,
                PurchasePlanningDescription = element.PurchasePlanningDescription,
                AverageType = element.AverageType,
                PlanningTime = element.PlanningTime,
                AlertType = element.AlertType,
                ListPurchasePlanningProduct = element.ListPurchasePlanningProduct
            };
            return await _proxy.Add(auditLog, serviceRequest);
        }

        public async Task Update(AuditLog auditLog, PurchasePlanning<Guid> element)
        {
            // ListPurchasePlanningProduct is left unset here, so changes to product rows are not
            // sent with this call. PurchasePlanningProductService has its own Add and Update for
            // those rows.
            PurchasePlanning<Guid> serviceRequest = new PurchasePlanning<Guid>()
            {
                UserID = element.UserID,
                PurchasePlanningID = element.PurchasePlanningID,
                PurchasePlanningInitDate = element.PurchasePlanningInitDate,
                PurchasePlanningEndDate = element.PurchasePlanningEndDate,
                PurchasePlanningCode = element.PurchasePlanningCode,
                PurchasePlanningDescription = element.PurchasePlanningDescription,
                AverageType = element.AverageType,
                PlanningTime = element.PlanningTime,
                AlertType = element.AlertType
            };
            await _proxy.Update(auditLog, serviceRequest);
        }

        public async Task Delete(AuditLog auditLog, PurchasePlanning<Guid> element)
        {
            // The full element goes to the proxy as given.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<PurchasePlanning<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            // The audit log is passed through so that reads are logged alongside writes.
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<PurchasePlanning<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            // When gridOptions is null, the proxy receives null, which is what the private
            // overload also sends.
            return await _proxy.GetList(auditLog, gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// Guards Dispose so that the cleanup runs only once.
        /// </summary>
        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Only the reference is cleared; no method is called on the proxy.
                _proxy = null;
                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
