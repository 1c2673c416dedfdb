/*
 * Remote client for GeographicalState<Guid>. It adds a filtered paged list to the standard
 * operations and imports Proxies to reach ProxyBase.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class GeographicalStateProxy : ProxyBase<GeographicalState<Guid>>
    {
        public GeographicalStateProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Unlike most list calls in these proxies, it sends no audit log, only identifer and
        /// gridOptions.
        /// </summary>
        public Task<GridResult<GeographicalState<Guid>>> GetListByIdOptionTwo(Guid identifer, GridOptions gridOptions) => Call<GridResult<GeographicalState<Guid>>>("GetListByIdOptionTwo", new { identifer, gridOptions });
    }
}
