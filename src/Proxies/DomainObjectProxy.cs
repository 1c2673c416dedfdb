/*
 * Remote client for DomainObject<Guid> with only the standard operations; it imports Proxies to
 * reach ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class DomainObjectProxy : ProxyBase<DomainObject<Guid>>
    {
        public DomainObjectProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
