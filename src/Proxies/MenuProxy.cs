/*
 * Remote client for Menu<Guid> with only the standard operations; it imports Proxies to reach
 * ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class MenuProxy : ProxyBase<Menu<Guid>>
    {
        public MenuProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
