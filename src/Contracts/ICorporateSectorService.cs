/*
 * Declares operations for CorporateSector<Guid>. Writes take an AuditLog, while Get and GetList do
 * not.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface ICorporateSectorService : IDisposable
    {
        /// <summary>
        /// Readable synchronously, without awaiting.
        /// </summary>
        IEnumerable<CorporateSector<Guid>> CorporateSectorList { get; }

        Task<CorporateSector<Guid>> Get(Guid identifer);
        Task<CorporateSector<Guid>> Add(AuditLog auditLog, CorporateSector<Guid> element);
        Task Update(AuditLog auditLog, CorporateSector<Guid> element);
        Task Delete(AuditLog auditLog, CorporateSector<Guid> element);
        /// <summary>
        /// gridOptions may be omitted and then arrives as null.
        /// </summary>
        Task<GridResult<CorporateSector<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
