/*
 * Declares asynchronous get, add, update, delete and list operations for bidding statuses keyed by
 * Guid. Each takes an AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingStatusService : IDisposable

    {
        Task<BiddingStatus<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<BiddingStatus<Guid>> Add(AuditLog auditLog, BiddingStatus<Guid> element);

        Task Update(AuditLog auditLog, BiddingStatus<Guid> element);

        Task Delete(AuditLog auditLog, BiddingStatus<Guid> element);

        /// <summary>
        /// Unlike the other bidding lookups, this list takes no parent identifier, only optional
        /// grid options.
        /// </summary>
        Task<GridResult<BiddingStatus<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
