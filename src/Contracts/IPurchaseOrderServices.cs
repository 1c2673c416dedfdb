/*
 * Declares asynchronous contracts for purchase orders, their products and purchase order product
 * details, each disposable and keyed by Guid. Besides create, read, update and delete, they offer
 * several list reads that take one or more identifiers plus optional GridOptions and return a
 * GridResult. They also offer bulk operations that take lists of entities or of XElement nodes
 * from System.Xml.Linq. Every method except GetListPurchaseOrderToSupplier takes an AuditLog
 * first.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Core.Infrastructure;
    using Core.Audit;
    using Core.Domain.PurchaseOrder;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public interface IPurchaseOrderProductDetailService : IDisposable
    {
        IEnumerable<PurchaseOrderProductDetail<Guid>> PurchaseOrderProductDetailList { get; }

        Task<PurchaseOrderProductDetail<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<PurchaseOrderProductDetail<Guid>> Add(AuditLog auditLog, PurchaseOrderProductDetail<Guid> element);

        Task Update(AuditLog auditLog, PurchaseOrderProductDetail<Guid> element);

        Task Delete(AuditLog auditLog, PurchaseOrderProductDetail<Guid> element);

        Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<PurchaseOrderProductDetail<Guid>>> GetListParent2(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        /// <summary>
        /// Takes the details as a List together with a bool Excel flag and a UserID Guid, and
        /// returns a GridResult rather than completing with no data.
        /// </summary>
        Task<GridResult<PurchaseOrderProductDetail<Guid>>> SendProductsfromSupplier(AuditLog auditLog, string email, List<PurchaseOrderProductDetail<Guid>> products, bool Excel, Guid UserID);

        Task GenerateExcelSendMassive(AuditLog auditLog, Guid Id, string email);
    }

    public interface IPurchaseOrderProductService : IDisposable
    {
        IEnumerable<PurchaseOrderProduct<Guid>> PurchaseOrderProductList { get; }

        Task<PurchaseOrderProduct<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<PurchaseOrderProduct<Guid>> Add(AuditLog auditLog, PurchaseOrderProduct<Guid> element);

        Task Update(AuditLog auditLog, PurchaseOrderProduct<Guid> element);

        Task GetProductsForPurchaseOrder(AuditLog auditLog, Guid SupplierID, Guid ContractID, string email);

        Task Delete(AuditLog auditLog, PurchaseOrderProduct<Guid> element);

        /// <summary>
        /// Receives its input as a Dictionary&lt;string, object&gt;, so keys and value types are
        /// not checked at compile time; the caller must supply whatever keys the implementation
        /// reads.
        /// </summary>
        Task RejectPurchaseOrderProducts(AuditLog auditLog, Dictionary<string, object> dic);

        Task<GridResult<PurchaseOrderProduct<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<PurchaseOrderProduct<Guid>>> GetListParent2(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        /// <summary>
        /// Takes raw XElement nodes rather than typed entities, so any mapping from XML to
        /// PurchaseOrderProduct happens behind this contract.
        /// </summary>
        Task<GridResult<PurchaseOrderProduct<Guid>>> CargueArchivoAsync(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, GridOptions gridOptions = null);

        Task UpdateQuantitySupplierTaked(AuditLog auditLog, List<PurchaseOrderProduct<Guid>> element);
    }

    public interface IPurchaseOrderService : IDisposable
    {
        IEnumerable<PurchaseOrder<Guid>> ContractProductList { get; }

        Task<PurchaseOrder<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<PurchaseOrder<Guid>> Add(AuditLog auditLog, PurchaseOrder<Guid> element);

        Task Update(AuditLog auditLog, PurchaseOrder<Guid> element);

        Task Delete(AuditLog auditLog, PurchaseOrder<Guid> element);

        Task<GridResult<PurchaseOrder<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        /// <summary>
        /// Takes typed PurchaseOrderProduct entities, whereas CargueArchivoAsync on the product
        /// contract takes XElement nodes.
        /// </summary>
        Task<GridResult<PurchaseOrder<Guid>>> CargueArchivo(AuditLog auditLog, List<PurchaseOrderProduct<Guid>> ListOrders, Guid identifier, string email, GridOptions gridOptions = null);

        /// <summary>
        /// Takes XElement nodes like CargueArchivoAsync, plus a ReasonID Guid and a Reason string,
        /// and returns no result.
        /// </summary>
        Task ConfirmPurchaseOrder(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, Guid ReasonID, String Reason);

        Task<GridResult<PurchaseOrder<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        Task GeneratePurchaseOrderTemplate(AuditLog auditLog, string email);

        /// <summary>
        /// The only method in this file with no AuditLog parameter, so a call to it carries no
        /// audit record through this contract.
        /// </summary>
        Task<GridResult<PurchaseOrder<Guid>>> GetListPurchaseOrderToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
    }
}
