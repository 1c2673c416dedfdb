/*
 * SupplierAddress client keyed by Guid that adds one paged read to what ProxyBase offers, passing
 * useCredentials to it unchanged.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class SupplierAddressProxy : ProxyBase<SupplierAddress<Guid>>
    {
        public SupplierAddressProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Sends the operation name to Call, with id and gridOptions as the anonymous object's
        /// named arguments.
        /// </summary>
        public Task<GridResult<SupplierAddress<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions) => Call<GridResult<SupplierAddress<Guid>>>("GetListPaginadoById", new { id, gridOptions });
    }
}
