/*
 * Declares operations for Contract<Guid>, the type in the Core.Domain.Contract namespace. These
 * are a single get, a batched add, update, delete, and several GridResult list queries. All
 * members except GetListContractToSupplier take an AuditLog.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IContractService : IDisposable
    {
        /// <summary>
        /// Core resolves against the enclosing Galsavel.Sinapsis namespaces, since this file has no
        /// using for the Core.Domain.Contract namespace.
        /// </summary>
        Task<Core.Domain.Contract.Contract<Guid>> Get(AuditLog auditlog, Guid identifer);
        /// <summary>
        /// Unlike the other services, Add takes and returns a whole List plus an Email string
        /// instead of a single element.
        /// </summary>
        Task<List<Core.Domain.Contract.Contract<Guid>>> Add(AuditLog auditLog, List<Core.Domain.Contract.Contract<Guid>> element, string Email);   
        Task Update(AuditLog auditLog, Core.Domain.Contract.Contract<Guid> element);
        Task Delete(AuditLog auditLog, Core.Domain.Contract.Contract<Guid> element);
        Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null);
        Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetListParent(AuditLog auditlog, Guid identifer, GridOptions gridOptions = null);
        Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
        Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetListParentOption(AuditLog auditlog, Guid identifer, GridOptions gridOptions = null);
        /// <summary>
        /// Takes only an AuditLog and optional grid options; any paging comes through gridOptions.
        /// </summary>
        Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetListPaging(AuditLog auditlog, GridOptions gridOptions = null);
        Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetContractsforPurchaseOrderCreate(AuditLog auditLog, GridOptions gridOptions = null);
        /// <summary>
        /// The only member here with no AuditLog argument; its filter uses two Guids and a string
        /// in the order identifer, identifer3, identifer2.
        /// </summary>
        Task<GridResult<Core.Domain.Contract.Contract<Guid>>> GetListContractToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

    }
}
