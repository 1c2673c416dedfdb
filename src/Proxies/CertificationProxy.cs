/*
 * ProxyBase specialised for Certification<Guid>; it declares only a constructor that passes
 * useCredentials to the base.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class CertificationProxy : ProxyBase<Certification<Guid>>
    {
        public CertificationProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
