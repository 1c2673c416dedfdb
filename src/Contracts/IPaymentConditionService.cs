using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to PaymentCondition
    /// </summary>
    public interface IPaymentConditionService : IDisposable
    {
        /// <summary>
        /// PaymentCondition List
        /// </summary>
        IEnumerable<PaymentCondition<Guid>> PaymentConditionList { get; }
        /// <summary>
        /// Get the specific PaymentCondition
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>PaymentCondition found</returns>
        Task<PaymentCondition<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific PaymentCondition.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PaymentCondition Entity.</param>
        /// <returns></returns>
        Task<PaymentCondition<Guid>> Add(AuditLog auditLog, PaymentCondition<Guid> element);
        /// <summary>
        /// To update an entity in specific PaymentCondition.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PaymentCondition Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, PaymentCondition<Guid> element);
        /// <summary>
        /// To delete an entity in specific PaymentCondition.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PaymentCondition Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, PaymentCondition<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for PaymentCondition.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<PaymentCondition<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
