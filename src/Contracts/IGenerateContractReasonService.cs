using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to GenerateContractReason
    /// </summary>
    public interface IGenerateContractReasonService : IDisposable
    {
        /// <summary>
        /// GenerateContractReason List
        /// </summary>
        IEnumerable<GenerateContractReason<Guid>> GenerateContractReasonList { get; }
        /// <summary>
        /// Get the specific GenerateContractReason
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>GenerateContractReason found</returns>
        Task<GenerateContractReason<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific GenerateContractReason.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The GenerateContractReason Entity.</param>
        /// <returns></returns>
        Task<GenerateContractReason<Guid>> Add(AuditLog auditLog, GenerateContractReason<Guid> element);
        /// <summary>
        /// To update an entity in specific GenerateContractReason.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The GenerateContractReason Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, GenerateContractReason<Guid> element);
        /// <summary>
        /// To delete an entity in specific GenerateContractReason.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The GenerateContractReason Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, GenerateContractReason<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for GenerateContractReason.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<GenerateContractReason<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
