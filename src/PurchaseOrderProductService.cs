/*
 * Gives the UI layer async access to purchase-order product lines through one
 * PurchaseOrderProductProxy, which the constructor configures from an endpoint and a ProxyConfig.
 * Add and Update build a new PurchaseOrderProduct holding only selected fields before sending it.
 * The other methods forward their arguments, including the AuditLog, straight to the proxy and
 * return its result. Besides single-record operations, it forwards bulk ones: loading lines from
 * XML elements, updating supplier-taken quantities, rejecting lines described by a dictionary, and
 * requesting products for a supplier and contract.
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
    public class PurchaseOrderProductService : IPurchaseOrderProductService, IDisposable
    {
        /// <summary>
        /// Set once in the constructor and shared by every call; it is null after Dispose.
        /// </summary>
        PurchaseOrderProductProxy _proxy;
        public PurchaseOrderProductService(string endPoint, ProxyConfig proxyConfig)
        {
            // Copies the endpoint, credentials, buffer and reader limits and the four timeouts
            // onto the proxy; nothing is sent yet. A null proxyConfig throws
            // NullReferenceException at the UserName read.
            _proxy = new PurchaseOrderProductProxy(true);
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
        /// Synchronous wrapper that runs the proxy's GetList with null on a worker thread, blocks
        /// on Result, and returns just Data. Each read makes a fresh remote call.
        /// </summary>
        public IEnumerable<PurchaseOrderProduct<Guid>> PurchaseOrderProductList { get { return Task.Run(() => _proxy.GetList(null)).Result.Data; } }

        public async Task<PurchaseOrderProduct<Guid>> Add(AuditLog auditLog, PurchaseOrderProduct<Guid> element)
        {
            // Add sends the product, quantity, comment and parent PurchaseOrder. The ID on element
            // is dropped, so it never reaches the proxy on Add.
            var target = new PurchaseOrderProduct<Guid>()
            {
                Product = element.Product,
                PurchaseOrderProductQuantity = element.PurchaseOrderProductQuantity,
                PurchaseOrderProductComment = element.PurchaseOrderProductComment,
                PurchaseOrder = element.PurchaseOrder
            };

            return await _proxy.Add(auditLog, target);
        }

        public async Task Update(AuditLog auditLog, PurchaseOrderProduct<Guid> element)
        {
            // Unlike Add, this copies the ID as well.
            var target = new PurchaseOrderProduct<Guid>()
            {
                PurchaseOrderProductID = element.PurchaseOrderProductID,
                Product = element.Product,
                PurchaseOrderProductQuantity = element.PurchaseOrderProductQuantity,
                PurchaseOrderProductComment = element.PurchaseOrderProductComment,
                PurchaseOrder = element.PurchaseOrder
            };
            await _proxy.Update(auditLog, target);
        }


        public async Task Delete(AuditLog auditLog, PurchaseOrderProduct<Guid> element)
        {
            // The element is passed through without the field-by-field copy that Add and Update
            // make.
            await _proxy.Delete(auditLog, element);
        }
        /// <summary>
        /// Returns no data; the caller learns only whether the proxy call completed or threw.
        /// </summary>
        public async Task GetProductsForPurchaseOrder(AuditLog auditLog, Guid SupplierID, Guid ContractID,string email)
        {
            await _proxy.GetProductsForPurchaseOrder(auditLog, SupplierID, ContractID,email);
        }


        public async Task<PurchaseOrderProduct<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        public async Task<GridResult<PurchaseOrderProduct<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            // GetListParent maps to the proxy's GetListByIdOptionTwo rather than to a proxy method
            // of the same name.
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        public async Task<GridResult<PurchaseOrderProduct<Guid>>> GetListParent2(AuditLog auditLog, Guid identifer,Guid identifer3,string identifer2, GridOptions gridOptions = null)
        {
            // Keeps the argument order identifer, identifer3, identifer2 when forwarding to
            // GetListByOtherValues.
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3,identifer2, gridOptions);
        }

        public async Task<GridResult<PurchaseOrderProduct<Guid>>> CargueArchivoAsync(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, GridOptions gridOptions = null)
        {
            // The XML elements go to the proxy's CargueArchivo as they are, and grid options
            // default to null.
            return await _proxy.CargueArchivo(auditLog, xmlElements, identifier, gridOptions);
        }

        public async Task UpdateQuantitySupplierTaked(AuditLog auditLog, List<PurchaseOrderProduct<Guid>> element)
        {
            // The whole list goes to the proxy in one call. Its items are not rebuilt the way Add
            // and Update rebuild single elements.
            await _proxy.UpdateQuantitySupplierTaked(auditLog, element);
        }


        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Calls after the first do nothing, because of the disposedValue check; the only effect is
        /// clearing the proxy reference.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _proxy = null;
                disposedValue = true;
            }
        }


        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

       
        #endregion

        public async Task RejectPurchaseOrderProducts(AuditLog auditLog, Dictionary<string,object> dic)
        {
            // The dictionary is passed through unchanged in a single proxy call.
            await _proxy.RejectPurchaseOrderProducts(auditLog, dic);
        }
    }
}
