/*
 * Declares asynchronous get, add, update and delete for bidding podium criteria keyed by Guid,
 * plus a paged lookup by one Guid. Every member takes an AuditLog, and implementers must also
 * supply Dispose.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingPodiumCriteriaService : IDisposable

    {
        Task<BiddingPodiumCriteria<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<BiddingPodiumCriteria<Guid>> Add(AuditLog auditLog, BiddingPodiumCriteria<Guid> element);

        Task Update(AuditLog auditLog, BiddingPodiumCriteria<Guid> element);

        Task Delete(AuditLog auditLog, BiddingPodiumCriteria<Guid> element);

        /// <summary>
        /// gridOptions defaults to null, so callers may omit it. Results come wrapped in GridResult
        /// rather than as a plain list.
        /// </summary>
        Task<GridResult<BiddingPodiumCriteria<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);
    }
}
