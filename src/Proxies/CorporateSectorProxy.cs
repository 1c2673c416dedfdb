/*
 * ProxyBase specialised for CorporateSector<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CorporateSectorProxy : ProxyBase<CorporateSector<Guid>>
    {
        public CorporateSectorProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
