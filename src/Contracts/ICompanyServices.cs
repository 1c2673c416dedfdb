/*
 * Declares asynchronous operations for companies keyed by Guid: get by id, get the first, add,
 * update, delete and a paged list. Every member takes an AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICompanyServices : IDisposable
    {
        Task<Company<Guid>> Get(AuditLog auditLog, Guid identifer);

        /// <summary>
        /// Needs no identifier and returns a single Company rather than a GridResult.
        /// </summary>
        Task<Company<Guid>> GetFirst(AuditLog auditLog);

        Task<Company<Guid>> Add(AuditLog auditLog, Company<Guid> element);

        Task Update(AuditLog auditLog, Company<Guid> element);

        Task Delete(AuditLog auditLog, Company<Guid> element);

        Task<GridResult<Company<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);


    }


}
