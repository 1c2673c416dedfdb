/*
 * Declares asynchronous get, add, update, delete and list operations for company contacts keyed by
 * Guid. Every member, the list included, requires an AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICompanyContactService : IDisposable
    {
        Task<CompanyContact<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<CompanyContact<Guid>> Add(AuditLog auditLog, CompanyContact<Guid> element);

        Task Update(AuditLog auditLog, CompanyContact<Guid> element);

        Task Delete(AuditLog auditLog, CompanyContact<Guid> element);

        Task<GridResult<CompanyContact<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);



    }

}
