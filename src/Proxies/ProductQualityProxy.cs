/*
 * Remote client for ProductQuality<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ProductQualityProxy : ProxyBase<ProductQuality<Guid>>
    {
        public ProductQualityProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
