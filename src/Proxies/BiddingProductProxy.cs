/*
 * ProxyBase specialised for BiddingProduct<Guid>. Each method forwards to Call or Call<T> with its
 * own name as the operation string and an anonymous object built from its parameters, so parameter
 * names become payload keys. All but EditQuantityProducts return a GridResult of
 * BiddingProduct<Guid>; that one returns a bare Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class BiddingProductProxy : ProxyBase<BiddingProduct<Guid>>
    {
        public BiddingProductProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The caller's list of XElement nodes is passed on under the key xmlElements, together
        /// with IsCreate, email and GridOptions. Nothing here reads or checks the XML before it is
        /// sent.
        /// </summary>
        public Task<GridResult<BiddingProduct<Guid>>> CargueArchivo(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, bool IsCreate, string email, GridOptions gridOptions) => Call<GridResult<BiddingProduct<Guid>>>("CargueArchivo", new { auditLog, xmlElements, identifier, IsCreate, email, gridOptions });

        public Task<GridResult<BiddingProduct<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<BiddingProduct<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        /// <summary>
        /// Although it yields a GridResult, this call sends no GridOptions; its extra input is the
        /// listtax sequence of TypeSaleTax&lt;Guid&gt;.
        /// </summary>
        public Task<GridResult<BiddingProduct<Guid>>> GenerateExcel(AuditLog auditLog, Guid identifer, string email, IEnumerable<TypeSaleTax<Guid>> listtax) => Call<GridResult<BiddingProduct<Guid>>>("GenerateExcel", new { auditLog, identifer, email, listtax });

        public Task<GridResult<BiddingProduct<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<BiddingProduct<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        public Task<GridResult<BiddingProduct<Guid>>> GetProductsNotOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, GridOptions gridOptions) => Call<GridResult<BiddingProduct<Guid>>>("GetProductsNotOfferByBiddingSupplier", new { auditLog, BiddingSupplierID, gridOptions });

        /// <summary>
        /// The dictionary is sent whole under the key dic, and this class sets no rule for which
        /// keys it must hold.
        /// </summary>
        public Task EditQuantityProducts(AuditLog auditLog, Dictionary<string, object> dic) => Call("EditQuantityProducts", new { auditLog, dic });
    }
}
