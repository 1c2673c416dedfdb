/*
 * Remote client for PurchaseOrderType<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchaseOrderTypeProxy : ProxyBase<PurchaseOrderType<Guid>>
    {
        public PurchaseOrderTypeProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
