/*
 * Contract for SupplierCategory records with Guid keys: an enumerable property, Guid lookup,
 * AuditLog-taking add, update and delete, and three grid queries, two of which take a Guid besides
 * the optional gridOptions.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISupplierCategoryService : IDisposable
    {
        IEnumerable<SupplierCategory<Guid>> SupplierCategoryList { get; }

        Task<SupplierCategory<Guid>> Get(Guid identifer);

        Task<SupplierCategory<Guid>> Add(AuditLog auditLog, SupplierCategory<Guid> element);

        Task Update(AuditLog auditLog, SupplierCategory<Guid> element);

        Task Delete(AuditLog auditLog, SupplierCategory<Guid> element);

        Task<GridResult<SupplierCategory<Guid>>> GetList(GridOptions gridOptions = null);

        /// <summary>
        /// GetListParent and GetListPaginadoById have identical parameter lists, so only their
        /// names tell them apart at the call site.
        /// </summary>
        Task<GridResult<SupplierCategory<Guid>>> GetListParent(Guid identifer, GridOptions gridOptions = null);

        Task<GridResult<SupplierCategory<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions = null);
    }
}
