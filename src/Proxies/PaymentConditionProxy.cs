/*
 * Remote client for PaymentCondition<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PaymentConditionProxy : ProxyBase<PaymentCondition<Guid>>
    {
        public PaymentConditionProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
