/*
 * Describes a bidding and what hangs off it as plain property bags keyed by a caller-chosen type
 * T; no member holds logic, so no rule on dates, quantities or links is enforced here. Bidding<T>
 * is the hub, and five of the types pair a Bidding with one other entity by object reference.
 * BiddinOfferSupplier sits one level further out, reaching a bidding only through its product and
 * supplier rows. Reference properties start as null and value properties at their defaults until a
 * caller or deserializer fills them.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.Product;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Core.Domain.Supplier;

namespace Galsavel.Sinapsis.Core.Domain.Bidding
{
    /// <summary>
    /// BiddingProduct and BiddingSupplier are set independently, so the Bidding each leads to is
    /// not tied together by this type.
    /// </summary>
    public class BiddinOfferSupplier<T>
    {
        public T BiddinOfferSupplierID { get; set; }
        public string AwardChangeComment { get; set; }
        public AwardChangeReason<T> AwardChangeReason { get; set; }
        public AwardedOption<T> AwardedOption { get; set; }
        public BiddingProduct<T> BiddingProduct { get; set; }
        public BiddingSupplier<T> BiddingSupplier { get; set; }
        public decimal Discount { get; set; }
        public ProductSupplierProduct<T> ProductSupplierProduct { get; set; }
        public decimal Quantity { get; set; }
        public bool Rehabilitate { get; set; }
        /// <summary>
        /// RehabilitateDate is non-nullable, so an offer never rehabilitated still carries
        /// DateTime.MinValue unless a value is set.
        /// </summary>
        public DateTime RehabilitateDate { get; set; }
        public RehabilitateReason<T> RehabilitateReason { get; set; }
        public bool SendNotificationEmail { get; set; }
    }

    /// <summary>
    /// Bidding holds no list of its products, so BiddingItemsQuantity is a stored number, not
    /// counted from BiddingProduct rows.
    /// </summary>
    public class Bidding<T>
    {
        public T BiddingID { get; set; }
        public string BiddingCode { get; set; }
        public string BiddingComment { get; set; }
        public DateTime BiddingCreationDate { get; set; }
        public string BiddingCreationUser { get; set; }
        public DateTime BiddingEndDate { get; set; }
        public bool BiddingHasEndPrice { get; set; }
        public bool BiddingIsPrivate { get; set; }
        public int BiddingItemsQuantity { get; set; }
        public string BiddingName { get; set; }
        public bool BiddingRehabilitate { get; set; }
        /// <summary>
        /// Start and end dates are independent properties; nothing here checks that the start comes
        /// first.
        /// </summary>
        public DateTime BiddingStartDate { get; set; }
        public BiddingStatus<T> BiddingStatus { get; set; }
        public Currency<T> Currency { get; set; }
        public PaymentMethod<T> PaymentMethod { get; set; }
        public PurchaseMethod<T> PurchaseMethod { get; set; }
        /// <summary>
        /// UserID is a bare key of the same type T as BiddingID, not a user object.
        /// </summary>
        public T UserID { get; set; }
    }

    public class BiddingCategory<T>
    {
        public T BiddingCategoryID { get; set; }
        public Bidding<T> Bidding { get; set; }
        public Category<T> Category { get; set; }
    }

    public class BiddingCustomer<T>
    {
        public T BiddingCustomerID { get; set; }
        public Bidding<T> Bidding { get; set; }
        public Customer<T> Customer { get; set; }
    }

    /// <summary>
    /// Carries the same three decimal fields as TemplatePodiumCriteriaTemplate but hangs them on a
    /// Bidding; nothing here copies values between the two.
    /// </summary>
    public class BiddingPodiumCriteria<T>
    {
        public T BiddingPodiumCriteriaID { get; set; }
        public Bidding<T> Bidding { get; set; }
        public decimal BiddingPodiumCriteriaFirstUnequal { get; set; }
        public decimal BiddingPodiumCriteriaSecondUnequal { get; set; }
        public decimal BiddingPodiumCriteriaWeight { get; set; }
        public PodiumCriteria<T> PodiumCriteria { get; set; }
    }

    public class BiddingProduct<T>
    {
        public T BiddingProductID { get; set; }
        public bool Awarded { get; set; }
        public Bidding<T> Bidding { get; set; }
        public string BiddingProductComment { get; set; }
        public DateTime BiddingProductDeliveryDate { get; set; }
        public decimal BiddingProductQuantity { get; set; }
        /// <summary>
        /// ManufacturerID is a bare key, unlike Product.Manufacturer, which holds a Manufacturer
        /// object.
        /// </summary>
        public T ManufacturerID { get; set; }
        public bool ManufacturerRequired { get; set; }
        public Product<T> Product { get; set; }
    }

    public class BiddingSupplier<T>
    {
        public T BiddingSupplierID { get; set; }
        public Bidding<T> Bidding { get; set; }
        public Supplier<T> Supplier { get; set; }
    }

    /// <summary>
    /// Entity and value are both strings, so typed data must be turned into text by the caller; the
    /// type holds no Bidding reference.
    /// </summary>
    public class BiddingWorkData<T>
    {
        public T BiddingWorkDataID { get; set; }
        public string BiddingWorkDataEntity { get; set; }
        public T BiddingWorkDataUserID { get; set; }
        public string BiddingWorkDataValue { get; set; }
    }

    /// <summary>
    /// Non-generic and without members.
    /// </summary>
    public class BlobStorageFileHandler
    {
    }
}
