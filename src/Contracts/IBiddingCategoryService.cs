/*
 * Declares a disposable async contract for BiddingCategory<Guid> records in which each call takes
 * an AuditLog. Alongside Get, the three writes and GetList, it offers two Guid-filtered grid
 * queries, each with an optional GridOptions defaulting to null.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingCategoryService : IDisposable
    {
        #region Service Operations
        Task<BiddingCategory<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<BiddingCategory<Guid>> Add(AuditLog auditLog, BiddingCategory<Guid> element);

        Task Update(AuditLog auditLog, BiddingCategory<Guid> element);

        Task Delete(AuditLog auditLog, BiddingCategory<Guid> element);

        Task<GridResult<BiddingCategory<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);

        Task<GridResult<BiddingCategory<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        /// <summary>
        /// The Guid parameter is named Id here but identifer in GetListByIdOptionTwo, so callers
        /// using named arguments must use each name as written.
        /// </summary>
        Task<GridResult<BiddingCategory<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid Id, GridOptions gridOptions = null);
        #endregion
    }
}
