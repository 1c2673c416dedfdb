/*
 * SupplierCertification client keyed by Guid; both paged reads pass Call the operation name and an
 * anonymous object holding id and gridOptions.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class SupplierCertificationProxy : ProxyBase<SupplierCertification<Guid>>
    {
        public SupplierCertificationProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Takes the same arguments as GetListPaginadoById below; only the operation name sent to
        /// Call differs.
        /// </summary>
        public Task<GridResult<SupplierCertification<Guid>>> GetListByIdOptionOne(Guid id, GridOptions gridOptions) => Call<GridResult<SupplierCertification<Guid>>>("GetListByIdOptionOne", new { id, gridOptions });

        public Task<GridResult<SupplierCertification<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions) => Call<GridResult<SupplierCertification<Guid>>>("GetListPaginadoById", new { id, gridOptions });
    }
}
