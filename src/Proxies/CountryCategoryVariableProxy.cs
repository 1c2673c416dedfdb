/*
 * ProxyBase specialised for CountryCategoryVariable<Guid> with one paged read. It sends a
 * CountryID and GridOptions, without an AuditLog, to Call under the name GetListByCountry.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CountryCategoryVariableProxy : ProxyBase<CountryCategoryVariable<Guid>>
    {
        public CountryCategoryVariableProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<CountryCategoryVariable<Guid>>> GetListByCountry(Guid CountryID, GridOptions gridOptions) => Call<GridResult<CountryCategoryVariable<Guid>>>("GetListByCountry", new { CountryID, gridOptions });
    }
}
