/*
 * Declares a disposable service with one asynchronous query that returns Dashboard<Guid> rows.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using Galsavel.Sinapsis.Core.Audit;
    using Galsavel.Sinapsis.Core.Data;
    using Galsavel.Sinapsis.Core.Domain.Dashboard;
    using Galsavel.Sinapsis.Core.Infrastructure;
    using System;
    using System.Threading.Tasks;
    public interface IDashboardService : IDisposable
    {
        /// <summary>
        /// Takes a GraficaDashboardAdmin argument and, unlike the list queries elsewhere, has no
        /// GridOptions parameter.
        /// </summary>
        Task<GridResult<Dashboard<Guid>>> GetGraphic(AuditLog auditlog, GraficaDashboardAdmin grafica);

    }
}
