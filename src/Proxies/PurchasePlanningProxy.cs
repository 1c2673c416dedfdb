/*
 * Remote client for PurchasePlanning<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class PurchasePlanningProxy : ProxyBase<PurchasePlanning<Guid>>
    {
        public PurchasePlanningProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
