/*
 * Remote client for PurchaseOrder<Guid>. It adds list queries, a file load with typed rows, a
 * confirmation with XML rows and a template request to the standard operations. The XElement rows
 * become unindented strings through XElementConverter. Each call is posted as JSON to
 * EndPointService/operation, and an empty response body yields null.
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
    public class PurchaseOrderProxy : ProxyBase<PurchaseOrder<Guid>>
    {
        public PurchaseOrderProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Both list calls are audited, and they differ only in the extra identifer3 and identifer2
        /// keys.
        /// </summary>
        public Task<GridResult<PurchaseOrder<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<PurchaseOrder<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        public Task<GridResult<PurchaseOrder<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<PurchaseOrder<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// No audit log is sent here; only the identifers and gridOptions form the body.
        /// </summary>
        public Task<GridResult<PurchaseOrder<Guid>>> GetListPurchaseOrderToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<PurchaseOrder<Guid>>>("GetListPurchaseOrderToSupplier", new { identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// Here the rows are typed PurchaseOrderProduct records, not XML, sent under the key
        /// ListOrders along with email.
        /// </summary>
        public Task<GridResult<PurchaseOrder<Guid>>> CargueArchivo(AuditLog auditLog, List<PurchaseOrderProduct<Guid>> ListOrders, Guid identifier, string email, GridOptions gridOptions) => Call<GridResult<PurchaseOrder<Guid>>>("CargueArchivo", new { auditLog, ListOrders, identifier, email, gridOptions });

        // The rows travel as their XML text: an XElement has no JSON form of its own.
        public Task ConfirmPurchaseOrder(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, Guid ReasonID, string Reason) => Call("ConfirmPurchaseOrder", new { auditLog, xmlElements, identifier, ReasonID, Reason });

        /// <summary>
        /// This call returns no data. A failing status throws HttpRequestException, with the
        /// operation name and the response body in its message.
        /// </summary>
        public Task GeneratePurchaseOrderTemplate(AuditLog auditLog, string email) => Call("GeneratePurchaseOrderTemplate", new { auditLog, email });
    }
}
