/*
 * Remote client for Customer<Guid> records that offers only the standard operations inherited from
 * ProxyBase<TEntity>.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Customer;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CustomerProxy : ProxyBase<Customer<Guid>>
    {
        public CustomerProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
