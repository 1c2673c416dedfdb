/*
 * Remote client for Currency<Guid> records that offers only the standard operations inherited from
 * ProxyBase<TEntity>.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CurrencyProxy : ProxyBase<Currency<Guid>>
    {
        public CurrencyProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
