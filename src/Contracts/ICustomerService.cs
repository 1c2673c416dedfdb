/*
 * Declares the asynchronous contract for Customer<Guid>, with an AuditLog on each member.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Domain.Customer;
    using Galsavel.Sinapsis.Core.Infrastructure;

    public interface ICustomerService : IDisposable
    {
        Task<Customer<Guid>> Get(AuditLog auditLog, Guid identifer);
        Task<Customer<Guid>> Add(AuditLog auditLog, Customer<Guid> element);
        Task Update(AuditLog auditLog, Customer<Guid> element);
        Task Delete(AuditLog auditLog, Customer<Guid> element);
        /// <summary>
        /// The only list query here, with no filter argument besides optional grid options.
        /// </summary>
        Task<GridResult<Customer<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
