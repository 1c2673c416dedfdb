/*
 * SupplierProduct client keyed by Guid that adds one paged read to ProxyBase, passing
 * useCredentials to it unchanged.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class SupplierProductProxy : ProxyBase<SupplierProduct<Guid>>
    {
        public SupplierProductProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The id is sent under the name SupplierID, which the anonymous type takes from the
        /// parameter name.
        /// </summary>
        public Task<GridResult<SupplierProduct<Guid>>> GetListByIdOptionOne(Guid SupplierID, GridOptions gridOptions) => Call<GridResult<SupplierProduct<Guid>>>("GetListByIdOptionOne", new { SupplierID, gridOptions });
    }
}
