/*
 * Remote client for DomainEntity<Guid> with only the standard operations; it imports Proxies to
 * reach ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class DomainEntityProxy : ProxyBase<DomainEntity<Guid>>
    {
        public DomainEntityProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
