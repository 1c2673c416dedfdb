/*
 * Wraps a PurchaseOrderProductDetailProxy so the UI layer can create, change, delete, read and
 * list purchase-order product detail records, and can trigger two supplier-facing operations. The
 * constructor builds one proxy and copies the endpoint, credentials, message-size limits and
 * timeouts from ProxyConfig onto it. Every later method reaches the remote side only through that
 * single _proxy field. Most methods await the matching proxy call, passing the AuditLog along, and
 * return its result unchanged; Add and Update first copy the element into a fresh instance.
 * Dispose drops the proxy reference, so the instance cannot be used after it.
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



namespace Galsavel.Sinapsis.UI.Services
{


    public class PurchaseOrderProductDetailService : IPurchaseOrderProductDetailService, IDisposable
    {

       
        /// <summary>
        /// The one proxy shared by every method. It is set in the constructor and set to null by
        /// Dispose, after which any member that touches it throws NullReferenceException.
        /// </summary>
        PurchaseOrderProductDetailProxy _proxy;
        /// <summary>
        /// No remote call is made here; the values are only stored on the proxy for its later
        /// calls. A null proxyConfig throws NullReferenceException when the user name is read,
        /// after the proxy object has already been created.
        /// </summary>
        public PurchaseOrderProductDetailService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new PurchaseOrderProductDetailProxy(true);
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
        /// Blocks the calling thread until the proxy's GetList finishes, passing null as its only
        /// argument, and returns only the Data part of the grid result. Every read of the property
        /// makes a new remote call, since nothing is cached. A failure surfaces from Result as an
        /// AggregateException rather than as the original exception.
        /// </summary>
        public IEnumerable<PurchaseOrderProductDetail<Guid>> PurchaseOrderProductDetailList { get { return Task.Run(() => _proxy.GetList(null)).Result.Data; } }

        public async Task<PurchaseOrderProductDetail<Guid>> Add(AuditLog auditLog, PurchaseOrderProductDetail<Guid> element)
        {
            // Only the eleven listed properties are carried into the instance sent to the proxy,
            // and the caller's element itself is not passed on. ListPurchaseOrderProductDetail is
            // left at its default here, while Update copies it.
            var target = new PurchaseOrderProductDetail<Guid>()
            {
                IsReceived = element.IsReceived,
                LogisticCompany = element.LogisticCompany,
                PurchaseOrderProduct = element.PurchaseOrderProduct,
                PurchaseOrderProductDeliveryComment = element.PurchaseOrderProductDeliveryComment,
                PurchaseOrderProductDeliveryDate = element.PurchaseOrderProductDeliveryDate,
                PurchaseOrderProductDeliveryGuide = element.PurchaseOrderProductDeliveryGuide,
                PurchaseOrderProductDeliveryQuantity = element.PurchaseOrderProductDeliveryQuantity,
                PurchaseOrderProductDetailID = element.PurchaseOrderProductDetailID,
                PurchaseOrderProductReceivedComment = element.PurchaseOrderProductReceivedComment,
                PurchaseOrderProductReceivedDate = element.PurchaseOrderProductReceivedDate,
                PurchaseOrderProductReceivedQuantity = element.PurchaseOrderProductReceivedQuantity
            };

            return await _proxy.Add(auditLog, target);
        }

        public async Task Update(AuditLog auditLog, PurchaseOrderProductDetail<Guid> element)
        {
            // Same copy as Add plus ListPurchaseOrderProductDetail, so nested detail rows travel
            // with an update but not with an insert.
            var target = new PurchaseOrderProductDetail<Guid>()
            {
                IsReceived = element.IsReceived,
                LogisticCompany = element.LogisticCompany,
                PurchaseOrderProduct = element.PurchaseOrderProduct,
                PurchaseOrderProductDeliveryComment = element.PurchaseOrderProductDeliveryComment,
                PurchaseOrderProductDeliveryDate = element.PurchaseOrderProductDeliveryDate,
                PurchaseOrderProductDeliveryGuide = element.PurchaseOrderProductDeliveryGuide,
                PurchaseOrderProductDeliveryQuantity = element.PurchaseOrderProductDeliveryQuantity,
                PurchaseOrderProductDetailID = element.PurchaseOrderProductDetailID,
                PurchaseOrderProductReceivedComment = element.PurchaseOrderProductReceivedComment,
                PurchaseOrderProductReceivedDate = element.PurchaseOrderProductReceivedDate,
                PurchaseOrderProductReceivedQuantity = element.PurchaseOrderProductReceivedQuantity,
                ListPurchaseOrderProductDetail = element.ListPurchaseOrderProductDetail
            };
            await _proxy.Update(auditLog, target);
        }


        public async Task Delete(AuditLog auditLog, PurchaseOrderProductDetail<Guid> element)
        {
            // Unlike Add and Update, this passes the caller's element to the proxy as it is,
            // without a copy.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<PurchaseOrderProductDetail<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }

        /// <summary>
        /// Forwards identifer and the optional grid options unchanged; gridOptions defaults to
        /// null.
        /// </summary>
        public async Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionOne(auditLog, identifer, gridOptions);
        }

        public async Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        public async Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListPaginadoById(auditLog, identifer, gridOptions);
        }

        /// <summary>
        /// Forwards to the proxy's GetListByOtherValues with the arguments in the same order:
        /// identifer, identifer3, then the string identifer2.
        /// </summary>
        public async Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListParent2(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }

        /// <summary>
        /// The products list, email, Excel flag and user ID go to the proxy unchanged in one call,
        /// and the proxy's grid result is returned as is.
        /// </summary>
        public async Task<GridResult<PurchaseOrderProductDetail<Guid>>> SendProductsfromSupplier(AuditLog auditLog, string email, List<PurchaseOrderProductDetail<Guid>> products,bool Excel, Guid UserID)
        {
            return await _proxy.SendProductsfromSupplier(auditLog, email, products,  Excel, UserID);
        }

        /// <summary>
        /// Returns no data; the caller learns only whether the proxy call completed or threw.
        /// </summary>
        public async Task GenerateExcelSendMassive(AuditLog auditLog, Guid Id, string email)
        {
            await _proxy.GenerateExcelSendMassive(auditLog,  Id, email);
        }


        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// The disposedValue check makes any call after the first do nothing. Only this object's
        /// reference to the proxy is cleared, and no method is called on the proxy itself.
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
    }
}
