/*
 * ProxyBase specialised for ContractProductLockReason<Guid>; it declares only a constructor that
 * passes useCredentials to the base.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ContractProductLockReasonProxy : ProxyBase<ContractProductLockReason<Guid>>
    {
        public ContractProductLockReasonProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
