/*
 * Remote client for PurchaseOrderProduct<Guid>. It adds list queries, a file load, quantity
 * updates and rejections to the standard operations. The XML rows in CargueArchivo pass through
 * XElementConverter, which writes each as an unindented string. Every call posts JSON to
 * EndPointService/operation, and a failing status throws HttpRequestException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.PurchaseOrder;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchaseOrderProductProxy : ProxyBase<PurchaseOrderProduct<Guid>>
    {
        public PurchaseOrderProductProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// This call returns no data, and SupplierID and ContractID keep their capitals as keys.
        /// </summary>
        public Task GetProductsForPurchaseOrder(AuditLog auditLog, Guid SupplierID, Guid ContractID, string email) => Call("GetProductsForPurchaseOrder", new { auditLog, SupplierID, ContractID, email });

        /// <summary>
        /// Both list calls send auditLog, identifer and gridOptions; the second one adds identifer3
        /// and identifer2.
        /// </summary>
        public Task<GridResult<PurchaseOrderProduct<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<PurchaseOrderProduct<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        public Task<GridResult<PurchaseOrderProduct<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<PurchaseOrderProduct<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        // The rows travel as their XML text: an XElement has no JSON form of its own.
        public Task<GridResult<PurchaseOrderProduct<Guid>>> CargueArchivo(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, GridOptions gridOptions) => Call<GridResult<PurchaseOrderProduct<Guid>>>("CargueArchivo", new { auditLog, xmlElements, identifier, gridOptions });

        /// <summary>
        /// The list goes under the singular key element, as the parameter is named.
        /// </summary>
        public Task UpdateQuantitySupplierTaked(AuditLog auditLog, List<PurchaseOrderProduct<Guid>> element) => Call("UpdateQuantitySupplierTaked", new { auditLog, element });

        /// <summary>
        /// The dictionary's values are typed object, so each one is written by its runtime type
        /// under the key dic.
        /// </summary>
        public Task RejectPurchaseOrderProducts(AuditLog auditLog, Dictionary<string, object> dic) => Call("RejectPurchaseOrderProducts", new { auditLog, dic });
    }
}
