/*
 * Declares the asynchronous contract for ContractProduct<Guid>. It covers get, add, update and
 * delete, plus list queries that are unfiltered, by a parent Guid, or by two Guids and a string.
 * Every Task-returning member takes an AuditLog.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Contract;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IContractProductService : IDisposable
    {
        /// <summary>
        /// Exposed synchronously, unlike the awaited queries below.
        /// </summary>
        IEnumerable<ContractProduct<Guid>> ContractProductList { get; }

        Task<ContractProduct<Guid>> Get(AuditLog auditLog, Guid identifer);
        Task<ContractProduct<Guid>> Add(AuditLog auditLog, ContractProduct<Guid> element);
        Task Update(AuditLog auditLog, ContractProduct<Guid> element);
        Task Delete(AuditLog auditLog, ContractProduct<Guid> element);
        Task<GridResult<ContractProduct<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        Task<GridResult<ContractProduct<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);
        /// <summary>
        /// Parameter order is identifer, identifer3, then identifer2.
        /// </summary>
        Task<GridResult<ContractProduct<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
    }
}
