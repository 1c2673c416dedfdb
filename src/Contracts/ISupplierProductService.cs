/*
 * Contract for SupplierProduct records with Guid keys: an enumerable property, Guid lookup, add,
 * update and delete that take an AuditLog, and two GridResult queries.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISupplierProductService : IDisposable
    {
        IEnumerable<SupplierProduct<Guid>> SupplierProductList { get; }

        Task<SupplierProduct<Guid>> Get(Guid identifer);

        Task<SupplierProduct<Guid>> Add(AuditLog auditLog, SupplierProduct<Guid> element);

        Task Update(AuditLog auditLog, SupplierProduct<Guid> element);

        Task Delete(AuditLog auditLog, SupplierProduct<Guid> element);

        Task<GridResult<SupplierProduct<Guid>>> GetList(GridOptions gridOptions = null);

        /// <summary>
        /// The filter Guid is named SupplierID here rather than id, so any call using a named
        /// argument must use this exact spelling.
        /// </summary>
        Task<GridResult<SupplierProduct<Guid>>> GetListByIdOptionOne(Guid SupplierID, GridOptions gridOptions = null);
    }
}
