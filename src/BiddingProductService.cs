/*
 * Wraps a BiddingProductProxy for managing the products of a bidding: listing, fetching, adding,
 * updating and deleting them, loading a file of XML elements, generating a spreadsheet, and
 * editing quantities. Every call passes an AuditLog to the proxy, except the BiddingProductList
 * property. The constructor configures one proxy from an endpoint and a ProxyConfig, and all
 * members share it. Add and Update copy selected fields into a new object before sending it.
 * BiddingProductList and GetProductsNotOfferByBiddingSupplier differ from the plain pass-throughs:
 * the first blocks on a thread-pool task, and the second rewraps failures. Dispose clears the
 * proxy, so no call should follow it.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxy;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Galsavel.Sinapsis.UI.Services
{
    public class BiddingProductService : IBiddingProductService, IDisposable
    {
        /// <summary>
        /// Shared by every member. It is set in the constructor and becomes null after Dispose.
        /// </summary>
        BiddingProductProxy _proxy;
        #region Constructor

        /// <summary>
        /// Each ProxyConfig value is copied one to one, and a null proxyConfig throws on the first
        /// read.
        /// </summary>
        public BiddingProductService(string endPoint, ProxyConfig proxyConfig)
        {
            _proxy = new BiddingProductProxy(true);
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
        /// The XML elements, target identifier, IsCreate flag, email and options all go to the
        /// proxy unchanged. The proxy decides what IsCreate switches.
        /// </summary>
        public async Task<GridResult<BiddingProduct<Guid>>> CargueArchivo(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, bool IsCreate, string email, GridOptions gridOptions = null)
        {
            return await _proxy.CargueArchivo(auditLog, xmlElements, identifier, IsCreate, email, gridOptions);
        }

        #endregion

        /// <summary>
        /// Each read of this property makes a new remote call. Nothing is cached.
        /// </summary>
        public IEnumerable<BiddingProduct<Guid>> BiddingProductList
        {
            // GetList receives a single null argument instead of an AuditLog. Task.Run with
            // .Result blocks the reader, and a failure arrives as an AggregateException.
            get { return Task.Run(() => _proxy.GetList(null)).Result.Data; }
        }

        public async Task<BiddingProduct<Guid>> Add(AuditLog auditLog, BiddingProduct<Guid> element)
        {
            // BiddingProductID and Awarded are not copied here, so the object sent has them at
            // their defaults. Update, below, does copy both.
            var objDato = new BiddingProduct<Guid>
            {
                Bidding = element.Bidding,
                Product = element.Product,
                BiddingProductQuantity = element.BiddingProductQuantity,
                BiddingProductComment = element.BiddingProductComment,
                BiddingProductDeliveryDate = element.BiddingProductDeliveryDate,
                ManufacturerID = element.ManufacturerID,
                ManufacturerRequired=element.ManufacturerRequired,
            };
            // The returned record comes from the proxy, so any ID it assigns is visible to the
            // caller through it.
            return await _proxy.Add(auditLog, objDato);
        }

        public async Task Update(AuditLog auditLog, BiddingProduct<Guid> element)
        {
            // This copies the same fields as Add, plus BiddingProductID to identify the record and
            // Awarded.
            var objDato = new BiddingProduct<Guid>
            {
                BiddingProductID = element.BiddingProductID,
                Bidding = element.Bidding,
                Product = element.Product,
                BiddingProductQuantity = element.BiddingProductQuantity,
                BiddingProductComment = element.BiddingProductComment,
                BiddingProductDeliveryDate = element.BiddingProductDeliveryDate,
                ManufacturerID = element.ManufacturerID,
                ManufacturerRequired = element.ManufacturerRequired,
                Awarded=element.Awarded

            };
            await _proxy.Update(auditLog, objDato);
        }

        public async Task Delete(AuditLog auditLog, BiddingProduct<Guid> element)
        {
            // element is forwarded as is, with every property.
            await _proxy.Delete(auditLog, element);
        }

        public async Task<BiddingProduct<Guid>> Get(AuditLog auditLog, Guid identifer)
        {
            return await _proxy.Get(auditLog, identifer);
        }


        #region Base Transaccional

        public async Task<GridResult<BiddingProduct<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByIdOptionTwo(auditLog, identifer, gridOptions);
        }

        /// <summary>
        /// The identifer, email and tax list are handed over unchanged. The result is whatever grid
        /// the proxy returns.
        /// </summary>
        public async Task<GridResult<BiddingProduct<Guid>>> GenerateExcel(AuditLog auditLog, Guid identifer,string email, IEnumerable<Core.Domain.IFF.TypeSaleTax<Guid>> listtax)
        {
            return await _proxy.GenerateExcel(auditLog, identifer, email,listtax);
        }



        /// <summary>
        /// Arguments keep parameter order, so the string identifer2 follows the second Guid.
        /// </summary>
        public async Task<GridResult<BiddingProduct<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null)
        {
            return await _proxy.GetListByOtherValues(auditLog, identifer, identifer3, identifer2, gridOptions);
        }

        public async Task<GridResult<BiddingProduct<Guid>>> GetProductsNotOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, GridOptions gridOptions = null)
        {
            // Any exception from the proxy is replaced by an ApplicationException. The new
            // exception carries the original message text but does not set it as InnerException,
            // so the original type and stack trace do not reach the caller.
            try
            {
                return await _proxy.GetProductsNotOfferByBiddingSupplier(auditLog, BiddingSupplierID, gridOptions);

            }
            catch (Exception ex)
            {
                throw new ApplicationException("Error occurred that it try working with resource :" + ex.Message);

            }
        }
        #endregion

        #region IDispose
        /// <summary>
        /// This flag makes the body of Dispose(bool) run only once.
        /// </summary>
        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {

                // Cleanup only drops the reference. The proxy receives no call.
                _proxy = null;

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            // No finalizer is declared here, so this matters only to derived types.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// The dictionary is passed to the proxy as it is. Its expected keys and value types are
        /// defined by the proxy.
        /// </summary>
        public async Task EditQuantityProducts(AuditLog auditLog, Dictionary<string,object> dic)
        {
            await _proxy.EditQuantityProducts(auditLog, dic);
        }
    }
}
