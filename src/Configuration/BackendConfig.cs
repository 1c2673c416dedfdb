/*
 * Holds a flat set of string settings, one for each backend area named by its property, and has no
 * logic of its own: each property only stores and returns what was assigned. Nothing here
 * validates, trims or combines values, and no property has a default. Any setting that is never
 * assigned stays null and reaches its reader unchanged. Each setting stands alone, so a related
 * pair, such as a parent area and its child, must each be set; none is derived from another.
 */
namespace Galsavel.Sinapsis.UI.Services.Configuration
{
    /// <summary>
    /// A plain mutable class with an implicit public parameterless constructor, so it can be
    /// created empty and filled one property at a time.
    /// </summary>
    public class BackendConfig
    {
        /// <summary>
        /// The Bidding-prefixed settings sit together down to BiddingPodiumCriteriaEndPoint and are
        /// separate from the unprefixed PodiumCriteriaEndPoint further down.
        /// </summary>
        public string BiddingEndPoint { get; set; }
        public string BiddingProductEndPoint { get; set; }
        public string BiddingSupplierEndPoint { get; set; }
        public string BiddingCustomerEndPoint { get; set; }
        public string BiddingOfferSupplierEndPoint { get; set; }
        public string BiddingCategoryEndPoint { get; set; }
        public string BiddingWorkDataEndPoint { get; set; }
        public string BiddingPodiumCriteriaEndPoint { get; set; }
        /// <summary>
        /// Company, company address and company contact are three independent strings, and setting
        /// CompanyEndPoint does not fill the other two.
        /// </summary>
        public string CompanyEndPoint { get; set; }
        public string CompanyAddressEndPoint { get; set; }
        public string CompanyContactEndPoint { get; set; }
        public string CustomerEndPoint { get; set; }
        public string CustomerAddressEndPoint { get; set; }
        public string CustomerContactEndPoint { get; set; }       
        /// <summary>
        /// Code that reads this setting must use the member name exactly as spelled here.
        /// </summary>
        public string AdressPurposeEndPoint { get; set; }
        public string AwardedOptionEndPoint { get; set; }
        /// <summary>
        /// Purchase orders, contracts and biddings each have their own status setting rather than
        /// one shared value.
        /// </summary>
        public string PurchaseOrderStatusEndPoint { get; set; }
        public string ContractStatusEndPoint { get; set; }
        public string BiddingStatusEndPoint { get; set; }
        public string CertificationEndPoint { get; set; }
        public string SalesExperienceEndPoint { get; set; }
        public string AcknowledgmentEndPoint { get; set; }
        public string CityEndPoint { get; set; }
        public string ConfigurationTableEndPoint { get; set; }
        public string CompanyTypeEndPoint { get; set; }
        public string CompanyTypeLicenseEndPoint { get; set; }
        public string ContactTypeEndPoint { get; set; }
        public string CorporateSectorProxyEndPoint { get; set; }
        public string CountryEndPoint { get; set; }
        public string CurrencyEndPoint { get; set; }
        public string DocumentEndPoint { get; set; }
        public string DeliveryAgreementEndPoint { get; set; }
        public string GeographicalStateEndPoint { get; set; }
        public string IntegrationModeEndPoint { get; set; }
        public string LogisticCompanyEndPoint { get; set; }
        public string ManufacturerEndPoint { get; set; }
        public string PackageUnitEndPoint { get; set; }
        public string PaymentConditionEndPoint { get; set; }
        public string PaymentMethodEndPoint { get; set; }
        public string ProductTypeEndPoint { get; set; }
        public string ProductQualityEndPoint { get; set; }
        public string PurchaseMethodEndPoint { get; set; }
        public string PurchaseOrderTypeEndPoint { get; set; }
        public string ContractProductLockReasonEndPoint { get; set; }
        public string RehabilitateReasonEndPoint { get; set; }
        public string RiskLevelEndPoint { get; set; }
        public string CategoryEndPoint { get; set; }
        public string TeamFunctionEndPoint { get; set; }        
        public string TypeSaleTaxEndPoint { get; set; }
        /// <summary>
        /// Kept apart from TypeSaleTaxEndPoint, so a calculation call and the plain lookup can
        /// point at different values.
        /// </summary>
        public string TypeSaleTaxCalculateEndPoint { get; set; }
        public string DocumentTypeEndPoint { get; set; }
        public string GenerateContractReasonEndPoint { get; set; }
        public string PodiumCriteriaEndPoint { get; set; }
        public string PodiumCriteriaTemplateEndPoint { get; set; }
        /// <summary>
        /// Distinct from PodiumCriteriaTemplateEndPoint above; the two are not interchangeable
        /// despite their similar names.
        /// </summary>
        public string TemplatePodiumCriteriaTemplateEndPoint { get; set; }
        public string AwardChangeReasonEndPoint { get; set; }
        public string VariableEndPoint { get; set; }
        public string CountryCategoryVariableEndPoint { get; set; }
        public string ProductEndPoint { get; set; }
        public string ProductSupplierProductEndPoint { get; set; }
        public string ProductVariableEndPoint { get; set; }
        public string AuditEntityCompanyEndPoint { get; set; }
        public string FeatureConfigurationEndPoint { get; set; }
        public string FeatureConfigurationCompanyEndPoint { get; set; }
        public string CompanySupplierEndPoint { get; set; }
        public string SupplierEndPoint { get; set; }
        public string SupplierAddressEndPoint { get; set; }        
        public string SupplierContactEndPoint { get; set; }
        public string SupplierCategoryEndPoint { get; set; }
        public string SupplierCertificationEndPoint { get; set; }
        public string SupplierUsersEndPoint { get; set; }
        public string SupplierProductEndPoint { get; set; }
        /// <summary>
        /// Read by this exact member name; it is a different member from ProductVariableEndPoint
        /// and from SupplierProductEndPoint.
        /// </summary>
        public string SupplierProducVariableEndPoint { get; set; }
        public string TeamEndPoint { get; set; }
        public string TeamMemberEndPoint { get; set; }
        public string DashboardEndPoint { get; set; }
        public string ContractEndPoint { get; set; }
        public string ContractProductEndPoint { get; set; }
        public string ContractCustomerEndPoint { get; set; }
        public string ContractCategoryEndPoint { get; set; }
        public string JoinContractEndPoint { get; set; }
        public string ContractBlockEndPoint { get; set; }
        /// <summary>
        /// Purchase order settings are split into order, reason, product and product detail values,
        /// and each is assigned on its own.
        /// </summary>
        public string PurchaseOrderEndPoint { get; set; }
        public string PurchaseOrderReasonEndPoint { get; set; }
        public string PurchaseOrderProductEndPoint { get; set; }
        public string PurchaseOrderProductDetailEndPoint { get; set; }
        public string PurchasePlanningEndPoint { get; set; }
        public string PurchasePlanningProductEndPoint { get; set; }
        public string HistoricalConsumptionEndPoint { get; set; }
        /// <summary>
        /// Separate from HistoricalConsumptionEndPoint, so each of the two can be set
        /// independently.
        /// </summary>
        public string HistoricalConsumptionNoSQLEndPoint { get; set; }
        public string DomainEntityEndPoint { get; set; }
        public string DomainObjectEndPoint { get; set; }
        public string RoleEndPoint { get; set; }
        public string DomainObjectRoleEndPoint { get; set; }
        public string MenuEndPoint { get; set; }
        public string MenuRoleEndPoint { get; set; }
        public string ConcurrenceEndPoint { get; set; }
        public string CommonFunctionsEndPoint { get; set; }
        /// <summary>
        /// AuditEntityEndPoint and AuditEntityCompanyEndPoint are separate values, just as
        /// IAuditEntityService and IAuditEntityCompanyService are separate contracts.
        /// </summary>
        public string AuditEntityEndPoint { get; set; }
    }
}
