/*
 * Declares asynchronous get, add, update, delete, export and filtered-list operations for bidding
 * records keyed by Guid. Every member takes an AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingService : IDisposable
    {
        Task<Bidding<Guid>> Get(AuditLog auditlog, Guid identifer);

        Task<Bidding<Guid>> Add(AuditLog auditLog, Bidding<Guid> element);

        Task Update(AuditLog auditLog, Bidding<Guid> element);

        /// <summary>
        /// Returns a bare Task, so no exported content comes back to the caller.
        /// </summary>
        Task ExportBidding(AuditLog auditLog, Guid Id, string email);

        Task Delete(AuditLog auditLog, Bidding<Guid> element);

        Task<GridResult<Bidding<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
    }
}
