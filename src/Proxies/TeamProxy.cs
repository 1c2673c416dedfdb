/*
 * Team client keyed by Guid; adds no operations, passing useCredentials to ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Team;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class TeamProxy : ProxyBase<Team<Guid>>
    {
        public TeamProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
