/*
 * ProxyBase specialised for CompanyAddress<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Company;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CompanyAddressProxy : ProxyBase<CompanyAddress<Guid>>
    {
        public CompanyAddressProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
