/*
 * ProxyBase specialised for AwardChangeReason<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class AwardChangeReasonProxy : ProxyBase<AwardChangeReason<Guid>>
    {
        public AwardChangeReasonProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
