/*
 * Contract for Team records with Guid keys in which every declared method, reads included, takes
 * an AuditLog as its first argument, and results come back only through awaited tasks.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Team;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ITeamService : IDisposable
    {
        Task<Team<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<Team<Guid>> Add(AuditLog auditLog, Team<Guid> element);

        Task Update(AuditLog auditLog, Team<Guid> element);

        Task Delete(AuditLog auditLog, Team<Guid> element);

        Task<GridResult<Team<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
