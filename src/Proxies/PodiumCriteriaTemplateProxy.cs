/*
 * Remote client for PodiumCriteriaTemplate<Guid> records, with only the standard inherited
 * operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PodiumCriteriaTemplateProxy : ProxyBase<PodiumCriteriaTemplate<Guid>>
    {
        public PodiumCriteriaTemplateProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
