/*
 * Variable client keyed by Guid; adds no operations, passing useCredentials to ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class VariableProxy : ProxyBase<Variable<Guid>>
    {
        public VariableProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
