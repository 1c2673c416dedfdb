/*
 * Contract for SupplierCertification records with Guid keys: an enumerable property, Guid lookup,
 * AuditLog-taking add, update and delete, and three GridResult queries.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ISupplierCertificationService : IDisposable
    {
        IEnumerable<SupplierCertification<Guid>> SupplierCertificationList { get; }

        Task<SupplierCertification<Guid>> Get(Guid identifer);

        Task<SupplierCertification<Guid>> Add(AuditLog auditLog, SupplierCertification<Guid> element);

        Task Update(AuditLog auditLog, SupplierCertification<Guid> element);

        Task Delete(AuditLog auditLog, SupplierCertification<Guid> element);

        Task<GridResult<SupplierCertification<Guid>>> GetList(GridOptions gridOptions = null);

        /// <summary>
        /// This and GetListPaginadoById both take a Guid and optional gridOptions and return the
        /// same type; how the Guid filters is left to the implementation.
        /// </summary>
        Task<GridResult<SupplierCertification<Guid>>> GetListByIdOptionOne(Guid id, GridOptions gridOptions = null);

        Task<GridResult<SupplierCertification<Guid>>> GetListPaginadoById(Guid id, GridOptions gridOptions = null);
    }
}
