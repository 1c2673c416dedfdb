/*
 * Handles purchase planning product rows by forwarding each call to a PurchasePlanningProductProxy
 * that is configured from ProxyConfig at construction. Every method here takes an AuditLog, reads
 * included, and passes it on to the proxy. Add and Update copy the element field by field into a
 * new request, and the two copies differ only in AlertType. Queries can be made by parent ID, by
 * grid options, or by a QueryDefinition with paging. Dispose nulls the proxy, and any call made
 * afterwards throws NullReferenceException.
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
    public class PurchasePlanningProductService : IPurchasePlanningProductService, IDisposable
    {
        /// <summary>
        /// The proxy that every call below uses. It is null after Dispose.
        /// </summary>
        private PurchasePlanningProductProxy _proxy;

        public PurchasePlanningProductService(string endPoint, ProxyConfig proxyConfig)
        {
            // The proxy must receive these settings before its first call, because the methods
            // below set nothing further on it.
            _proxy = new PurchasePlanningProductProxy(true);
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

        public async Task<PurchasePlanningProduct<Guid>> Add(AuditLog auditLog, PurchasePlanningProduct<Guid> element)
        {
            // Copies the IDs, the consumption and quantity values, Error, Identifier, IsActive and
            // both related objects, but not AlertType. The request therefore goes out with
            // whatever default AlertType the type has.
            PurchasePlanningProduct<Guid> serviceRequest = new PurchasePlanningProduct<Guid>()
            {
                PurchasePlanningID = element.PurchasePlanningID,
                PurchasePlanningProductConsumption = element.PurchasePlanningProductConsumption,
                PurchasePlanningProductID = element.PurchasePlanningProductID,
                PurchasePlanningProductQuantityAvailable = element.PurchasePlanningProductQuantityAvailable,
                PurchasePlanningProductQuantityToBuy = element.PurchasePlanningProductQuantityToBuy,
                Error = element.Error,
                Identifier = element.Identifier,
                IsActive = element.IsActive,
                ProductID = element.ProductID,
                Product = element.Product,
                PurchasePlanning = element.PurchasePlanning,
            };
            return await _proxy.Add(auditLog, serviceRequest);
        }

        public async Task Update(AuditLog auditLog, PurchasePlanningProduct<Guid> element)
        {
            // Update differs from Add only by also sending AlertType. Any field left out of this
            // initializer is not sent with the change.
            PurchasePlanningProduct<Guid> serviceRequest = new PurchasePlanningProduct<Guid>()
            {
                PurchasePlanningID = element.PurchasePlanningID,
                PurchasePlanningProductConsumption = element.PurchasePlanningProductConsumption,
                PurchasePlanningProductID = element.PurchasePlanningProductID,
                PurchasePlanningProductQuantityAvailable = element.PurchasePlanningProductQuantityAvailable,
                PurchasePlanningProductQuantityToBuy = element.PurchasePlanningProductQuantityToBuy,
                Error = element.Error,
                Identifier = element.Identifier,
                IsActive = element.IsActive,
                ProductID = element.ProductID,
                Product = element.Product,
                PurchasePlanning = element.PurchasePlanning,
                AlertType = element.AlertType
            };
            await _proxy.Update(auditLog, serviceRequest);
        }


        /// <summary>
        /// The identifier is handed to GetListByIdOptionTwo together with the optional grid
        /// options, so the filtering by parent happens in the proxy. Null options leave paging to
        /// the proxy.
        /// </summary>
        public async Task<GridResult<PurchasePlanningProduct<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        public async Task Delete(AuditLog auditLog, PurchasePlanningProduct<Guid> element)
        {
            // The element is sent unchanged, not rebuilt like Add and Update.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<PurchasePlanningProduct<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            // Unlike the catalogue services, this Get also takes the audit log and passes it to
            // the proxy.
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<PurchasePlanningProduct<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }

        public async Task<GridResult<PurchasePlanningProduct<Guid>>> GetListPagingQuery(AuditLog auditLog, QueryDefinition query, GridOptions gridOptions = null)
        {
            // The QueryDefinition and the paging options go to the proxy together. This method
            // adds no filtering of its own.
            return await _proxy.GetListPagingQuery(auditLog, query, gridOptions);
        }

        #region IDisposable Support

        /// <summary>
        /// Stops repeated Dispose calls from running the cleanup twice.
        /// </summary>
        private bool disposedValue = false; // Para detectar llamadas redundantes

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // The proxy reference is dropped without being disposed.
                _proxy = null;
                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en Dispose(bool disposing) antes.
            Dispose(true);
            // Tells the runtime that no finalization is needed once Dispose has run.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable Support
    }
}
