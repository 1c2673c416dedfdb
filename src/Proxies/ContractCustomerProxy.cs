/*
 * ProxyBase specialised for ContractCustomer<Guid> with three paged reads. Each passes its own
 * method name and an anonymous object of its parameters to
 * Call<GridResult<ContractCustomer<Guid>>>, so payload keys equal parameter names.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ContractCustomerProxy : ProxyBase<ContractCustomer<Guid>>
    {
        public ContractCustomerProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// OptionOne and OptionTwo send identical payloads and differ only in operation name.
        /// </summary>
        public Task<GridResult<ContractCustomer<Guid>>> GetListByIdOptionOne(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<ContractCustomer<Guid>>>("GetListByIdOptionOne", new { auditLog, identifer, gridOptions });

        public Task<GridResult<ContractCustomer<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions) => Call<GridResult<ContractCustomer<Guid>>>("GetListByIdOptionTwo", new { auditLog, identifer, gridOptions });

        /// <summary>
        /// Both Guids go under identifer and identifer3 and the string under identifer2, with the
        /// audit log and GridOptions.
        /// </summary>
        public Task<GridResult<ContractCustomer<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<ContractCustomer<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });
    }
}
