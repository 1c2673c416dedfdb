/*
 * Declares storage operations for ContractProductLockReason<Guid>. Only Add, Update and Delete
 * take an AuditLog. Get and GetList take none.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IContractProductLockReasonService : IDisposable
    {
        /// <summary>
        /// A synchronous enumerable property alongside the Task-based members, so callers can read
        /// it without awaiting.
        /// </summary>
        IEnumerable<ContractProductLockReason<Guid>> ContractProductLockReasonList { get; }

        Task<ContractProductLockReason<Guid>> Get(Guid identifer);
        Task<ContractProductLockReason<Guid>> Add(AuditLog auditLog, ContractProductLockReason<Guid> element);
        Task Update(AuditLog auditLog, ContractProductLockReason<Guid> element);
        Task Delete(AuditLog auditLog, ContractProductLockReason<Guid> element);
        Task<GridResult<ContractProductLockReason<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
