/*
 * Declares city lookup and maintenance keyed by Guid, with a whole-list query and a query filtered
 * by one Guid. Only add, update and delete take an AuditLog.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ICityService : IDisposable
    {
        IEnumerable<City<Guid>> CityList { get; }

        Task<City<Guid>> Get(Guid identifer);

        Task<City<Guid>> Add(AuditLog auditLog, City<Guid> element);

        Task Update(AuditLog auditLog, City<Guid> element);

        Task Delete(AuditLog auditLog, City<Guid> element);

        Task<GridResult<City<Guid>>> GetList(GridOptions gridOptions = null);

        /// <summary>
        /// Takes a Guid filter and no AuditLog. gridOptions may be omitted and defaults to null.
        /// </summary>
        Task<GridResult<City<Guid>>> GetListByIdOptionTwo(Guid identifer, GridOptions gridOptions = null);
    }


}
