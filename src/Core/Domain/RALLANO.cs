/*
 * Holds more lookup entities used across the domain, each a T key with names or details. It
 * imports IFF for Category and Variable, used by CountryCategoryVariable, while IFF's
 * GeographicalState points at Country here.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;

namespace Galsavel.Sinapsis.Core.Domain.RALLANO
{
    public class ContractProductLockReason<T>
    {
        public T ContractProductLockReasonID { get; set; }
        public string ContractProductLockReasonName { get; set; }
    }

    public class ContractStatus<T>
    {
        public T ContractStatusID { get; set; }
        /// <summary>
        /// The default flag is per row; nothing here keeps it to one status.
        /// </summary>
        public bool ContractStatusDefault { get; set; }
        public string ContractStatusName { get; set; }
    }

    public class CorporateSector<T>
    {
        public T CorporateSectorID { get; set; }
        public string CorporateSectorName { get; set; }
    }

    public class Country<T>
    {
        public T CountryID { get; set; }
        public string CountryName { get; set; }
    }

    /// <summary>
    /// A three-way link of Category, Country and Variable, all by object reference.
    /// </summary>
    public class CountryCategoryVariable<T>
    {
        public T CountryCategoryVariableID { get; set; }
        public Category<T> Category { get; set; }
        public Country<T> Country { get; set; }
        public Variable<T> Variable { get; set; }
    }

    public class Currency<T>
    {
        public T CurrencyID { get; set; }
        /// <summary>
        /// CurrencyCode is a free string with no format check.
        /// </summary>
        public string CurrencyCode { get; set; }
        public string CurrencyName { get; set; }
    }

    public class DeliveryAgreement<T>
    {
        public T DeliveryAgreementID { get; set; }
        public string DeliveryAgreementName { get; set; }
    }

    public class Document<T>
    {
        public T DocumentID { get; set; }
        public string DocumentName { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// HasTemplate and TemplatePath are independent, so a path may be set whatever the flag
        /// says.
        /// </summary>
        public bool HasTemplate { get; set; }
        public string TemplatePath { get; set; }
    }

    public class IntegrationMode<T>
    {
        public T IntegrationModeID { get; set; }
        public string IntegrationModeName { get; set; }
    }

    public class LogisticCompany<T>
    {
        public T LogisticCompanyID { get; set; }
        /// <summary>
        /// Contact fields and the tracking URI are free strings, not validated here.
        /// </summary>
        public string LogisticCompanyEmail { get; set; }
        public string LogisticCompanyName { get; set; }
        public string LogisticCompanyPhone { get; set; }
        public string LogisticCompanyTrackingURI { get; set; }
    }

    public class Manufacturer<T>
    {
        public T ManufacturerID { get; set; }
        public string ManufacturerName { get; set; }
    }

    public class PurchaseOrderReason<T>
    {
        public T PurchaseOrderReasonID { get; set; }
        public string PurchaseOrderReasonName { get; set; }
    }
}
