/*
 * SupplierContact client keyed by Guid that adds one paged read to ProxyBase, passing
 * useCredentials to it unchanged.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class SupplierContactProxy : ProxyBase<SupplierContact<Guid>>
    {
        public SupplierContactProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Sends the operation name to Call, with id and gridOptions as the anonymous object's
        /// named arguments.
        /// </summary>
        public Task<GridResult<SupplierContact<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions) => Call<GridResult<SupplierContact<Guid>>>("GetListPaginadoById", new { id, gridOptions });
    }
}
