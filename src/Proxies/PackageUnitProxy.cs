/*
 * Remote client for PackageUnit<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PackageUnitProxy : ProxyBase<PackageUnit<Guid>>
    {
        public PackageUnitProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
