/*
 * Contract for Role records with Guid keys in which every declared method, reads included, takes
 * an AuditLog first; there is no list property, so collections come back only through GetList.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Membership;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IRoleService : IDisposable
    {
        Task<Role<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<Role<Guid>> Add(AuditLog auditLog, Role<Guid> element);

        Task Update(AuditLog auditLog, Role<Guid> element);

        Task Delete(AuditLog auditLog, Role<Guid> element);

        Task<GridResult<Role<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
