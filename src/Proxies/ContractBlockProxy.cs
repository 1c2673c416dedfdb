/*
 * ProxyBase specialised for ContractBlock<Guid> with three paged reads. Each forwards an audit
 * log, its ids and GridOptions to Call<GridResult<ContractBlock<Guid>>> under its own method name,
 * with keys taken from the parameter names.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ContractBlockProxy : ProxyBase<ContractBlock<Guid>>
    {
        public ContractBlockProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<ContractBlock<Guid>>> GetListByIdOptionTwo(AuditLog auditlog, Guid id, GridOptions gridOptions) => Call<GridResult<ContractBlock<Guid>>>("GetListByIdOptionTwo", new { auditlog, id, gridOptions });

        public Task<GridResult<ContractBlock<Guid>>> GetListPaginadoById(AuditLog auditlog, Guid id, GridOptions gridOptions) => Call<GridResult<ContractBlock<Guid>>>("GetListPaginadoById", new { auditlog, id, gridOptions });

        /// <summary>
        /// Here the keys are auditlog, id, id3 and id2, not the identifer names used for this
        /// operation in other proxies, because the parameters are named that way.
        /// </summary>
        public Task<GridResult<ContractBlock<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid id, Guid id3, string id2, GridOptions gridOptions) => Call<GridResult<ContractBlock<Guid>>>("GetListByOtherValues", new { auditlog, id, id3, id2, gridOptions });
    }
}
