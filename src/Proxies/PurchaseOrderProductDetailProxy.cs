/*
 * Remote client for PurchaseOrderProductDetail<Guid>. It adds several audited list queries, a
 * supplier product submission and a bulk spreadsheet request to the standard operations. Each
 * method packs its parameters into an anonymous object that ProxyBase.Call posts as JSON to
 * EndPointService/operation. The service's answer is deserialized into the declared result, and an
 * empty body gives null. EndPointService must be set before the first call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.PurchaseOrder;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchaseOrderProductDetailProxy : ProxyBase<PurchaseOrderProductDetail<Guid>>
    {
        public PurchaseOrderProductDetailProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Option one, option two and the paged list by id all send auditLog, identifer and
        /// gridOptions. Only the operation name in the URL tells them apart.
        /// </summary>
        public Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<PurchaseOrderProductDetail<Guid>>>("GetListByIdOptionOne", new { auditLog, identifer, gridOptions });

        public Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<PurchaseOrderProductDetail<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        public Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<PurchaseOrderProductDetail<Guid>>>("GetListPaginadoById", new { auditLog, identifer, gridOptions });

        public Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<PurchaseOrderProductDetail<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// The whole products list is written into the request body. Excel and UserID go under
        /// those capitalized keys, and email goes in lower case.
        /// </summary>
        public Task<GridResult<PurchaseOrderProductDetail<Guid>>> SendProductsfromSupplier(AuditLog auditLog, string email, List<PurchaseOrderProductDetail<Guid>> products, bool Excel, Guid UserID) => Call<GridResult<PurchaseOrderProductDetail<Guid>>>("SendProductsfromSupplier", new { auditLog, email, products, Excel, UserID });

        /// <summary>
        /// This call returns no data. The body is parsed as object and dropped, and Id is sent with
        /// its capital I.
        /// </summary>
        public Task GenerateExcelSendMassive(AuditLog auditLog, Guid Id, string email) => Call("GenerateExcelSendMassive", new { auditLog, Id, email });
    }
}
