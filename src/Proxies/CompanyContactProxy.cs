/*
 * ProxyBase specialised for CompanyContact<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Company;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CompanyContactProxy : ProxyBase<CompanyContact<Guid>>
    {
        public CompanyContactProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
