/*
 * Declares asynchronous data-access contracts for eight catalogue entity kinds. Each is keyed by
 * Guid and each is disposable, so callers should release an instance when done, for example with a
 * using block. Reads (Get, GetList and the list properties) take no AuditLog. Add, Update and
 * Delete each take one as their first argument, so a caller writing through these contracts must
 * have an audit record ready. Add returns a Task carrying an entity of the same type, while Update
 * and Delete complete with no result.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Core.Infrastructure;
    using Core.Audit;
    using Core.Domain.IFF;
    using Core.Domain.RALLANO;
    using System.Collections.Generic;

    /// <summary>
    /// Its list property is synchronous while every other member returns a Task, so the property is
    /// the only member a caller cannot await.
    /// </summary>
    public interface IPodiumCriteriaTemplateService : IDisposable
    {
        /// <summary>
        /// Exposes the templates as a plain enumerable with no GridOptions, unlike GetList, which
        /// returns a GridResult.
        /// </summary>
        IEnumerable<PodiumCriteriaTemplate<Guid>> PodiumCriteriaTemplateList { get; }

        /// <summary>
        /// Takes only the Guid and no AuditLog, so a read by key is not tied to an audit record
        /// through this contract.
        /// </summary>
        Task<PodiumCriteriaTemplate<Guid>> Get(Guid identifer);

        Task<PodiumCriteriaTemplate<Guid>> Add(AuditLog auditLog, PodiumCriteriaTemplate<Guid> element);

        Task Update(AuditLog auditLog, PodiumCriteriaTemplate<Guid> element);

        Task Delete(AuditLog auditLog, PodiumCriteriaTemplate<Guid> element);

        /// <summary>
        /// GridOptions is optional and defaults to null, so GetList() can be called with no
        /// arguments; how a null GridOptions is treated is left to the implementation.
        /// </summary>
        Task<GridResult<PodiumCriteriaTemplate<Guid>>> GetList(GridOptions gridOptions = null);
    }

    /// <summary>
    /// Unlike the other contracts in this file, this one has no GetList, so product qualities can
    /// only be read all at once through ProductQualityList or one at a time through Get.
    /// </summary>
    public interface IProductQualityService : IDisposable
    {
        IEnumerable<ProductQuality<Guid>> ProductQualityList { get; }

        Task<ProductQuality<Guid>> Get(Guid identifer);

        Task<ProductQuality<Guid>> Add(AuditLog auditLog, ProductQuality<Guid> element);

        Task Update(AuditLog auditLog, ProductQuality<Guid> element);

        Task Delete(AuditLog auditLog, ProductQuality<Guid> element);
    }

    public interface IProductTypeService : IDisposable
    {
        IEnumerable<ProductType<Guid>> ProductTypeList { get; }

        Task<ProductType<Guid>> Get(Guid identifer);

        Task<ProductType<Guid>> Add(AuditLog auditLog, ProductType<Guid> element);

        Task Update(AuditLog auditLog, ProductType<Guid> element);

        Task Delete(AuditLog auditLog, ProductType<Guid> element);

        Task<GridResult<ProductType<Guid>>> GetList(GridOptions gridOptions = null);
    }

    public interface IPurchaseMethodService : IDisposable
    {
        IEnumerable<PurchaseMethod<Guid>> PurchaseMethodList { get; }

        Task<PurchaseMethod<Guid>> Get(Guid identifer);

        Task<PurchaseMethod<Guid>> Add(AuditLog auditLog, PurchaseMethod<Guid> element);

        Task Update(AuditLog auditLog, PurchaseMethod<Guid> element);

        Task Delete(AuditLog auditLog, PurchaseMethod<Guid> element);

        Task<GridResult<PurchaseMethod<Guid>>> GetList(GridOptions gridOptions = null);
    }

    public interface IPurchaseOrderReasonService : IDisposable
    {
        IEnumerable<PurchaseOrderReason<Guid>> PurchaseOrderReasonList { get; }

        Task<PurchaseOrderReason<Guid>> Get(Guid identifer);

        Task<PurchaseOrderReason<Guid>> Add(AuditLog auditLog, PurchaseOrderReason<Guid> element);

        Task Update(AuditLog auditLog, PurchaseOrderReason<Guid> element);

        Task Delete(AuditLog auditLog, PurchaseOrderReason<Guid> element);

        Task<GridResult<PurchaseOrderReason<Guid>>> GetList(GridOptions gridOptions = null);
    }

    public interface IPurchaseOrderStatusService : IDisposable
    {
        IEnumerable<PurchaseOrderStatus<Guid>> PurchaseOrderStatusList { get; }

        Task<PurchaseOrderStatus<Guid>> Get(Guid identifer);

        Task<PurchaseOrderStatus<Guid>> Add(AuditLog auditLog, PurchaseOrderStatus<Guid> element);

        Task Update(AuditLog auditLog, PurchaseOrderStatus<Guid> element);

        Task Delete(AuditLog auditLog, PurchaseOrderStatus<Guid> element);

        Task<GridResult<PurchaseOrderStatus<Guid>>> GetList(GridOptions gridOptions = null);
    }

    public interface IPurchaseOrderTypeService : IDisposable
    {
        IEnumerable<PurchaseOrderType<Guid>> PurchaseOrderTypeList { get; }

        Task<PurchaseOrderType<Guid>> Get(Guid identifer);

        Task<PurchaseOrderType<Guid>> Add(AuditLog auditLog, PurchaseOrderType<Guid> element);

        Task Update(AuditLog auditLog, PurchaseOrderType<Guid> element);

        Task Delete(AuditLog auditLog, PurchaseOrderType<Guid> element);

        Task<GridResult<PurchaseOrderType<Guid>>> GetList(GridOptions gridOptions = null);
    }

    /// <summary>
    /// Has the same members as the purchase order reason, status and type contracts, differing only
    /// in the entity type it carries.
    /// </summary>
    public interface IRehabilitateReasonService : IDisposable
    {
        IEnumerable<RehabilitateReason<Guid>> RehabilitateReasonList { get; }

        Task<RehabilitateReason<Guid>> Get(Guid identifer);

        Task<RehabilitateReason<Guid>> Add(AuditLog auditLog, RehabilitateReason<Guid> element);

        Task Update(AuditLog auditLog, RehabilitateReason<Guid> element);

        Task Delete(AuditLog auditLog, RehabilitateReason<Guid> element);

        Task<GridResult<RehabilitateReason<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
