/*
 * ProxyBase specialised for ContractStatus<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ContractStatusProxy : ProxyBase<ContractStatus<Guid>>
    {
        public ContractStatusProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
