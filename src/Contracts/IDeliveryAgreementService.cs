/*
 * Declares operations for DeliveryAgreement<Guid>, with an AuditLog only on the three writes.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface IDeliveryAgreementService : IDisposable
    {
        /// <summary>
        /// A synchronous enumerable, unlike the Task-returning members.
        /// </summary>
        IEnumerable<DeliveryAgreement<Guid>> DeliveryAgreementList { get; }

        /// <summary>
        /// Get and GetList take no AuditLog.
        /// </summary>
        Task<DeliveryAgreement<Guid>> Get(Guid identifer);
        Task<DeliveryAgreement<Guid>> Add(AuditLog auditLog, DeliveryAgreement<Guid> element);
        Task Update(AuditLog auditLog, DeliveryAgreement<Guid> element);
        Task Delete(AuditLog auditLog, DeliveryAgreement<Guid> element);
        Task<GridResult<DeliveryAgreement<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
