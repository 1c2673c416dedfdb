/*
 * ProxyBase specialised for Country<Guid>; only a constructor forwarding useCredentials is
 * declared.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CountryProxy : ProxyBase<Country<Guid>>
    {
        public CountryProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
