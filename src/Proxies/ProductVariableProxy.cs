/*
 * Remote client for ProductVariable<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Product;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ProductVariableProxy : ProxyBase<ProductVariable<Guid>>
    {
        public ProductVariableProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
