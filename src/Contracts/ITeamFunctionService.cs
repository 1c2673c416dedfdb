/*
 * Contract for TeamFunction records with Guid keys, offering a synchronous enumerable property
 * next to awaited lookup, AuditLog-taking add, update and delete, and a grid query.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ITeamFunctionService : IDisposable
    {
        IEnumerable<TeamFunction<Guid>> TeamFunctionList { get; }

        Task<TeamFunction<Guid>> Get(Guid identifer);

        Task<TeamFunction<Guid>> Add(AuditLog auditLog, TeamFunction<Guid> element);

        Task Update(AuditLog auditLog, TeamFunction<Guid> element);

        Task Delete(AuditLog auditLog, TeamFunction<Guid> element);

        /// <summary>
        /// Leaving gridOptions out passes null.
        /// </summary>
        Task<GridResult<TeamFunction<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
