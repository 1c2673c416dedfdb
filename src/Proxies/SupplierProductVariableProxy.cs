/*
 * SupplierProductVariable client keyed by Guid; adds no operations and hands useCredentials to
 * ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Supplier;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class SupplierProductVariableProxy : ProxyBase<SupplierProductVariable<Guid>>
    {
        public SupplierProductVariableProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
