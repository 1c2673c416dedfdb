/*
 * Declares contact type lookup and maintenance keyed by Guid. Add, update and delete require an
 * AuditLog; Get, GetList and the ContactTypeList property do not.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IContactTypeService : IDisposable

    {
        IEnumerable<ContactType<Guid>> ContactTypeList { get; }

        Task<ContactType<Guid>> Get(Guid identifer);

        Task<ContactType<Guid>> Add(AuditLog auditLog, ContactType<Guid> element);

        Task Update(AuditLog auditLog, ContactType<Guid> element);

        Task Delete(AuditLog auditLog, ContactType<Guid> element);

        /// <summary>
        /// gridOptions may be omitted, and results come as a GridResult instead of the synchronous
        /// ContactTypeList sequence.
        /// </summary>
        Task<GridResult<ContactType<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
