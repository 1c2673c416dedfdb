/*
 * Remote client for PurchaseMethod<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchaseMethodProxy : ProxyBase<PurchaseMethod<Guid>>
    {
        public PurchaseMethodProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
