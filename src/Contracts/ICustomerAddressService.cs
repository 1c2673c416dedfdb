/*
 * Declares the asynchronous contract for CustomerAddress<Guid>. Every member takes an AuditLog,
 * and the two list queries return GridResult values.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Customer;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface ICustomerAddressService : IDisposable
    {
        Task<CustomerAddress<Guid>> Get(AuditLog auditLog, Guid identifer);
        Task<CustomerAddress<Guid>> Add(AuditLog auditLog, CustomerAddress<Guid> element);
        Task Update(AuditLog auditLog, CustomerAddress<Guid> element);
        Task Delete(AuditLog auditLog, CustomerAddress<Guid> element);
        Task<GridResult<CustomerAddress<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        /// <summary>
        /// Takes an id Guid besides the optional grid options, while GetList takes only the grid
        /// options.
        /// </summary>
        Task<GridResult<CustomerAddress<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions = null);
    }
}
