/*
 * Declares operations for Document<Guid>, with an AuditLog required only on Add, Update and
 * Delete.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IDocumentService : IDisposable
    {
        /// <summary>
        /// Readable synchronously, without awaiting.
        /// </summary>
        IEnumerable<Document<Guid>> DocumentList { get; }

        Task<Document<Guid>> Get(Guid identifer);
        Task<Document<Guid>> Add(AuditLog auditLog, Document<Guid> element);
        Task Update(AuditLog auditLog, Document<Guid> element);
        Task Delete(AuditLog auditLog, Document<Guid> element);
        /// <summary>
        /// gridOptions defaults to null and may be omitted.
        /// </summary>
        Task<GridResult<Document<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
