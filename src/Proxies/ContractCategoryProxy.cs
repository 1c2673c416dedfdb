/*
 * ProxyBase specialised for ContractCategory<Guid> with two paged reads. Each forwards auditlog, a
 * Guid named id and GridOptions to Call under its own method name.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class ContractCategoryProxy : ProxyBase<ContractCategory<Guid>>
    {
        public ContractCategoryProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<ContractCategory<Guid>>> GetListByIdOptionTwo(AuditLog auditlog, Guid id, GridOptions gridOptions) => Call<GridResult<ContractCategory<Guid>>>("GetListByIdOptionTwo", new { auditlog, id, gridOptions });

        /// <summary>
        /// Sends exactly the same payload as GetListByIdOptionTwo; only the operation name differs.
        /// </summary>
        public Task<GridResult<ContractCategory<Guid>>> GetListPaginadoById(AuditLog auditlog, Guid id, GridOptions gridOptions) => Call<GridResult<ContractCategory<Guid>>>("GetListPaginadoById", new { auditlog, id, gridOptions });
    }
}
