using Galsavel.Sinapsis.Core.Domain.PurchaseOrder;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.UI.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galsavel.Sinapsis.UI.Services
{
    /// <summary>
    /// Holds the purchase order and contract data that reports read back through the static Return
    /// methods.
    /// </summary>
    public class DevExpressReportingService : IDevExpressReportingService, IDisposable
    {
        
        #region Method

        /// <summary>
        /// These four fields are static, so all instances share one set of values and the latest
        /// setter call wins.
        /// </summary>
        public static PurchaseOrder<Guid> MyPurchaseOrder;
        public static List<PurchaseOrderProduct<Guid>> MyListPurchaseOrderProduct;
        public static Contract<Guid> MyContract;
        public static List<ContractProduct<Guid>> MyListContractProduct;

        #endregion

 
        #region FIELDs
        /// <summary>
        /// Each new instance resets all four shared values to empty objects, discarding anything
        /// set through an earlier instance.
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
        /// Returns the shared list itself, not a copy, so changes made by a caller are seen by
        /// every other reader.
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
