/*
 * Remote client for PurchaseOrderReason<Guid> records, with only the standard inherited
 * operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchaseOrderReasonProxy : ProxyBase<PurchaseOrderReason<Guid>>
    {
        public PurchaseOrderReasonProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
