using Galsavel.Sinapsis.Core.Domain.PurchaseOrder;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Holds the purchase order and contract data that reports read back through the static Return
    /// methods.
    /// </summary>
    public class DevExpressReportingService : IDevExpressReportingService, IDisposable
    {
        
        #region FIELDs

        /// <summary>
        /// These four values are static, so reports can read them without an instance, and each is
        /// kept per asynchronous flow, so concurrent requests do not see one another's values.
        /// </summary>
        private static readonly AsyncLocal<PurchaseOrder<Guid>> purchaseOrder = new AsyncLocal<PurchaseOrder<Guid>>();
        private static readonly AsyncLocal<List<PurchaseOrderProduct<Guid>>> listPurchaseOrderProduct = new AsyncLocal<List<PurchaseOrderProduct<Guid>>>();
        private static readonly AsyncLocal<Contract<Guid>> contract = new AsyncLocal<Contract<Guid>>();
        private static readonly AsyncLocal<List<ContractProduct<Guid>>> listContractProduct = new AsyncLocal<List<ContractProduct<Guid>>>();
        public static PurchaseOrder<Guid> MyPurchaseOrder { get { return purchaseOrder.Value; } set { purchaseOrder.Value = value; } }
        public static List<PurchaseOrderProduct<Guid>> MyListPurchaseOrderProduct { get { return listPurchaseOrderProduct.Value; } set { listPurchaseOrderProduct.Value = value; } }
        public static Contract<Guid> MyContract { get { return contract.Value; } set { contract.Value = value; } }
        public static List<ContractProduct<Guid>> MyListContractProduct { get { return listContractProduct.Value; } set { listContractProduct.Value = value; } }

        #endregion

 
        #region Method
        /// <summary>
        /// Each new instance resets the four values of its flow to empty objects, discarding anything
        /// set through an earlier instance in that flow.
        /// </summary>
        public DevExpressReportingService()
            : base()
        {
            MyPurchaseOrder = new PurchaseOrder<Guid>();
            MyListPurchaseOrderProduct = new List<PurchaseOrderProduct<Guid>>();
            MyContract = new Contract<Guid>();
            MyListContractProduct = new List<ContractProduct<Guid>>();
        }

        public void PurchaseOrder(PurchaseOrder<Guid> purchaseOrder)
        {
            MyPurchaseOrder = purchaseOrder;
        }

        public void PurchaseOrderProduct(IEnumerable<PurchaseOrderProduct<Guid>> purchaseOrderProduct)
        {
            // ToList copies the sequence, so later changes to the source are not seen here; a null
            // argument throws ArgumentNullException.
            MyListPurchaseOrderProduct = purchaseOrderProduct.ToList();
        }


        public static PurchaseOrder<Guid> ReturnMyPurchaseOrder()
        {
            return MyPurchaseOrder;
        }

        /// <summary>
        /// Returns the kept list itself, not a copy, so changes made by a caller are seen by
        /// every other reader in the same flow.
        /// </summary>
        public static List<PurchaseOrderProduct<Guid>> ReturnMyListPurchaseOrderProduct()
        {
            return MyListPurchaseOrderProduct;
        }

        public void Contract(Contract<Guid> Contract)
        {
            MyContract = Contract;
        }

        public void ContractProduct(IEnumerable<ContractProduct<Guid>> ContractProduct)
        {
            MyListContractProduct = ContractProduct.ToList();
        }


        public static Contract<Guid> ReturnMyContract()
        {
            return MyContract;
        }

        public static List<ContractProduct<Guid>> ReturnMyListContractProduct()
        {
            return MyListContractProduct;
        }

        #endregion


        #region Dispose

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// There is nothing to release; only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #endregion

    }
}
