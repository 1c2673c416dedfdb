/*
 * Contract for SalesExperience records with Guid keys, combining a synchronous enumerable property
 * with awaited lookup, add, update, delete and grid listing.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISalesExperienceService : IDisposable
    {
        IEnumerable<SalesExperience<Guid>> SalesExperienceList { get; }

        Task<SalesExperience<Guid>> Get(Guid identifer);

        /// <summary>
        /// Add yields an element back to the caller, whereas Update and Delete return a bare Task.
        /// </summary>
        Task<SalesExperience<Guid>> Add(AuditLog auditLog, SalesExperience<Guid> element);

        Task Update(AuditLog auditLog, SalesExperience<Guid> element);

        Task Delete(AuditLog auditLog, SalesExperience<Guid> element);

        Task<GridResult<SalesExperience<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
