/*
 * Remote client for RehabilitateReason<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class RehabilitateReasonProxy : ProxyBase<RehabilitateReason<Guid>>
    {
        public RehabilitateReasonProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
