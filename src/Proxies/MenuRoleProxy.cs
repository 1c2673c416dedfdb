/*
 * Remote client for MenuRole<Guid>. It adds a lookup by role to the standard operations, posted as
 * JSON through ProxyBase.Call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class MenuRoleProxy : ProxyBase<MenuRole<Guid>>
    {
        public MenuRoleProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The result is read as a plain sequence, not a GridResult, and Draw is sent under its
        /// capitalized name.
        /// </summary>
        public Task<IEnumerable<MenuRole<Guid>>> GetMenuRoleRbyRole(AuditLog auditLog, Guid RoleID, bool Draw, GridOptions gridOptions) => Call<IEnumerable<MenuRole<Guid>>>("GetMenuRoleRbyRole", new { auditLog, RoleID, Draw, gridOptions });
    }
}
