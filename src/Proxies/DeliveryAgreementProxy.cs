/*
 * Remote client for DeliveryAgreement<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class DeliveryAgreementProxy : ProxyBase<DeliveryAgreement<Guid>>
    {
        public DeliveryAgreementProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
