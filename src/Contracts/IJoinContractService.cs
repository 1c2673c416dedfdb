using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;

using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to JoinContract
    /// </summary>
    public interface IJoinContractService : IDisposable
    {
        /// <summary>
        /// Get the specific JoinContract
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="identifer">id specific</param>
        /// <returns>JoinContract found</returns>
        Task<JoinContract<Guid>> Get(AuditLog auditLog, Guid identifer);
        /// <summary>
        /// To add an entity in specific JoinContract.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The JoinContract Entity.</param>
        /// <returns></returns>
        Task<JoinContract<Guid>> Add(AuditLog auditLog, JoinContract<Guid> element);
        /// <summary>
        /// To update an entity in specific JoinContract.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The JoinContract Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, JoinContract<Guid> element);
        /// <summary>
        /// To delete an entity in specific JoinContract.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The JoinContract Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, JoinContract<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for JoinContract.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<JoinContract<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        /// <summary>
        /// To load in a Grid all entity for JoinContract reference to parent.
        /// </summary>
        /// <param name="id">Parent id.</param>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<JoinContract<Guid>>> GetListParent(AuditLog auditLog, Guid id, GridOptions gridOptions = null);
        /// <summary>
        /// To load in a Grid all entity for JoinContract by id.
        /// </summary>
        /// <param name="id">specific join id.</param>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<JoinContract<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions = null);
        /// <summary>
        /// To load in a Grid all entity for JoinContract applying filter.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<JoinContract<Guid>>> GetListParent2(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
    }
}
