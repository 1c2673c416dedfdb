/*
 * Declares asynchronous get, add, update, delete and filtered-list operations for bidding work
 * data keyed by Guid, plus a synchronous BiddingWorkDataList property. It also has three
 * per-product operations that take a bidding product instead of a work data record.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingWorkDataService : IDisposable

    {
        IEnumerable<BiddingWorkData<Guid>> BiddingWorkDataList { get; }

        Task<BiddingWorkData<Guid>> Get(AuditLog auditlog, Guid identifer);

        Task<BiddingWorkData<Guid>> Add(AuditLog auditLog, BiddingWorkData<Guid> element);

        Task Update(AuditLog auditLog, BiddingWorkData<Guid> element);

        Task Delete(AuditLog auditLog, BiddingWorkData<Guid> element);

        Task<GridResult<BiddingWorkData<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        /// <summary>
        /// These three members take a BiddingProduct rather than a BiddingWorkData and return a
        /// bare Task, so callers get no work data record back.
        /// </summary>
        Task InsertBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element);

        Task DeleteBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element);

        Task UpdateBiddingWorkDataIndividualProduct(AuditLog auditLog, BiddingProduct<Guid> element);

    }
}
