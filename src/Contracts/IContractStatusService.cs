/*
 * Declares storage operations for ContractStatus<Guid>, with an AuditLog required only on the
 * three writes.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IContractStatusService : IDisposable
    {
        /// <summary>
        /// A synchronous enumerable, unlike the Task-returning members.
        /// </summary>
        IEnumerable<ContractStatus<Guid>> ContractStatusList { get; }

        /// <summary>
        /// Takes no AuditLog, as GetList does.
        /// </summary>
        Task<ContractStatus<Guid>> Get(Guid identifer);
        Task<ContractStatus<Guid>> Add(AuditLog auditLog, ContractStatus<Guid> element);
        Task Update(AuditLog auditLog, ContractStatus<Guid> element);
        Task Delete(AuditLog auditLog, ContractStatus<Guid> element);
        Task<GridResult<ContractStatus<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
