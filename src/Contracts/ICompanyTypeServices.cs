/*
 * Declares company type lookup and maintenance keyed by Guid. Reads through Get, GetList and
 * CompanyTypeList take no AuditLog; add, update and delete each take one.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICompanyTypeServices : IDisposable

    {
        IEnumerable<CompanyType<Guid>> CompanyTypeList { get; }

        Task<CompanyType<Guid>> Get(Guid identifer);

        Task<CompanyType<Guid>> Add(AuditLog auditLog, CompanyType<Guid> element);

        Task Update(AuditLog auditLog, CompanyType<Guid> element);

        Task Delete(AuditLog auditLog, CompanyType<Guid> element);

        /// <summary>
        /// Optional gridOptions defaults to null. Returns a paged GridResult, unlike the plain
        /// CompanyTypeList sequence.
        /// </summary>
        Task<GridResult<CompanyType<Guid>>> GetList(GridOptions gridOptions = null);

    }
}
