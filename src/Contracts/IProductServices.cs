/*
 * Declares asynchronous contracts for products, product-supplier links and product variables, all
 * disposable and keyed by Guid. Unlike the catalogue contracts, every member here, reads included,
 * takes an AuditLog as its first argument, so the caller must have one ready even to fetch a
 * single record. IProductService also has operations that take an email address and return a plain
 * Task, handing no data back to the caller.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Threading.Tasks;
    using Core.Infrastructure;
    using Core.Audit;
    using Core.Domain.Product;

    public interface IProductService : IDisposable
    {
        /// <summary>
        /// The returned Task carries no result, so nothing this call produces is handed back
        /// through it; IsUpdate is passed through as given.
        /// </summary>
        Task CreateTemplate(AuditLog auditLog, string email,bool IsUpdate);

        Task GenerateReport(AuditLog auditLog, string email);

        Task<Product<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<Product<Guid>> Add(AuditLog auditLog, Product<Guid> element);

        Task Update(AuditLog auditLog, Product<Guid> element);

        Task Delete(AuditLog auditLog, Product<Guid> element);

        Task<GridResult<Product<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);

        Task<GridResult<Product<Guid>>> GetListParentOption(AuditLog auditLog, Guid BiddingID, string email, GridOptions gridOptions = null);

        /// <summary>
        /// Besides GridOptions, it takes two Guids and a string; what they select is decided by the
        /// implementation.
        /// </summary>
        Task<GridResult<Product<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifier, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        Task InsertOrUpdateProducts(AuditLog auditLog, string Email, Guid Token, bool IsUpdate);
    }

    public interface IProductSupplierProductService : IDisposable
    {
        Task<ProductSupplierProduct<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<ProductSupplierProduct<Guid>> Add(AuditLog auditLog, ProductSupplierProduct<Guid> element);

        Task Update(AuditLog auditLog, ProductSupplierProduct<Guid> element);

        Task Delete(AuditLog auditLog, ProductSupplierProduct<Guid> element);

        Task<GridResult<ProductSupplierProduct<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }

    public interface IProductVariableService : IDisposable
    {
        Task<ProductVariable<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<ProductVariable<Guid>> Add(AuditLog auditLog, ProductVariable<Guid> element);

        Task Update(AuditLog auditLog, ProductVariable<Guid> element);

        Task Delete(AuditLog auditLog, ProductVariable<Guid> element);

        Task<GridResult<ProductVariable<Guid>>> GetList(AuditLog auditLog, GridOptions gridOptions = null);
    }
}
