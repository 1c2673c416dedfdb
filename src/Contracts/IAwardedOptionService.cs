/*
 * Declares a disposable async contract for AwardedOption<Guid> records, shaped like the award
 * change reason contract. Reads by Guid and grid listing need no AuditLog, each write needs one,
 * and AwardedOptionList is a synchronous IEnumerable.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IAwardedOptionService : IDisposable
    {
        #region Properties
        IEnumerable<AwardedOption<Guid>> AwardedOptionList { get; }
        #endregion

        #region Service Operations
        Task<AwardedOption<Guid>> Get(Guid identifer);

        Task<AwardedOption<Guid>> Add(AuditLog auditLog, AwardedOption<Guid> element);

        Task Update(AuditLog auditLog, AwardedOption<Guid> element);

        Task Delete(AuditLog auditLog, AwardedOption<Guid> element);

        Task<GridResult<AwardedOption<System.Guid>>> GetList(GridOptions gridOptions = null);
        #endregion
    }
}
