/*
 * Remote client for PaymentMethod<Guid> with only the standard operations; it imports Proxies to
 * reach ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class PaymentMethodProxy : ProxyBase<PaymentMethod<Guid>>
    {
        public PaymentMethodProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
