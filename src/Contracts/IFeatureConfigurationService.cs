using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Feature;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to FeatureConfiguration
    /// </summary>
    public interface IFeatureConfigurationService : IDisposable
    {
        /// <summary>
        /// To add an entity in specific FeatureConfiguration.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The FeatureConfiguration Entity.</param>
        /// <returns></returns>
        Task<FeatureConfiguration<Guid>> Add(AuditLog auditLog, FeatureConfiguration<Guid> element);
        /// <summary>
        /// To delete an entity in specific FeatureConfiguration.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The FeatureConfiguration Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, FeatureConfiguration<Guid> element);
        /// <summary>
        /// To update an entity in specific FeatureConfiguration.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The FeatureConfiguration Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, FeatureConfiguration<Guid> element);
        /// <summary>
        /// Get the specific FeatureConfiguration
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>FeatureConfiguration found</returns>
        Task<FeatureConfiguration<Guid>> Get(AuditLog auditLog, Guid identifer);
        /// <summary>
        /// To load in a Grid all entity for FeatureConfiguration.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<FeatureConfiguration<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
