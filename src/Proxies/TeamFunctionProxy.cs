/*
 * TeamFunction client keyed by Guid; adds no operations and passes useCredentials to ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class TeamFunctionProxy : ProxyBase<TeamFunction<Guid>>
    {
        public TeamFunctionProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
