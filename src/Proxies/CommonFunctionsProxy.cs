/*
 * Uses the non-generic ProxyBase, so it is tied to no record type. SendEmailSupport forwards the
 * audit log, Body and email to Call under its own name.
 */
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class CommonFunctionsProxy : ProxyBase
    {
        public CommonFunctionsProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task SendEmailSupport(AuditLog auditLog, string Body, string email) => Call("SendEmailSupport", new { auditLog, Body, email });
    }
}
