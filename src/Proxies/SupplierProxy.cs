/*
 * Supplier client keyed by Guid: a lookup by TIN, filtered and paged lists, an evaluation that
 * answers a decimal, and reading or saving a Formula. Every method hands Call an operation name
 * plus an anonymous object whose property names are the parameter names, so renaming a parameter
 * renames the argument sent.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class SupplierProxy : ProxyBase<Supplier<Guid>>
    {
        public SupplierProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<Supplier<Guid>> GetByTIN(string TIN) => Call<Supplier<Guid>>("GetByTIN", new { TIN });

        public Task<GridResult<Supplier<Guid>>> GetListByIdOptionTwo(Guid id, GridOptions gridOptions) => Call<GridResult<Supplier<Guid>>>("GetListByIdOptionTwo", new { id, gridOptions });

        public Task<GridResult<Supplier<Guid>>> GetListByOtherValues(Guid identifier, Guid identifier3, string identifier2, GridOptions gridOptions) => Call<GridResult<Supplier<Guid>>>("GetListByOtherValues", new { identifier, identifier3, identifier2, gridOptions });

        public Task<GridResult<Supplier<Guid>>> GetListSupplier(bool aprobado, GridOptions gridOptions) => Call<GridResult<Supplier<Guid>>>("GetListSupplier", new { aprobado, gridOptions });

        public Task<decimal> Evaluation(Supplier<Guid> element) => Call<decimal>("Evaluation", new { element });

        /// <summary>
        /// Sends an empty argument object, since the operation takes no input.
        /// </summary>
        public Task<Formula> GetFormula() => Call<Formula>("GetFormula", new { });

        /// <summary>
        /// Uses the Call overload with no result type, so the returned Task carries no value.
        /// </summary>
        public Task SaveFormula(string formula) => Call("SaveFormula", new { formula });
    }
}
