/*
 * SupplierCategory client keyed by Guid; its two paged reads each hand Call an operation name and
 * an anonymous object of arguments.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class SupplierCategoryProxy : ProxyBase<SupplierCategory<Guid>>
    {
        public SupplierCategoryProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The id goes out under the name identifer, since an anonymous type takes its property
        /// names from the parameter names.
        /// </summary>
        public Task<GridResult<SupplierCategory<Guid>>> GetListByIdOptionTwo(Guid identifer, GridOptions gridOptions) => Call<GridResult<SupplierCategory<Guid>>>("GetListByIdOptionTwo", new { identifer, gridOptions });

        public Task<GridResult<SupplierCategory<Guid>>> GetListPaginadoById(Guid Id, GridOptions gridOptions) => Call<GridResult<SupplierCategory<Guid>>>("GetListPaginadoById", new { Id, gridOptions });
    }
}
