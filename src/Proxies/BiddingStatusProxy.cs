using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class BiddingStatusProxy : ProxyBase<BiddingStatus<Guid>>
    {
        /// <summary>
        /// Passes useCredentials straight to ProxyBase; no operations are added here.
        /// </summary>
        public BiddingStatusProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
