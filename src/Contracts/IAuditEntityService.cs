/*
 * Declares a disposable async contract for AuditEntity<Guid> records in which each operation takes
 * an AuditLog. Update and Delete complete without returning a value, and GetList accepts an
 * optional GridOptions that defaults to null.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IAuditEntityService : IDisposable
    {
        #region Service Operations
        Task<AuditEntity<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<AuditEntity<Guid>> Add(AuditLog auditLog, AuditEntity<Guid> element);

        Task Update(AuditLog auditLog, AuditEntity<Guid> element);

        Task Delete(AuditLog auditLog, AuditEntity<Guid> element);

        Task<GridResult<AuditEntity<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        #endregion
    }
}
