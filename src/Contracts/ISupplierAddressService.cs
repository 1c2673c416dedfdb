/*
 * Contract for SupplierAddress records with Guid keys: an enumerable property, Guid lookup, add,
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
    public interface ISupplierAddressService : IDisposable
    {
        IEnumerable<SupplierAddress<Guid>> SupplierAddressList { get; }

        Task<SupplierAddress<Guid>> Get(Guid identifer);

        Task<SupplierAddress<Guid>> Add(AuditLog auditLog, SupplierAddress<Guid> element);

        Task Update(AuditLog auditLog, SupplierAddress<Guid> element);

        Task Delete(AuditLog auditLog, SupplierAddress<Guid> element);

        Task<GridResult<SupplierAddress<Guid>>> GetList(GridOptions gridOptions = null);

        /// <summary>
        /// Takes a Guid filter in addition to the optional gridOptions and returns the same
        /// GridResult shape as GetList.
        /// </summary>
        Task<GridResult<SupplierAddress<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions = null);
    }
}
