/*
 * ProxyBase specialised for ContractProduct<Guid> with two paged reads. Each forwards an audit
 * log, its ids and GridOptions to Call<GridResult<ContractProduct<Guid>>> under the method's own
 * name.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class ContractProductProxy : ProxyBase<ContractProduct<Guid>>
    {
        public ContractProductProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<ContractProduct<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<ContractProduct<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        /// <summary>
        /// Both Guids are sent as identifer and identifer3 and the string as identifer2, so the
        /// string is always the third argument.
        /// </summary>
        public Task<GridResult<ContractProduct<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<ContractProduct<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });
    }
}
