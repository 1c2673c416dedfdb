/*
 * SalesExperience client keyed by Guid; declares no operations of its own and hands useCredentials
 * unchanged to ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class SalesExperienceProxy : ProxyBase<SalesExperience<Guid>>
    {
        public SalesExperienceProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
