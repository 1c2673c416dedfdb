/*
 * TemplatePodiumCriteriaTemplate client keyed by Guid that adds one read of a parent's records.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class TemplatePodiumCriteriaTemplateProxy : ProxyBase<TemplatePodiumCriteriaTemplate<Guid>>
    {
        public TemplatePodiumCriteriaTemplateProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Sends only identifer: no GridOptions go with this list read, though it still answers a
        /// GridResult.
        /// </summary>
        public Task<GridResult<TemplatePodiumCriteriaTemplate<Guid>>> GetListParent(Guid identifer) => Call<GridResult<TemplatePodiumCriteriaTemplate<Guid>>>("GetListParent", new { identifer });
    }
}
