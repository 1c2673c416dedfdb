/*
 * ProxyBase specialised for Acknowledgment<Guid>; it declares only a constructor that passes
 * useCredentials to the base.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class AcknowledgmentProxy : ProxyBase<Acknowledgment<Guid>>
    {
        public AcknowledgmentProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
