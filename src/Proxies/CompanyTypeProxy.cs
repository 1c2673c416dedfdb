/*
 * ProxyBase specialised for CompanyType<Guid>; its only member is a constructor forwarding
 * useCredentials.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CompanyTypeProxy : ProxyBase<CompanyType<Guid>>
    {
        public CompanyTypeProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
