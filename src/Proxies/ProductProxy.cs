/*
 * Remote client for Product<Guid>. It adds template, report and bulk insert-or-update requests,
 * plus two filtered lists, to the standard operations. Each call is posted as JSON to
 * EndPointService/operation.
 */
using System;
using System.Threading.Tasks;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Product;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    public class ProductProxy : ProxyBase<Product<Guid>>
    {
        public ProductProxy(bool useCredentials) : base(useCredentials)
        {
        }

        /// <summary>
        /// This call returns only a Task. Whatever the service answers is parsed as object and
        /// dropped, and a failing status throws.
        /// </summary>
        public Task CreateTemplate(AuditLog auditLog, string email, bool IsUpdate) => Call("CreateTemplate", new { auditLog, email, IsUpdate });

        public Task GenerateReport(AuditLog auditLog, string email) => Call("GenerateReport", new { auditLog, email });

        public Task<GridResult<Product<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions) => Call<GridResult<Product<Guid>>>("GetListByOtherValues", new { auditLog, identifer, identifer3, identifer2, gridOptions });

        /// <summary>
        /// BiddingID keeps its capitals as a key, while email is sent in lower case.
        /// </summary>
        public Task<GridResult<Product<Guid>>> GetListParentOption(AuditLog auditLog, Guid BiddingID, string email, GridOptions gridOptions) => Call<GridResult<Product<Guid>>>("GetListParentOption", new { auditLog, BiddingID, email, gridOptions });

        /// <summary>
        /// Email, Token and IsUpdate keep their capitals as keys, unlike email in CreateTemplate
        /// and GenerateReport, so the service sees different key names.
        /// </summary>
        public Task InsertOrUpdateProducts(AuditLog auditLog, string Email, Guid Token, bool IsUpdate) => Call("InsertOrUpdateProducts", new { auditLog, Email, Token, IsUpdate });
    }
}
