/*
 * TypeSaleTax client keyed by Guid; adds no operations, passing useCredentials to ProxyBase.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class TypeSaleTaxProxy : ProxyBase<TypeSaleTax<Guid>>
    {
        public TypeSaleTaxProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
