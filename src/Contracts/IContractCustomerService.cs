/*
 * Declares the asynchronous contract for ContractCustomer<Guid>: a get by Guid, add, update and
 * delete, and four list queries that each take an AuditLog. The list queries return GridResult
 * values and accept optional GridOptions.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Contract;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IContractCustomerService : IDisposable
    {
        Task<ContractCustomer<Guid>> Get(AuditLog auditLog, Guid identifer);
        Task<ContractCustomer<Guid>> Add(AuditLog auditLog, ContractCustomer<Guid> element);
        Task Update(AuditLog auditLog, ContractCustomer<Guid> element);
        Task Delete(AuditLog auditLog, ContractCustomer<Guid> element);
        Task<GridResult<ContractCustomer<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        Task<GridResult<ContractCustomer<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);
        /// <summary>
        /// Same parameters as GetListParent, but a separate member, so an implementation may filter
        /// differently.
        /// </summary>
        Task<GridResult<ContractCustomer<Guid>>> GetListParentOption(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);
        /// <summary>
        /// Parameter order is identifer, identifer3, then the string identifer2; swapping the two
        /// Guids still compiles.
        /// </summary>
        Task<GridResult<ContractCustomer<Guid>>> GetListParent2(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
    }
}
