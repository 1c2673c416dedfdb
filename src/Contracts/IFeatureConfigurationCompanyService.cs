using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;
using Galsavel.Sinapsis.Core.Domain.Feature;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    /// <summary>
    /// Execute for services to FeatureConfigurationCompany
    /// </summary>
    public interface IFeatureConfigurationCompanyService : IDisposable
    {
        /// <summary>
        /// To add an entity in specific FeatureConfigurationCompany.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The FeatureConfigurationCompany Entity.</param>
        /// <returns></returns>
        Task<FeatureConfigurationCompany<Guid>> Add(AuditLog auditLog, FeatureConfigurationCompany<Guid> element);
        /// <summary>
        /// To delete an entity in specific FeatureConfigurationCompany.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The FeatureConfigurationCompany Entity.</param>
        /// <returns></returns>
        Task Delete(AuditLog auditLog, FeatureConfigurationCompany<Guid> element);
        /// <summary>
        /// To update an entity in specific FeatureConfigurationCompany.
        /// </summary>
        /// <param name="auditLog">The auditorlog.</param>
        /// <param name="element">The FeatureConfigurationCompany Entity.</param>
        /// <returns></returns>
        Task Update(AuditLog auditLog, FeatureConfigurationCompany<Guid> element);
        /// <summary>
        /// Get the specific FeatureConfigurationCompany
        /// </summary>
        /// <param name="identifer">id specific</param>
        /// <returns>FeatureConfigurationCompany found</returns>
        Task<FeatureConfigurationCompany<Guid>> Get(AuditLog auditLog, Guid identifer);
        /// <summary>
        /// To load in a Grid all entity for FeatureConfigurationCompany.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<FeatureConfigurationCompany<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
        /// <summary>
        /// To load in a Grid all entity for FeatureConfigurationCompany applying filter.
        /// </summary>
        /// <param name="gridOptions">Asp.net MVC Grid Option.</param>
        /// <param name="auditLog">The auditorlog.</param>
        /// <returns>The result</returns>
        Task<GridResult<FeatureConfigurationCompany<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
    }
}
