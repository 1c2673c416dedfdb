/*
 * Declares a disposable contract for BiddingCustomer<Guid> records where each call takes an
 * AuditLog. Besides Get, the writes and the grid queries, it exposes CustomerByBidding, which
 * returns Customer<Guid> items for a bidding Guid.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingCustomerService : IDisposable
    {
        /// <summary>
        /// The only synchronous member here: it returns an IEnumerable directly instead of a Task,
        /// so callers do not await it.
        /// </summary>
        IEnumerable<Customer<Guid>> CustomerByBidding(AuditLog auditLog, Guid Bidding);

        #region Service Operations
        Task<BiddingCustomer<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<BiddingCustomer<Guid>> Add(AuditLog auditLog, BiddingCustomer<Guid> element);

        Task Update(AuditLog auditLog, BiddingCustomer<Guid> element);

        Task Delete(AuditLog auditLog, BiddingCustomer<Guid> element);

        Task<GridResult<BiddingCustomer<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);

        Task<GridResult<BiddingCustomer<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<BiddingCustomer<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        /// <summary>
        /// The Guid parameters come first, identifer then identifer3, and the string identifer2
        /// comes last.
        /// </summary>
        Task<GridResult<BiddingCustomer<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
        #endregion
    }
}
