/*
 * Remote client for dashboard graphics. It extends the non-generic ProxyBase, so it has none of
 * the standard entity operations, only GetGraphic.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Data;
using Galsavel.Sinapsis.Core.Domain.Dashboard;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class DashboardProxy : ProxyBase
    {
        public DashboardProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The key is auditlog, in lower case as the parameter is spelled, because the serializer
        /// options set no naming policy.
        /// </summary>
        public Task<GridResult<Dashboard<Guid>>> GetGraphic(AuditLog auditlog, GraficaDashboardAdmin grafica) => Call<GridResult<Dashboard<Guid>>>("GetGraphic", new { auditlog, grafica });
    }
}
