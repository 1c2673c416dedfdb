/*
 * Declares operations for CountryCategoryVariable<Guid>, with AuditLog only on Add, Update and
 * Delete. It also has a list query filtered by one country Guid.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface ICountryCategoryVariableService : IDisposable
    {
        /// <summary>
        /// A synchronous enumerable, separate from the paged GridResult queries.
        /// </summary>
        IEnumerable<CountryCategoryVariable<Guid>> CountryCategoryVariableList { get; }

        Task<CountryCategoryVariable<Guid>> Get(Guid identifer);
        Task<CountryCategoryVariable<Guid>> Add(AuditLog auditLog, CountryCategoryVariable<Guid> element);
        Task Update(AuditLog auditLog, CountryCategoryVariable<Guid> element);
        Task Delete(AuditLog auditLog, CountryCategoryVariable<Guid> element);
        Task<GridResult<CountryCategoryVariable<Guid>>> GetList(GridOptions gridOptions = null);
        /// <summary>
        /// Narrows the list to a single CountryID; grid options stay optional.
        /// </summary>
        Task<GridResult<CountryCategoryVariable<Guid>>> GetListByCountry(Guid CountryID, GridOptions gridOptions = null);
    }
}
