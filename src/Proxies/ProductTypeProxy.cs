/*
 * Remote client for ProductType<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ProductTypeProxy : ProxyBase<ProductType<Guid>>
    {
        public ProductTypeProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
