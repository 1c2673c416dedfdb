/*
 * Remote client for JoinContract<Guid>. It adds three audited list queries to the standard
 * operations. Every call is posted through ProxyBase.Call, which throws HttpRequestException on a
 * failing status.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class JoinContractProxy : ProxyBase<JoinContract<Guid>>
    {
        public JoinContractProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The key is auditlog in lower case, as spelled. The arguments match GetListPaginadoById,
        /// and only the operation name in the URL differs.
        /// </summary>
        public Task<GridResult<JoinContract<Guid>>> GetListByIdOptionTwo(AuditLog auditlog, Guid id, GridOptions gridOptions) => Call<GridResult<JoinContract<Guid>>>("GetListByIdOptionTwo", new { auditlog, id, gridOptions });

        public Task<GridResult<JoinContract<Guid>>> GetListPaginadoById(AuditLog auditlog, Guid id, GridOptions gridOptions) => Call<GridResult<JoinContract<Guid>>>("GetListPaginadoById", new { auditlog, id, gridOptions });

        /// <summary>
        /// Sends identifer, identifer3 and identifer2 under those exact keys, along with the audit
        /// log and the grid options.
        /// </summary>
        public Task<GridResult<JoinContract<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<JoinContract<Guid>>>("GetListByOtherValues", new { auditlog, identifer, identifer3, identifer2, gridOptions });
    }
}
