/*
 * Remote client for IntegrationMode<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class IntegrationModeProxy : ProxyBase<IntegrationMode<Guid>>
    {
        public IntegrationModeProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
