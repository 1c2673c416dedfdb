/*
 * ProxyBase specialised for Contract<Guid>. Each method forwards to Call<T> with its own name as
 * the operation string and an anonymous object of its parameters. The audit key is auditlog in
 * lower case, except in Add, which sends auditLog. Add returns a list of contracts, and the reads
 * return a GridResult<Contract<Guid>>.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Services.Proxies;

namespace Galsavel.Sinapsis.Services.Proxy
{
    public class ContractProxy : ProxyBase<Contract<Guid>>
    {
        public ContractProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// Sends the whole list under the key elements and the address under Email, and reads back
        /// a List&lt;Contract&lt;Guid&gt;&gt;. Nothing here checks the list for null or emptiness
        /// before sending.
        /// </summary>
        public Task<List<Contract<Guid>>> Add(AuditLog auditLog, List<Contract<Guid>> elements, string Email) => Call<List<Contract<Guid>>>("Add", new { auditLog, elements, Email });

        public Task<GridResult<Contract<Guid>>> GetListByIdOptionOne(AuditLog auditlog, Guid identifer, GridOptions gridOptions) => Call<GridResult<Contract<Guid>>>("GetListByIdOptionOne", new { auditlog, identifer, gridOptions });

        public Task<GridResult<Contract<Guid>>> GetListByIdOptionTwo(AuditLog auditlog, Guid identifer, GridOptions gridOptions) => Call<GridResult<Contract<Guid>>>("GetListByIdOptionTwo", new { auditlog, identifer, gridOptions });

        public Task<GridResult<Contract<Guid>>> GetListByOtherValues(AuditLog auditlog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<Contract<Guid>>>("GetListByOtherValues", new { auditlog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// Takes no id, so the payload holds only auditlog and gridOptions.
        /// </summary>
        public Task<GridResult<Contract<Guid>>> GetContractsforPurchaseOrderCreate(AuditLog auditlog, GridOptions gridOptions) => Call<GridResult<Contract<Guid>>>("GetContractsforPurchaseOrderCreate", new { auditlog, gridOptions });

        /// <summary>
        /// Sends no AuditLog, only the two Guids, the string and GridOptions.
        /// </summary>
        public Task<GridResult<Contract<Guid>>> GetListContractToSupplier(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<Contract<Guid>>>("GetListContractToSupplier", new { identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// Sends the same two keys as GetContractsforPurchaseOrderCreate; only the operation name
        /// differs.
        /// </summary>
        public Task<GridResult<Contract<Guid>>> GetListPaging(AuditLog auditlog, GridOptions gridOptions) => Call<GridResult<Contract<Guid>>>("GetListPaging", new { auditlog, gridOptions });
    }
}
