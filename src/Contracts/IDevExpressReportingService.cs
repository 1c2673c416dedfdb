/*
 * Declares a disposable reporting contract whose four members all return void and take no
 * AuditLog. They accept purchase-order and contract entities or their product collections.
 */
namespace Galsavel.Sinapsis.UI.Services.Contracts
{
    using System;
    using System.Collections.Generic;
    using Galsavel.Sinapsis.Core.Domain.Contract;
    using Galsavel.Sinapsis.Core.Domain.PurchaseOrder;

    public interface IDevExpressReportingService : IDisposable
    {
        void PurchaseOrder(PurchaseOrder<Guid> purchaseOrder);

        void PurchaseOrderProduct(IEnumerable<PurchaseOrderProduct<Guid>> purchaseOrderProduct);

        /// <summary>
        /// The parameter type uses its namespace path so it does not clash with this method, also
        /// named Contract.
        /// </summary>
        void Contract(Core.Domain.Contract.Contract<Guid> Contract);
        void ContractProduct(IEnumerable<ContractProduct<Guid>> ContractProduct);




    }
}
