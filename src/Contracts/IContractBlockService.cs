/*
 * Declares an asynchronous contract to get, add, update, delete and list ContractBlock<Guid>
 * records. Every member takes an AuditLog first, so each call carries the caller's audit context.
 * List queries return a GridResult shaped by optional GridOptions, and the IDisposable base
 * obliges implementations to provide Dispose.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Contract;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IContractBlockService : IDisposable
    {
        Task<ContractBlock<Guid>> Get(AuditLog auditlog, Guid identifer);
        /// <summary>
        /// Add returns a ContractBlock&lt;Guid&gt;, while Update and Delete return a bare Task, so
        /// Add is the only write that hands an entity back.
        /// </summary>
        Task<ContractBlock<Guid>> Add(AuditLog auditLog, ContractBlock<Guid> element);
        Task Update(AuditLog auditLog, ContractBlock<Guid> element);
        Task Delete(AuditLog auditLog, ContractBlock<Guid> element);
        Task<GridResult<ContractBlock<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null);
        Task<GridResult<ContractBlock<Guid>>> GetListParent(AuditLog auditlog, Guid id, GridOptions gridOptions = null);
        /// <summary>
        /// Takes two Guids and a string; note the order is id, id3, then id2.
        /// </summary>
        Task<GridResult<ContractBlock<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid id, Guid id3, string id2, GridOptions gridOptions = null);
        Task<GridResult<ContractBlock<Guid>>> GetListPaginadoById(AuditLog auditlog, Guid id, GridOptions gridOptions = null);
    }
}
