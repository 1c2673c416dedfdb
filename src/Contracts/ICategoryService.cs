/*
 * Declares category lookup and maintenance keyed by Guid. Get, GetList and CategoryList take no
 * AuditLog, whereas add, update and delete each require one.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICategoryService : IDisposable

    {
        IEnumerable<Category<Guid>> CategoryList { get; }

        Task<Category<Guid>> Get(Guid identifer);

        Task<Category<Guid>> Add(AuditLog auditLog, Category<Guid> element);

        Task Update(AuditLog auditLog, Category<Guid> element);

        Task Delete(AuditLog auditLog, Category<Guid> element);

        /// <summary>
        /// gridOptions may be left null. The result is a GridResult, not the plain sequence that
        /// CategoryList exposes.
        /// </summary>
        Task<GridResult<Category<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
