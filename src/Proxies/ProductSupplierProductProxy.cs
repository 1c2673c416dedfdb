/*
 * Remote client for ProductSupplierProduct<Guid> records, with only the standard inherited
 * operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Product;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ProductSupplierProductProxy : ProxyBase<ProductSupplierProduct<Guid>>
    {
        public ProductSupplierProductProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
