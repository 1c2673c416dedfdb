/*
 * Contract for SupplierProductVariable records with Guid keys: an enumerable property, Guid
 * lookup, audited add, update and delete, and one optional-options grid query.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISupplierProductVariableService : IDisposable
    {
        /// <summary>
        /// This property is synchronous, unlike the other members, so reading it is not something a
        /// caller can await.
        /// </summary>
        IEnumerable<SupplierProductVariable<Guid>> SupplierProductVariableList { get; }

        Task<SupplierProductVariable<Guid>> Get(Guid identifer);

        Task<SupplierProductVariable<Guid>> Add(AuditLog auditLog, SupplierProductVariable<Guid> element);

        Task Update(AuditLog auditLog, SupplierProductVariable<Guid> element);

        Task Delete(AuditLog auditLog, SupplierProductVariable<Guid> element);

        Task<GridResult<SupplierProductVariable<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
