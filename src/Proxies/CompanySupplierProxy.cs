/*
 * ProxyBase specialised for CompanySupplier<Guid> with two paged reads. Each forwards its
 * parameters by name to Call<GridResult<CompanySupplier<Guid>>> under the method's own name.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CompanySupplierProxy : ProxyBase<CompanySupplier<Guid>>
    {
        public CompanySupplierProxy(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<GridResult<CompanySupplier<Guid>>> GetSupplierActiveByCategory(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<CompanySupplier<Guid>>>("GetSupplierActiveByCategory", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// Both flags, State and DeleteSupplier, are sent as given under their own names.
        /// GridOptions sits between them in the signature, but keys come from names, so position
        /// does not affect the payload.
        /// </summary>
        public Task<GridResult<CompanySupplier<Guid>>> GetCompanySupplierByState(AuditLog auditLog, bool State, GridOptions gridOptions, bool DeleteSupplier) => Call<GridResult<CompanySupplier<Guid>>>("GetCompanySupplierByState", new { auditLog, State, gridOptions, DeleteSupplier });
    }
}
