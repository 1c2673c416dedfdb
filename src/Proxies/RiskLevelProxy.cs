/*
 * Remote client for RiskLevel<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class RiskLevelProxy : ProxyBase<RiskLevel<Guid>>
    {
        public RiskLevelProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
