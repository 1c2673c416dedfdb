/*
 * Remote client for PurchaseOrderStatus<Guid> records, with only the standard inherited
 * operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchaseOrderStatusProxy : ProxyBase<PurchaseOrderStatus<Guid>>
    {
        public PurchaseOrderStatusProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
