/*
 * Remote client for LogisticCompany<Guid> records, with only the standard inherited operations.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class LogisticCompanyProxy : ProxyBase<LogisticCompany<Guid>>
    {
        public LogisticCompanyProxy(bool useCredentials) : base(useCredentials)
        {
        }
    }
}
