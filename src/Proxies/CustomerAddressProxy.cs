/*
 * Remote client for CustomerAddress<Guid>. It has the inherited standard operations plus one paged
 * list. Each call packs its parameters into an anonymous object, which ProxyBase posts as JSON to
 * EndPointService/operation.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CustomerAddressProxy : ProxyBase<CustomerAddress<Guid>>
    {
        public CustomerAddressProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Posts to GetListPaginadoById with the keys auditLog, id and gridOptions, spelled as the
        /// parameters are. An empty response body yields null.
        /// </summary>
        public Task<GridResult<CustomerAddress<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions) => Call<GridResult<CustomerAddress<Guid>>>("GetListPaginadoById", new { auditLog, id, gridOptions });
    }
}
