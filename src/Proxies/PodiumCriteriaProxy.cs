/*
 * Remote client for PodiumCriteria<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PodiumCriteriaProxy : ProxyBase<PodiumCriteria<Guid>>
    {
        public PodiumCriteriaProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
