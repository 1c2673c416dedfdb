/*
 * Declares certification lookup and maintenance keyed by Guid. Writes take an AuditLog, while Get,
 * GetList and the CertificationList property read without one.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICertificationService : IDisposable

    {
        IEnumerable<Certification<Guid>> CertificationList { get; }

        Task<Certification<Guid>> Get(Guid identifer);

        Task<Certification<Guid>> Add(AuditLog auditLog, Certification<Guid> element);

        Task Update(AuditLog auditLog, Certification<Guid> element);

        Task Delete(AuditLog auditLog, Certification<Guid> element);

        /// <summary>
        /// Optional gridOptions defaults to null. This returns a GridResult, whereas
        /// CertificationList gives a synchronous plain sequence.
        /// </summary>
        Task<GridResult<Certification<Guid>>> GetList(GridOptions gridOptions = null);

    }
}
