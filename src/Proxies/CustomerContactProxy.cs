/*
 * Remote client for CustomerContact<Guid>. It has the inherited standard operations plus one paged
 * list, and each call is posted as JSON to EndPointService/operation through ProxyBase.Call.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class CustomerContactProxy : ProxyBase<CustomerContact<Guid>>
    {
        public CustomerContactProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// The JSON keys are auditLog, id and gridOptions, exactly as the parameters are named, so
        /// renaming a parameter changes the request body.
        /// </summary>
        public Task<GridResult<CustomerContact<Guid>>> GetListPaginadoById(AuditLog auditLog, Guid id, GridOptions gridOptions) => Call<GridResult<CustomerContact<Guid>>>("GetListPaginadoById", new { auditLog, id, gridOptions });
    }
}
