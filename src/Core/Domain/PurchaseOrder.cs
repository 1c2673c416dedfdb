/*
 * Models purchase orders keyed by T as a three-level tree: an order holds a list of its product
 * lines, and each delivery detail points at one product line. A line also points back to its
 * order, so filling both sides makes a reference cycle that a serializer following references
 * without cycle handling cannot write out. The order also links to its contract, customer address
 * and supplier.
 */
using System;
using System.Collections.Generic;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.Product;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Core.Domain.Supplier;

namespace Galsavel.Sinapsis.Core.Domain.PurchaseOrder
{
    public class PurchaseOrder<T>
    {
        public T PurchaseOrderID { get; set; }
        public Contract<T> Contract { get; set; }
        public CustomerAddress<T> CustomerAddress { get; set; }
        public Guid? Identifier { get; set; }
        /// <summary>
        /// Has no initializer, so it is null until set; each PurchaseOrderProduct here may also
        /// reference this order.
        /// </summary>
        public List<PurchaseOrderProduct<T>> ListPurchaseOrderProduct { get; set; }
        public string PurchaseOrderCode { get; set; }
        public DateTime PurchaseOrderDate { get; set; }
        public string PurchaseOrderName { get; set; }
        public PurchaseOrderReason<T> PurchaseOrderReason { get; set; }
        public string PurchaseOrderReasonComment { get; set; }
        public PurchaseOrderStatus<T> PurchaseOrderStatus { get; set; }
        public string PurchaseOrderStatusReason { get; set; }
        public Supplier<T> Supplier { get; set; }
        /// <summary>
        /// URI is a free string; isexcel is a plain flag with a lowercase name.
        /// </summary>
        public string URI { get; set; }
        public bool isexcel { get; set; }
    }

    public class PurchaseOrderProduct<T>
    {
        public T PurchaseOrderProductID { get; set; }
        public Product<T> Product { get; set; }
        /// <summary>
        /// The back reference to the owning order; nothing checks that it matches the list that
        /// holds this line.
        /// </summary>
        public PurchaseOrder<T> PurchaseOrder { get; set; }
        public string PurchaseOrderProductComment { get; set; }
        public decimal PurchaseOrderProductQuantity { get; set; }
    }

    public class PurchaseOrderProductDetail<T>
    {
        public T PurchaseOrderProductDetailID { get; set; }
        public bool IsReceived { get; set; }
        /// <summary>
        /// A list of the same type, so details can nest to any depth; it is null unless set.
        /// </summary>
        public List<PurchaseOrderProductDetail<T>> ListPurchaseOrderProductDetail { get; set; }
        public LogisticCompany<T> LogisticCompany { get; set; }
        public PurchaseOrderProduct<T> PurchaseOrderProduct { get; set; }
        public string PurchaseOrderProductDeliveryComment { get; set; }
        /// <summary>
        /// Both dates are non-nullable and default to DateTime.MinValue; IsReceived is a separate
        /// flag, not derived from the received date.
        /// </summary>
        public DateTime PurchaseOrderProductDeliveryDate { get; set; }
        public string PurchaseOrderProductDeliveryGuide { get; set; }
        public decimal PurchaseOrderProductDeliveryQuantity { get; set; }
        public string PurchaseOrderProductReceivedComment { get; set; }
        public DateTime PurchaseOrderProductReceivedDate { get; set; }
        /// <summary>
        /// Delivered and received quantities are independent decimals; nothing compares them with
        /// each other or with the ordered quantity.
        /// </summary>
        public decimal PurchaseOrderProductReceivedQuantity { get; set; }
    }
}
