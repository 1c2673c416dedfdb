/*
 * Declares a disposable async contract for Acknowledgment<Guid> records. Get by Guid takes no
 * AuditLog, while Add, Update and Delete each take one, and the whole list is exposed as a
 * property read without awaiting.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IAcknowledgmentService : IDisposable
    {
        #region Properties
        IEnumerable<Acknowledgment<Guid>> AcknowledgmentList { get; }
        #endregion

        #region Service Operations
        Task<Acknowledgment<Guid>> Get(Guid identifer);

        Task<Acknowledgment<Guid>> Add(AuditLog auditLog, Acknowledgment<Guid> element);

        Task Update(AuditLog auditLog, Acknowledgment<Guid> element);

        Task Delete(AuditLog auditLog, Acknowledgment<Guid> element);
        #endregion
    }
}
