using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to PaymentMethod
    /// </summary>
    public interface IPaymentMethodService : IDisposable
    {
        /// <summary>
        /// PaymentMethod List
        /// </summary>
        IEnumerable<PaymentMethod<Guid>> PaymentMethodList { get; }
        /// <summary>
        /// Get the specific PaymentMethod
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>PaymentMethod found</returns>
        Task<PaymentMethod<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific PaymentMethod.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PaymentMethod Entity.</param>
        /// <returns></returns>
        Task<PaymentMethod<Guid>> Add(AuditLog auditLog, PaymentMethod<Guid> element);
        /// <summary>
        /// To update an entity in specific PaymentMethod.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PaymentMethod Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, PaymentMethod<Guid> element);
        /// <summary>
        /// To delete an entity in specific PaymentMethod.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PaymentMethod Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, PaymentMethod<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for PaymentMethod.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<PaymentMethod<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
