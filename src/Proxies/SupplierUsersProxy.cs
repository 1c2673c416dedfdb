/*
 * SupplierUsers client keyed by Guid; declares no operations of its own and hands useCredentials
 * to ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class SupplierUsersProxy : ProxyBase<SupplierUsers<Guid>>
    {
        public SupplierUsersProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
