/*
 * Role client keyed by Guid; adds no operations and hands useCredentials unchanged to ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class RoleProxy : ProxyBase<Role<Guid>>
    {
        public RoleProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
