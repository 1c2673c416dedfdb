/*
 * Declares asynchronous operations on bidding products keyed by Guid: single-item get, add, update
 * and delete, several paged GridResult queries, a bulk load from XML elements, a spreadsheet call
 * and a quantity edit. Every method takes an AuditLog; the BiddingProductList property is the only
 * synchronous member.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    public interface IBiddingProductService : IDisposable

    {
        /// <summary>
        /// Takes XElement items that are already parsed rather than a file or stream, so reading
        /// and parsing must happen before this call.
        /// </summary>
        Task<GridResult<BiddingProduct<Guid>>> CargueArchivo(AuditLog auditLog, List<XElement> xmlElements, Guid identifier, bool IsCreate, string email, GridOptions gridOptions = null);


        IEnumerable<BiddingProduct<Guid>> BiddingProductList { get; }


        Task<BiddingProduct<Guid>> Get(AuditLog auditLog, Guid identifer);

        Task<BiddingProduct<Guid>> Add(AuditLog auditLog, BiddingProduct<Guid> element);

        Task Update(AuditLog auditLog, BiddingProduct<Guid> element);

        Task Delete(AuditLog auditLog, BiddingProduct<Guid> element);

        Task<GridResult<BiddingProduct<Guid>>> GetListByIdOptionTwo(AuditLog auditLog, Guid identifer, GridOptions gridOptions = null);

        /// <summary>
        /// Takes a sequence of TypeSaleTax entries and an email string next to the Guid, and
        /// returns a GridResult rather than a file.
        /// </summary>
        Task<GridResult<BiddingProduct<Guid>>> GenerateExcel(AuditLog auditLog, Guid identifer, string email, IEnumerable<TypeSaleTax<Guid>> listtax);

        Task<GridResult<BiddingProduct<Guid>>> GetListByOtherValues(AuditLog auditLog, Guid identifer, Guid identifer3, string identifer2, GridOptions gridOptions = null);

        Task<GridResult<BiddingProduct<Guid>>> GetProductsNotOfferByBiddingSupplier(AuditLog auditLog, Guid BiddingSupplierID, GridOptions gridOptions = null);

        /// <summary>
        /// Values arrive as a string-keyed dictionary of objects, so key names and value types are
        /// not checked at compile time.
        /// </summary>
        Task EditQuantityProducts(AuditLog auditLog, Dictionary<string, object> dic);


    }
}
