/*
 * ProxyBase specialised for Company<Guid>; only a constructor forwarding useCredentials is
 * declared.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Company;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CompanyProxy : ProxyBase<Company<Guid>>
    {
        public CompanyProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
