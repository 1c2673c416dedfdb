using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to DocumentType
    /// </summary>
    public interface IDocumentTypeService : IDisposable
    {
        /// <summary>
        /// Document List
        /// </summary>
        IEnumerable<DocumentType<Guid>> DocumentTypeList { get; }
        /// <summary>
        /// Get the specific DocumentType
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>DocumentType found</returns>
        Task<DocumentType<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific DocumentType.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DocumentType Entity.</param>
        /// <returns></returns>
        Task<DocumentType<Guid>> Add(AuditLog auditLog, DocumentType<Guid> element);
        /// <summary>
        /// To update an entity in specific DocumentType.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DocumentType Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, DocumentType<Guid> element);
        /// <summary>
        /// To delete an entity in specific DocumentType.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The DocumentType Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, DocumentType<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for DocumentType.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<DocumentType<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
