/*
 * Models a customer with its addresses and contacts, keyed by T. The two child types link back
 * differently: CustomerAddress holds the Customer object, CustomerContact only a bare CustomerID
 * key.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Core.Domain.Customer
{
    public class Customer<T>
    {
        public T CustomerID { get; set; }
        public CorporateSector<T> CorporateSector { get; set; }
        public string CustomerName { get; set; }
        public bool CustomerState { get; set; }
        public string CustomerTINNumber { get; set; }
        /// <summary>
        /// The integration URI is a free string; IntegrationMode below is a separate lookup, not
        /// checked against it.
        /// </summary>
        public string CustomerViePlatformIntegrationURI { get; set; }
        public IntegrationMode<T> IntegrationMode { get; set; }
    }

    public class CustomerAddress<T>
    {
        public T CustomerAddressID { get; set; }
        public string AddressNumber { get; set; }
        public City<T> City { get; set; }
        public Customer<T> Customer { get; set; }
        public string CustomerAddressDescription { get; set; }
        /// <summary>
        /// Two independent principal flags; nothing here limits how many addresses set them.
        /// </summary>
        public bool CustomerAddressPrincipal { get; set; }
        public string PostalCode { get; set; }
        public bool PrincipalForContry { get; set; }
        public AdressPurpose<T> Purpose { get; set; }
    }

    public class CustomerContact<T>
    {
        public T CustomerContactID { get; set; }
        public ContactType<T> ContactType { get; set; }
        public string CustomerContactAdress { get; set; }
        public string CustomerContactDecripcion { get; set; }
        public string CustomerContactNumber { get; set; }
        public bool CustomerContactPrincipal { get; set; }
        public T CustomerID { get; set; }
    }
}
