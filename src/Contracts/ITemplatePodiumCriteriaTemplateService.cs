/*
 * Contract for TemplatePodiumCriteriaTemplate records with Guid keys: an enumerable property, Guid
 * lookup, AuditLog-taking add, update and delete, and two GridResult queries.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ITemplatePodiumCriteriaTemplateService : IDisposable
    {
        IEnumerable<TemplatePodiumCriteriaTemplate<Guid>> TemplatePodiumCriteriaTemplateList { get; }

        Task<TemplatePodiumCriteriaTemplate<Guid>> Get(Guid identifer);

        Task<TemplatePodiumCriteriaTemplate<Guid>> Add(AuditLog auditLog, TemplatePodiumCriteriaTemplate<Guid> element);

        Task Update(AuditLog auditLog, TemplatePodiumCriteriaTemplate<Guid> element);

        Task Delete(AuditLog auditLog, TemplatePodiumCriteriaTemplate<Guid> element);

        Task<GridResult<TemplatePodiumCriteriaTemplate<Guid>>> GetList(GridOptions gridOptions = null);

        /// <summary>
        /// Accepts only a Guid, with no GridOptions parameter, so no grid options can be passed to
        /// this query.
        /// </summary>
        Task<GridResult<TemplatePodiumCriteriaTemplate<Guid>>> GetListParent(Guid identifer);
    }
}
