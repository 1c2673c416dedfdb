/*
 * ProxyBase specialised for AuditEntityCompany<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Membership;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class AuditEntityCompanyProxy : ProxyBase<AuditEntityCompany<Guid>>
    {
        public AuditEntityCompanyProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
