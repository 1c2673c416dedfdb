/*
 * Contract for TypeSaleTax records with Guid keys: an enumerable property, Guid lookup, add,
 * update and delete that take an AuditLog, and a grid query.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface ITypeSaleTaxService : IDisposable
    {
        IEnumerable<TypeSaleTax<Guid>> TypeSaleTaxList { get; }

        Task<TypeSaleTax<Guid>> Get(Guid identifer);

        Task<TypeSaleTax<Guid>> Add(AuditLog auditLog, TypeSaleTax<Guid> element);

        Task Update(AuditLog auditLog, TypeSaleTax<Guid> element);

        Task Delete(AuditLog auditLog, TypeSaleTax<Guid> element);

        /// <summary>
        /// A caller may omit gridOptions, which then arrives as null.
        /// </summary>
        Task<GridResult<TypeSaleTax<Guid>>> GetList(GridOptions gridOptions = null);
    }
}
