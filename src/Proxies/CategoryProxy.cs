/*
 * ProxyBase specialised for Category<Guid>; only a constructor forwarding useCredentials is
 * declared.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CategoryProxy : ProxyBase<Category<Guid>>
    {
        public CategoryProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
