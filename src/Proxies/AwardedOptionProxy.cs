/*
 * ProxyBase specialised for AwardedOption<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class AwardedOptionProxy : ProxyBase<AwardedOption<Guid>>
    {
        public AwardedOptionProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
