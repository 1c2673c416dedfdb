/*
 * Declares a disposable async contract for AwardChangeReason<Guid> records. Get and GetList take
 * no AuditLog while the three writes do, so only writes carry audit data. GetList's gridOptions
 * defaults to null, and the list property is read without awaiting.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IAwardChangeReasonService : IDisposable
    {
        #region Properties
        IEnumerable<AwardChangeReason<Guid>> AwardChangeReasonList { get; }
        #endregion

        #region Service Operations
        Task<AwardChangeReason<Guid>> Get(Guid identifer);

        Task<AwardChangeReason<Guid>> Add(AuditLog auditLog, AwardChangeReason<Guid> element);

        Task Update(AuditLog auditLog, AwardChangeReason<Guid> element);

        Task Delete(AuditLog auditLog, AwardChangeReason<Guid> element);

        Task<GridResult<AwardChangeReason<System.Guid>>> GetList(GridOptions gridOptions = null);
        #endregion
    }
}
