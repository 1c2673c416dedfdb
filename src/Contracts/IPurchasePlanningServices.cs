/*
 * Declares asynchronous contracts for purchase plannings and purchase planning products, both
 * disposable, keyed by Guid and requiring an AuditLog on every call. The product contract offers
 * three list reads: a plain list, a list by parent identifier and a list by QueryDefinition, each
 * taking optional GridOptions.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Core.Infrastructure;
    using Core.Audit;
    using Core.Domain.PurchasePlanning;

    public interface IPurchasePlanningProductService : IDisposable
    {
        Task<PurchasePlanningProduct<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<PurchasePlanningProduct<Guid>> Add(AuditLog auditLog, PurchasePlanningProduct<Guid> element);

        Task Update(AuditLog auditLog, PurchasePlanningProduct<Guid> element);

        Task Delete(AuditLog auditLog, PurchasePlanningProduct<Guid> element);

        Task<GridResult<PurchasePlanningProduct<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);

        Task<GridResult<PurchasePlanningProduct<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        /// <summary>
        /// Takes a QueryDefinition instead of an identifier, so the caller describes the selection
        /// itself; GridOptions still defaults to null.
        /// </summary>
        Task<GridResult<PurchasePlanningProduct<Guid>>> GetListPagingQuery(AuditLog auditLog, QueryDefinition query, GridOptions gridOptions = null);
    }

    public interface IPurchasePlanningService : IDisposable
    {
        Task<PurchasePlanning<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<PurchasePlanning<Guid>> Add(AuditLog auditLog, PurchasePlanning<Guid> element);

        Task Update(AuditLog auditLog, PurchasePlanning<Guid> element);

        Task Delete(AuditLog auditLog, PurchasePlanning<Guid> element);

        Task<GridResult<PurchasePlanning<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
