/*
 * Declares asynchronous add, get, delete and two lookup operations for concurrence records keyed
 * by Guid, with no update member. Every method takes an AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Concurrence;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IConcurrenceService : IDisposable

    {
        Task<Concurrence<Guid>> Add(AuditLog auditLog, Concurrence<Guid> element);

        /// <summary>
        /// Looks up by a string code and returns a paged GridResult, whereas GetByDocument and Get
        /// each resolve a Guid to a single record.
        /// </summary>
        Task<GridResult<Concurrence<Guid>>> GetByCode(AuditLog auditLog, string Code, GridOptions gridOptions = null);

        Task<Concurrence<Guid>> GetByDocument(AuditLog auditLog, Guid identifer);

        Task<Concurrence<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task Delete(AuditLog auditLog, Concurrence<Guid> element);



    }
}
