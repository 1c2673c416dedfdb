using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to LogisticCompany
    /// </summary>
    public interface ILogisticCompanyService : IDisposable
    {
        /// <summary>
        /// LogisticCompany List
        /// </summary>
        IEnumerable<LogisticCompany<Guid>> LogisticCompanyList { get; }
        /// <summary>
        /// Get the specific LogisticCompany
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>LogisticCompany found</returns>
        Task<LogisticCompany<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific LogisticCompany.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The LogisticCompany Entity.</param>
        /// <returns></returns>
        Task<LogisticCompany<Guid>> Add(AuditLog auditLog, LogisticCompany<Guid> element);
        /// <summary>
        /// To update an entity in specific LogisticCompany.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The LogisticCompany Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, LogisticCompany<Guid> element);
        /// <summary>
        /// To delete an entity in specific LogisticCompany.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The LogisticCompany Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, LogisticCompany<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for LogisticCompany.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<LogisticCompany<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
