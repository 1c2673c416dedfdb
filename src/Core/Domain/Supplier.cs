/*
 * Models suppliers keyed by T and what hangs off them. Supplier holds only its key and a list of
 * addresses, each address pointing back to its supplier, so filling both sides forms a reference
 * cycle. Contacts link back by a bare SupplierID key, SupplierProduct has no supplier reference at
 * all, and SupplierUsers ties a user string to its parent supplier. Formula is the one non-generic
 * type.
 */
using System;
using System.Collections.Generic;
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Core.Domain.Supplier
{
    public class Supplier<T>
    {
        public T SupplierID { get; set; }
        /// <summary>
        /// Null until set; addresses in it may point back through their Supplier property.
        /// </summary>
        public List<SupplierAddress<T>> SupplierAddress { get; set; }
    }

    public class SupplierAddress<T>
    {
        public T SupplierAddressID { get; set; }
        public string AddressNumber { get; set; }
        public City<T> City { get; set; }
        public string PostalCode { get; set; }
        public bool PrincipalForContry { get; set; }
        public AdressPurpose<T> Purpose { get; set; }
        public Supplier<T> Supplier { get; set; }
        public string SupplierAddressDescription { get; set; }
        /// <summary>
        /// SupplierAddressPrincipal and PrincipalForContry are independent flags, with no limit on
        /// how many addresses set them.
        /// </summary>
        public bool SupplierAddressPrincipal { get; set; }
    }

    public class SupplierCategory<T>
    {
        public T SupplierCategoryID { get; set; }
        public Category<T> Category { get; set; }
        public Supplier<T> Supplier { get; set; }
    }

    public class SupplierCertification<T>
    {
        public T SupplierCertificationID { get; set; }
        public Certification<T> Certification { get; set; }
        public Supplier<T> Supplier { get; set; }
        /// <summary>
        /// Validity is a single non-nullable date, defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime SupplierCertificationValidity { get; set; }
    }

    public class SupplierContact<T>
    {
        public T SupplierContactID { get; set; }
        public ContactType<T> ContactType { get; set; }
        public string SupplierContactAdress { get; set; }
        public string SupplierContactDecripcion { get; set; }
        public string SupplierContactNumber { get; set; }
        public bool SupplierContactPrincipal { get; set; }
        public T SupplierID { get; set; }
    }

    /// <summary>
    /// Holds no Supplier reference; it reaches a catalogue Product through ProductSupplierProduct
    /// in Product.cs.
    /// </summary>
    public class SupplierProduct<T>
    {
        public T SupplierProductID { get; set; }
        public Category<T> Category { get; set; }
        public ProductType<T> ProductType { get; set; }
        public string SupplierProductLookUp { get; set; }
        public string SupplierProductName { get; set; }
        public string SupplierProductSKU { get; set; }
        public bool SupplierProductState { get; set; }
    }

    public class SupplierProductVariable<T>
    {
        public T SupplierProductVariableID { get; set; }
        public SupplierProduct<T> SupplierProduct { get; set; }
        public Variable<T> Variable { get; set; }
        public string VariableValue { get; set; }
    }

    public class SupplierUsers<T>
    {
        public T SupplierUsersID { get; set; }
        public bool IsActive { get; set; }
        public Supplier<T> SupplierParent { get; set; }
        /// <summary>
        /// The user is a plain string, not a user object or key.
        /// </summary>
        public string SupplierUser { get; set; }
    }

    /// <summary>
    /// The supplier scoring formula, as SaveFormula stored it.
    /// </summary>
    public class Formula
    {
        /// <summary>
        /// The text is stored as is; nothing here parses or checks it.
        /// </summary>
        public string FormulaText { get; set; }
    }
}
