/*
 * Remote client for Manufacturer<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ManufacturerProxy : ProxyBase<Manufacturer<Guid>>
    {
        public ManufacturerProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
