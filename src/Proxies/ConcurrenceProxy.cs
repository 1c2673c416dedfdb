/*
 * ProxyBase specialised for Concurrence<Guid>, adding a paged lookup by code and a single-record
 * lookup by document. Both are forwarded to Call<T> under their own names.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Concurrence;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class ConcurrenceProxy : ProxyBase<Concurrence<Guid>>
    {
        public ConcurrenceProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<Concurrence<Guid>>> GetByCode(AuditLog auditLog, string Code, GridOptions gridOptions) => Call<GridResult<Concurrence<Guid>>>("GetByCode", new { auditLog, Code, gridOptions });

        /// <summary>
        /// Returns one Concurrence&lt;Guid&gt; rather than a GridResult, and sends no GridOptions.
        /// </summary>
        public Task<Concurrence<Guid>> GetByDocument(AuditLog auditLog, Guid identifer) => Call<Concurrence<Guid>>("GetByDocument", new { auditLog, identifer });
    }
}
