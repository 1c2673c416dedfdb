/*
 * Declares asynchronous get, add, update, delete and list operations for company addresses keyed
 * by Guid. Every member takes an AuditLog, including the list query.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICompanyAddressService : IDisposable
    {
        Task<CompanyAddress<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<CompanyAddress<Guid>> Add(AuditLog auditLog, CompanyAddress<Guid> element);

        Task Update(AuditLog auditLog, CompanyAddress<Guid> element);

        Task Delete(AuditLog auditLog, CompanyAddress<Guid> element);

        Task<GridResult<CompanyAddress<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);


    }


}
