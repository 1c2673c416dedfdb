/*
 * Declares the asynchronous contract for CustomerContact<Guid>, with an AuditLog on every member
 * and two GridResult list queries.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Customer;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface ICustomerContactService : IDisposable
    {
        Task<CustomerContact<Guid>> Get(AuditLog auditLog, Guid identifer);
        Task<CustomerContact<Guid>> Add(AuditLog auditLog, CustomerContact<Guid> element);
        Task Update(AuditLog auditLog, CustomerContact<Guid> element);
        Task Delete(AuditLog auditLog, CustomerContact<Guid> element);
        Task<GridResult<CustomerContact<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        /// <summary>
        /// Differs from GetList by the extra id Guid argument.
        /// </summary>
        Task<GridResult<CustomerContact<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions = null);
    }
}
