/*
 * Contract for SupplierContact records with Guid keys: an enumerable property, Guid lookup,
 * AuditLog-taking add, update and delete, and two GridResult queries.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISupplierContactService : IDisposable
    {
        IEnumerable<SupplierContact<Guid>> SupplierContactList { get; }

        Task<SupplierContact<Guid>> Get(Guid identifer);

        Task<SupplierContact<Guid>> Add(AuditLog auditLog, SupplierContact<Guid> element);

        Task Update(AuditLog auditLog, SupplierContact<Guid> element);

        Task Delete(AuditLog auditLog, SupplierContact<Guid> element);

        Task<GridResult<SupplierContact<Guid>>> GetList(GridOptions gridOptions = null);

        /// <summary>
        /// Narrows the listing by a Guid while keeping gridOptions optional, returning the same
        /// GridResult type as GetList.
        /// </summary>
        Task<GridResult<SupplierContact<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions = null);
    }
}
