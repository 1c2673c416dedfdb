/*
 * Declares operations for Country<Guid>, with AuditLog required only on the writes.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface ICountryService : IDisposable
    {
        /// <summary>
        /// Exposed synchronously, unlike the awaited members.
        /// </summary>
        IEnumerable<Country<Guid>> CountryList { get; }

        Task<Country<Guid>> Get(Guid identifer);
        Task<Country<Guid>> Add(AuditLog auditLog, Country<Guid> element);
        Task Update(AuditLog auditLog, Country<Guid> element);
        Task Delete(AuditLog auditLog, Country<Guid> element);
        /// <summary>
        /// Takes no AuditLog argument.
        /// </summary>
        Task<GridResult<Country<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
