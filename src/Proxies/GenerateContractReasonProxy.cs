using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    /// <summary>
    /// Only the standard ProxyBase&lt;T&gt; operations, for GenerateContractReason&lt;Guid&gt;.
    /// </summary>
    public class GenerateContractReasonProxy : ProxyBase<GenerateContractReason<Guid>>
    {
        public GenerateContractReasonProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
