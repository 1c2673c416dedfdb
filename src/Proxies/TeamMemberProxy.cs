/*
 * TeamMember client keyed by Guid that adds one read of a parent's members to ProxyBase.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Team;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class TeamMemberProxy : ProxyBase<TeamMember<Guid>>
    {
        public TeamMemberProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Unlike the other calls in these proxies, this one sends the AuditLog along with
        /// identifer and gridOptions.
        /// </summary>
        public Task<GridResult<TeamMember<Guid>>> GetListParent(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<TeamMember<Guid>>>("GetListParent", new { auditLog, identifer, gridOptions });
    }
}
