/*
 * ProxyBase specialised for AuditEntity<Guid> with one added operation, DoAudit, which hands an
 * audit log and a file descriptor to Call under that name.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Audit;
using Galsavel.Sinapsis.Core.FileManager;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class AuditEntityProxy : ProxyBase<AuditEntity<Guid>>
    {
        public AuditEntityProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task DoAudit(AuditLog auditLog, FileDescriptor file) => Call("DoAudit", new { auditLog, file });
    }
}
