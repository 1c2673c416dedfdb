using System;
using Galsavel.Sinapsis.Core.Domain.Feature;

namespace Galsavel.Sinapsis.Services.Proxies
{
    /// <summary>
    /// Only the standard ProxyBase&lt;T&gt; operations, for FeatureConfiguration&lt;Guid&gt;.
    /// </summary>
    public class FeatureConfigurationProxy : ProxyBase<FeatureConfiguration<Guid>>
    {
        public FeatureConfigurationProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
