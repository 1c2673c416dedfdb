using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to Manufacturer
    /// </summary>
    public interface IManufacturerService : IDisposable
    {
        /// <summary>
        /// Manufacturer List
        /// </summary>
        IEnumerable<Manufacturer<Guid>> ManufacturerList { get; }
        /// <summary>
        /// Get the specific Manufacturer
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>Manufacturer found</returns>
        Task<Manufacturer<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific Manufacturer.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The Manufacturer Entity.</param>
        /// <returns></returns>
        Task<Manufacturer<Guid>> Add(AuditLog auditLog, Manufacturer<Guid> element);
        /// <summary>
        /// To update an entity in specific Manufacturer.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The Manufacturer Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, Manufacturer<Guid> element);
        /// <summary>
        /// To delete an entity in specific Manufacturer.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The Manufacturer Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, Manufacturer<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for Manufacturer.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<Manufacturer<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
