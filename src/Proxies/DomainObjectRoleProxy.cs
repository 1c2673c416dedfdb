/*
 * Remote client for DomainObjectRole<Guid>. It adds two role-filtered paged lists to the standard
 * operations. Each call is posted as JSON to EndPointService/operation, and a failing status
 * throws HttpRequestException.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Data;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class DomainObjectRoleProxy : ProxyBase<DomainObjectRole<Guid>>
    {
        public DomainObjectRoleProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Role goes as a string, while Entity and View carry the Modulos and Vistas values; all of
        /// them use their capitalized names as keys.
        /// </summary>
        public Task<GridResult<DomainObjectRole<Guid>>> GetInformation(AuditLog auditLog, string Role, Modulos Entity, Vistas View, GridOptions gridOptions) => Call<GridResult<DomainObjectRole<Guid>>>("GetInformation", new { auditLog, Role, Entity, View, gridOptions });

        /// <summary>
        /// RoleID and DomainEntityID keep their capitals in the JSON, since no naming policy is
        /// set.
        /// </summary>
        public Task<GridResult<DomainObjectRole<Guid>>> GetDomainObjectRoleRbyRole_View(AuditLog auditLog, Guid RoleID, Guid DomainEntityID, GridOptions gridOptions) => Call<GridResult<DomainObjectRole<Guid>>>("GetDomainObjectRoleRbyRole_View", new { auditLog, RoleID, DomainEntityID, gridOptions });
    }
}
