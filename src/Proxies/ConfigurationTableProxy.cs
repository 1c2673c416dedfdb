/*
 * ProxyBase specialised for ConfigurationTable<Guid> with one paged read that sends no AuditLog.
 * It passes two Guids as identifer and identifer3, a string as identifer2, and GridOptions to Call
 * under GetListByOtherValues.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class ConfigurationTableProxy : ProxyBase<ConfigurationTable<Guid>>
    {
        public ConfigurationTableProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<ConfigurationTable<Guid>>> GetListByOtherValues(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<ConfigurationTable<Guid>>>("GetListByOtherValues", new { identifer, identifer3, identifer2, gridOptions });
    }
}
