/*
 * Contract for RiskLevel records with Guid keys: a synchronous list property, lookup by Guid, add,
 * update and delete that each take an AuditLog, and a grid query that returns a GridResult.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IRiskLevelService : IDisposable
    {
        IEnumerable<RiskLevel<Guid>> RiskLevelList { get; }

        Task<RiskLevel<Guid>> Get(Guid identifer);

        Task<RiskLevel<Guid>> Add(AuditLog auditLog, RiskLevel<Guid> element);

        Task Update(AuditLog auditLog, RiskLevel<Guid> element);

        Task Delete(AuditLog auditLog, RiskLevel<Guid> element);

        /// <summary>
        /// Omitting gridOptions makes the callee receive null.
        /// </summary>
        Task<GridResult<RiskLevel<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
