/*
 * Contract for TeamMember records with Guid keys in which every declared method takes an AuditLog
 * first, including both reads and both list queries; there is no list property.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Team;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ITeamMemberService : IDisposable
    {
        Task<TeamMember<Guid>> Get(AuditLog auditlog, Guid identifer);

        Task<TeamMember<Guid>> Add(AuditLog auditLog, TeamMember<Guid> element);

        Task Update(AuditLog auditLog, TeamMember<Guid> element);

        Task Delete(AuditLog auditLog, TeamMember<Guid> element);

        /// <summary>
        /// Unlike GetList, this takes no GridOptions, only the Guid.
        /// </summary>
        Task<GridResult<TeamMember<Guid>>> GetListParent(AuditLog auditlog, Guid identifer);

        Task<GridResult<TeamMember<Guid>>> GetList(AuditLog auditlog, GridOptions gridOptions = null);
    }
}
