/*
 * Declares company type license lookup and maintenance keyed by Guid, with a synchronous
 * TypeLicenseList property. Only add, update and delete carry an AuditLog; Get and GetList do not.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICompanyTypeLicenseService : IDisposable

    {
        IEnumerable<CompanyTypeLicense<Guid>> TypeLicenseList { get; }

        Task<CompanyTypeLicense<Guid>> Get(Guid identifer);

        Task<CompanyTypeLicense<Guid>> Add(AuditLog auditLog, CompanyTypeLicense<Guid> element);

        Task Update(AuditLog auditLog, CompanyTypeLicense<Guid> element);

        Task Delete(AuditLog auditLog, CompanyTypeLicense<Guid> element);

        /// <summary>
        /// gridOptions is optional and defaults to null, and the result is a GridResult rather than
        /// a plain sequence.
        /// </summary>
        Task<GridResult<CompanyTypeLicense<Guid>>> GetList(GridOptions gridOptions = null);
    }

}
