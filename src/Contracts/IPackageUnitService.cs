using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to PackageUnit
    /// </summary>
    public interface IPackageUnitService : IDisposable
    {
        /// <summary>
        /// PackageUnit List
        /// </summary>
        IEnumerable<PackageUnit<Guid>> PackageUnitList { get; }
        /// <summary>
        /// Get the specific PackageUnit
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>PackageUnit found</returns>
        Task<PackageUnit<Guid>> Get(Guid identifer);
        /// <summary>
        /// To add an entity in specific PackageUnit.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PackageUnit Entity.</param>
        /// <returns></returns>
        Task<PackageUnit<Guid>> Add(AuditLog auditLog, PackageUnit<Guid> element);
        /// <summary>
        /// To update an entity in specific PackageUnit.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PackageUnit Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, PackageUnit<Guid> element);
        /// <summary>
        /// To delete an entity in specific PackageUnit.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The PackageUnit Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, PackageUnit<Guid> element);
        /// <summary>
        /// To load in a Grid all entity for PackageUnit.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <returns>The result</returns>
        Task<GridResult<PackageUnit<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
