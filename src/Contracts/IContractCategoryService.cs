/*
 * Declares the asynchronous get, add, update, delete and list operations for
 * ContractCategory<Guid>, each scoped by an AuditLog argument. It has three list queries:
 * unfiltered, by a parent Guid, and paged by an id, each returning a GridResult.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Contract;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IContractCategoryService : IDisposable
    {
        Task<ContractCategory<Guid>> Get(AuditLog auditLog, Guid identifer);
        Task<ContractCategory<Guid>> Add(AuditLog auditLog, ContractCategory<Guid> element);
        Task Update(AuditLog auditLog, ContractCategory<Guid> element);
        Task Delete(AuditLog auditLog, ContractCategory<Guid> element);
        /// <summary>
        /// gridOptions defaults to null, so callers may omit it; what a null value means is left to
        /// the implementation.
        /// </summary>
        Task<GridResult<ContractCategory<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        Task<GridResult<ContractCategory<Guid>>> GetListParent(AuditLog auditLog, Guid id, GridOptions gridOptions = null);
        Task<GridResult<ContractCategory<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions = null);

    }
}
