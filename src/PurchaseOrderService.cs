/*
 * Exposes purchase orders to the UI layer through one PurchaseOrderProxy configured in the
 * constructor. Add and Update each rebuild the order from a different set of fields before calling
 * the proxy, so what is sent depends on which method is used. The remaining methods pass their
 * arguments and the AuditLog through and return the proxy's result. It also forwards file-based
 * loading, confirmation with a reason, template generation and supplier-oriented listings. Dispose
 * only clears the proxy field.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.PurchaseOrder;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;


namespace Galsavel.Sinapsis.UI.Services
{
    public class PurchaseOrderService : IPurchaseOrderService, IDisposable
    {

        /// <summary>
        /// Shared by all methods and null after Dispose.
        /// </summary>
        PurchaseOrderProxy _proxy;
        public PurchaseOrderService(string endPoint, ProxyConfig proxyConfig)
        {
            // Settings are copied onto the proxy one by one; no call is made until a method runs.
            _proxy = new PurchaseOrderProxy(true);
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
        /// Calls this class's GetList with null as the audit log and the default null grid options,
        /// blocks on Result, and returns only Data. Every read makes a new remote call.
        /// </summary>
        public IEnumerable<PurchaseOrder<Guid>> ContractProductList { get { return Task.Run(() => GetList(null)).Result.Data; } }


        public async Task<GridResult<PurchaseOrder<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null)
        {
            return await _proxy.GetList(auditLog, gridOptions);
        }


        public async Task<GridResult<PurchaseOrder<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            // Maps to the proxy's GetListByIdOptionTwo.
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }
        public async Task<PurchaseOrder<Guid>> Add(AuditLog auditLog, PurchaseOrder<Guid> element)
        {
            // Add carries the ID, name, code, product list, status, contract, date, address,
            // supplier, URI, isexcel, status reason and Identifier. PurchaseOrderReason and
            // PurchaseOrderReasonComment are not copied here.
            var target = new PurchaseOrder<Guid>()
            {
                PurchaseOrderID = element.PurchaseOrderID,
                PurchaseOrderName = element.PurchaseOrderName,
                PurchaseOrderCode = element.PurchaseOrderCode,
                ListPurchaseOrderProduct=element.ListPurchaseOrderProduct,
                PurchaseOrderStatus=element.PurchaseOrderStatus,
                Contract = element.Contract,
                PurchaseOrderDate = element.PurchaseOrderDate,
                CustomerAddress = element.CustomerAddress,
                Supplier = element.Supplier,
                URI = element.URI,
                isexcel = element.isexcel,
                PurchaseOrderStatusReason = element.PurchaseOrderStatusReason,
                Identifier = element.Identifier
                
            };
            return await _proxy.Add(auditLog, target);
        }

        public async Task Update(AuditLog auditLog, PurchaseOrder<Guid> element)
        {
            // Update sends a narrower set. Name, code, product list, contract, isexcel and
            // Identifier are left at their defaults, while PurchaseOrderReason and
            // PurchaseOrderReasonComment, which Add omits, are included. A change to any omitted
            // field does not reach the proxy through this method.
            var target = new PurchaseOrder<Guid>()
            {
                PurchaseOrderID = element.PurchaseOrderID,
                PurchaseOrderStatus = element.PurchaseOrderStatus,
                PurchaseOrderDate = element.PurchaseOrderDate,
                CustomerAddress = element.CustomerAddress,
                Supplier = element.Supplier,
                URI = element.URI,
                PurchaseOrderStatusReason = element.PurchaseOrderStatusReason,
                PurchaseOrderReason = element.PurchaseOrderReason,
                PurchaseOrderReasonComment = element.PurchaseOrderReasonComment
            };
            await _proxy.Update(auditLog, target);
        }


        public async Task Delete(AuditLog auditLog, PurchaseOrder<Guid> element)
        {
            await _proxy.Delete(auditLog, element);
        }

        public async Task<PurchaseOrder<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }
        public async Task<GridResult<PurchaseOrder<Guid>>> CargueArchivo(AuditLog auditLog, List<PurchaseOrderProduct<Guid>> ListOrders, Guid identifier,string email, GridOptions gridOptions = null)
        {
            // Takes already-built product lines plus an email, whereas the product service's
            // CargueArchivoAsync takes raw XML elements.
            return await _proxy.CargueArchivo(auditLog, ListOrders, identifier,email, gridOptions);
        }
        public async Task ConfirmPurchaseOrder(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, Guid ReasonID, string Reason)
        {
            // The reason is given both as an ID and as text, and both go to the proxy unchanged
            // along with the XML elements.
            await _proxy.ConfirmPurchaseOrder(auditLog, xmlElements, identifier, ReasonID,Reason);
        }

        public async Task GeneratePurchaseOrderTemplate(AuditLog auditLog, string email)
        {
            // Returns no data; the caller learns only whether the proxy call completed or threw.
            await _proxy.GeneratePurchaseOrderTemplate(auditLog, email);
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            // Only the first call clears the reference; later calls do nothing.
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }
      
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        #endregion

        public async Task<GridResult<PurchaseOrder<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }

        public async Task<GridResult<PurchaseOrder<Guid>>> GetListPurchaseOrderToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            // Unlike the other list methods here, this one takes no AuditLog.
            return await _proxy.GetListPurchaseOrderToSupplier(identifer, identifer3, identifer2, gridOptions);
        }

    }
}
