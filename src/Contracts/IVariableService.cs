/*
 * Contract for Variable records with Guid keys: a synchronous enumerable property, Guid lookup,
 * AuditLog-taking add, update and delete, and a grid query.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IVariableService : IDisposable
    {
        IEnumerable<Variable<Guid>> VariableList { get; }

        Task<Variable<Guid>> Get(Guid identifer);

        Task<Variable<Guid>> Add(AuditLog auditLog, Variable<Guid> element);

        Task Update(AuditLog auditLog, Variable<Guid> element);

        Task Delete(AuditLog auditLog, Variable<Guid> element);

        /// <summary>
        /// Without gridOptions, the callee gets null.
        /// </summary>
        Task<GridResult<Variable<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
