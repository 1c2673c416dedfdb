/*
 * Remote client for FeatureConfigurationCompany<Guid>. It adds a list filtered by several values
 * to the standard operations, each posted as JSON through ProxyBase.Call.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Feature;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class FeatureConfigurationCompanyProxy : ProxyBase<FeatureConfigurationCompany<Guid>>
    {
        public FeatureConfigurationCompanyProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Sends two Guids and a string under the keys identifer, identifer3 and identifer2, as
        /// spelled, together with the audit log and the grid options.
        /// </summary>
        public Task<GridResult<FeatureConfigurationCompany<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<FeatureConfigurationCompany<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });
    }
}
