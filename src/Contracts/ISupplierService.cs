/*
 * Contract for Supplier records with Guid keys that adds, to the audited add, update and delete, a
 * lookup by TIN string, several filtered GridResult queries, a decimal result per supplier Guid,
 * and reading and saving a Formula.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISupplierService : IDisposable
    {
        IEnumerable<Supplier<Guid>> SupplierList { get; }

        Task<Supplier<Guid>> Get(Guid identifer);

        Task<Supplier<Guid>> Get(string TIN);

        Task<Supplier<Guid>> Add(AuditLog auditLog, Supplier<Guid> element);

        Task Update(AuditLog auditLog, Supplier<Guid> element);

        Task Delete(AuditLog auditLog, Supplier<Guid> element);

        Task<GridResult<Supplier<Guid>>> GetList(GridOptions gridOptions = null);

        Task<GridResult<Supplier<Guid>>> GetListByIdTwo(Guid id, GridOptions gridOptions = null);

        /// <summary>
        /// The two Guid parameters can be swapped without a compile error, so positional callers
        /// must keep their order.
        /// </summary>
        Task<GridResult<Supplier<Guid>>> GetListByOtherValues(Guid identifier, Guid identifier3, string identifier2, GridOptions gridOptions = null);

        Task<GridResult<Supplier<Guid>>> GetListSupplier(bool aprobado, GridOptions gridOptions = null);

        Task<decimal> GetEvauation(Guid IdSupplier);

        Task<Formula> GetFormula();

        Task SaveFormula(string formula);
    }
}
