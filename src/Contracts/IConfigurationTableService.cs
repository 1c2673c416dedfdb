/*
 * Declares read-only access to configuration table entries: a synchronous list property and a
 * filtered GridResult query. Neither takes an AuditLog, and there are no write members.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IConfigurationTableService : IDisposable
    {
        IEnumerable<ConfigurationTable<Guid>> ConfigurationTableList { get; }

        /// <summary>
        /// Takes two Guids and a string filter; gridOptions defaults to null.
        /// </summary>
        Task<GridResult<ConfigurationTable<Guid>>> GetListParent(Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);
    }


}
