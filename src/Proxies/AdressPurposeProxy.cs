/*
 * ProxyBase specialised for AdressPurpose<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class AdressPurposeProxy : ProxyBase<AdressPurpose<Guid>>
    {
        public AdressPurposeProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
