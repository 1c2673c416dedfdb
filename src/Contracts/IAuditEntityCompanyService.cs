/*
 * Declares a disposable async contract for AuditEntityCompany<Guid> records in which every call,
 * reads included, takes an AuditLog. GetList returns a GridResult and receives null for
 * gridOptions when that argument is omitted.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IAuditEntityCompanyService : IDisposable
    {
        Task<AuditEntityCompany<Guid>> Add(AuditLog auditLog, AuditEntityCompany<Guid> element);

        Task Delete(AuditLog auditLog, AuditEntityCompany<Guid> element);

        Task Update(AuditLog auditLog, AuditEntityCompany<Guid> element);        

        Task<AuditEntityCompany<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<GridResult<AuditEntityCompany<System.Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
