/*
 * Declares a disposable async contract for AdressPurpose<Guid> records. Get needs only the Guid,
 * each write takes an AuditLog, and AddressPurposeList is read synchronously rather than awaited.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IAddressPurposeService : IDisposable
    {
        #region Properties
        IEnumerable<AdressPurpose<Guid>> AddressPurposeList { get; }
        #endregion

        #region Service Operations
        Task<AdressPurpose<Guid>> Get(Guid identifer);

        Task<AdressPurpose<Guid>> Add(AuditLog auditLog, AdressPurpose<Guid> element);

        Task Update(AuditLog auditLog, AdressPurpose<Guid> element);

        Task Delete(AuditLog auditLog, AdressPurpose<Guid> element);
        #endregion
    }
}
