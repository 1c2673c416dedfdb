using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;

using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to Menu
    /// </summary>
    public interface IMenuService : IDisposable
    {
        /// <summary>
        /// Get the specific Menu
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="identifer">id specific</param>
        /// <returns>Menu found</returns>
        Task<Menu<Guid>> Get(AuditLog auditLog, Guid identifer);
        /// <summary>
        /// To add an entity in specific Menu.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The Menu Entity.</param>
        /// <returns></returns>
        Task<Menu<Guid>> Add(AuditLog auditLog, Menu<Guid> element);
        /// <summary>
        /// To update an entity in specific Menu.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The Menu Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, Menu<Guid> element);
        /// <summary>
        /// To delete an entity in specific Menu.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The Menu Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, Menu<Guid> element);
    }
}
