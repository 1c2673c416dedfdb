/*
 * ProxyBase specialised for CompanyTypeLicense<Guid>; it declares only a constructor that passes
 * useCredentials to the base.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class CompanyTypeLicenseProxy : ProxyBase<CompanyTypeLicense<Guid>>
    {
        public CompanyTypeLicenseProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
