/*
 * Declares asynchronous add, delete, update, get and list operations for company suppliers keyed
 * by Guid. It also declares two filtered GridResult queries, one by state flag and one by a Guid
 * with optional extra filters. Every member takes an AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICompanySupplierService : IDisposable
    {

        Task<CompanySupplier<Guid>> Add(AuditLog auditLog, CompanySupplier<Guid> element);

        Task Delete(AuditLog auditLog, CompanySupplier<Guid> element);

        Task Update(AuditLog auditLog, CompanySupplier<Guid> element);

        Task<CompanySupplier<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<GridResult<CompanySupplier<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);

        /// <summary>
        /// DeleteSupplier defaults to false and follows gridOptions. A caller that wants true must
        /// also pass gridOptions, even as null, or name the argument.
        /// </summary>
        Task<GridResult<CompanySupplier<Guid>>> GetCompanySupplierByState(AuditLog auditLog, bool State, GridOptions gridOptions = null, bool DeleteSupplier = false);

        /// <summary>
        /// Only the first Guid is required; when omitted, the second Guid takes its default value,
        /// and the string and gridOptions take null.
        /// </summary>
        Task<GridResult<CompanySupplier<Guid>>> GetSupplierActiveByCategory(AuditLog auditLog, Guid identifer, Guid identifer3 = default(Guid), string identifer2 = null, GridOptions gridOptions = null);

    }

}
