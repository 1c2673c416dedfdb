/*
 * ProxyBase specialised for City<Guid>, adding one paged read. It sends a Guid and GridOptions,
 * with no AuditLog, to Call under the name GetListByIdOptionTwo.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CityProxy : ProxyBase<City<Guid>>
    {
        public CityProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<City<Guid>>> GetListByIdOptionTwo(Guid identifer, GridOptions gridOptions) => Call<GridResult<City<Guid>>>("GetListByIdOptionTwo", new { identifer, gridOptions });
    }
}
