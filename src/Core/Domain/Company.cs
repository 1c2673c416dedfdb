/*
 * Models a company, its addresses and contacts, and its supplier links as property bags keyed by
 * T. Addresses and contacts point back to their company by a bare CompanyID key, while
 * CompanySupplier holds full Company and Supplier objects. Address cities come from the IFF
 * lookups, sector from RALLANO.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Core.Domain.Supplier;

namespace Galsavel.Sinapsis.Core.Domain.Company
{
    public class Company<T>
    {
        public T CompanyID { get; set; }
        /// <summary>
        /// Both contract dates are non-nullable and default to DateTime.MinValue; their order is
        /// not checked.
        /// </summary>
        public DateTime CompanyContractEndDate { get; set; }
        public DateTime CompanyContractInitialDate { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Licensed-user and employee counts are stored ints, not derived from any other record.
        /// </summary>
        public int CompanyNumberLicensedUsers { get; set; }
        public int CompanyQuantityEmployees { get; set; }
        public string CompanyTINNumber { get; set; }
        public CompanyType<T> CompanyType { get; set; }
        public CompanyTypeLicense<T> CompanyTypeLicense { get; set; }
        public bool CompanyViePlatformIntegration { get; set; }
        /// <summary>
        /// The URI is a free string with a separate on/off flag above it; neither is checked
        /// against the other.
        /// </summary>
        public string CompanyViePlatformIntegrationURI { get; set; }
        public CorporateSector<T> CorporateSector { get; set; }
    }

    public class CompanyAddress<T>
    {
        public T CompanyAddressID { get; set; }
        public string AddressNumber { get; set; }
        public City<T> City { get; set; }
        public string CompanyAddressDescription { get; set; }
        /// <summary>
        /// CompanyAddressPrincipal and PrincipalForContry are separate flags, and nothing here
        /// limits how many addresses carry either.
        /// </summary>
        public bool CompanyAddressPrincipal { get; set; }
        public T CompanyID { get; set; }
        public string PostalCode { get; set; }
        public bool PrincipalForContry { get; set; }
        public AdressPurpose<T> Purpose { get; set; }
    }

    public class CompanyContact<T>
    {
        public T CompanyContactID { get; set; }
        public string CompanyContactAdress { get; set; }
        public string CompanyContactDecripcion { get; set; }
        public string CompanyContactNumber { get; set; }
        public bool CompanyContactPrincipal { get; set; }
        public T CompanyID { get; set; }
        public ContactType<T> ContactType { get; set; }
    }

    public class CompanySupplier<T>
    {
        public T CompanySupplierID { get; set; }
        public Company<T> Company { get; set; }
        public bool CompanySupplierState { get; set; }
        public DateTime CreationRegDate { get; set; }
        /// <summary>
        /// Identifier is a nullable Guid kept apart from the T key, and IsActive sits alongside
        /// CompanySupplierState as a second bool.
        /// </summary>
        public Guid? Identifier { get; set; }
        public bool IsActive { get; set; }
        public Supplier<T> Supplier { get; set; }
        public DateTime UpdateRegDate { get; set; }
    }
}
