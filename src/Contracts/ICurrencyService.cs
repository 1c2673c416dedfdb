/*
 * Declares operations for Currency<Guid>, with AuditLog required only on Add, Update and Delete.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.RALLANO;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface ICurrencyService : IDisposable
    {
        /// <summary>
        /// Can be read without awaiting, unlike the other members.
        /// </summary>
        IEnumerable<Currency<Guid>> CurrencyList { get; }

        Task<Currency<Guid>> Get(Guid identifer);
        Task<Currency<Guid>> Add(AuditLog auditLog, Currency<Guid> element);
        Task Update(AuditLog auditLog, Currency<Guid> element);
        Task Delete(AuditLog auditLog, Currency<Guid> element);
        /// <summary>
        /// gridOptions defaults to null.
        /// </summary>
        Task<GridResult<Currency<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
