/*
 * Holds the lookup entities the other domain files refer to, mostly a T key with a name, some
 * adding a weight, default flag, percent, index or value list. City links to GeographicalState,
 * which links to Country from the RALLANO namespace, giving a city, state and country chain.
 * RALLANO in turn uses Category and Variable from here, so the two namespaces refer to each other.
 * TemplatePodiumCriteriaTemplate is the one join type, tying a PodiumCriteria to a
 * PodiumCriteriaTemplate with three decimals.
 */
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Core.Domain.IFF
{
    public class Acknowledgment<T>
    {
        public T AcknowledgmentID { get; set; }
        public string AcknowledgmentName { get; set; }
    }

    /// <summary>
    /// Key and name are PurposeID and PurposeName, not the class-name-plus-ID pattern most types
    /// here use, which matters for any mapping by name.
    /// </summary>
    public class AdressPurpose<T>
    {
        public T PurposeID { get; set; }
        public string PurposeName { get; set; }
    }

    public class AwardChangeReason<T>
    {
        public T AwardChangeReasonID { get; set; }
        public string AwardChangeReasonName { get; set; }
    }

    public class AwardedOption<T>
    {
        public T AwardedOptionID { get; set; }
        public string AwardedOptionName { get; set; }
    }

    /// <summary>
    /// BiddingStatusDefault is a per-row flag; nothing here keeps it to one status.
    /// </summary>
    public class BiddingStatus<T>
    {
        public T BiddingStatusID { get; set; }
        public bool BiddingStatusDefault { get; set; }
        public string BiddingStatusName { get; set; }
    }

    /// <summary>
    /// CategoryWeight is an unbounded decimal; the same holds for the weights on Certification and
    /// PaymentMethod.
    /// </summary>
    public class Category<T>
    {
        public T CategoryID { get; set; }
        public string CategoryName { get; set; }
        public decimal CategoryWeight { get; set; }
    }

    public class Certification<T>
    {
        public T CertificationID { get; set; }
        public string CertificationName { get; set; }
        public decimal CertificationWeight { get; set; }
    }

    /// <summary>
    /// Program.cs leaves CityID unset when adding, so the key is sent as default(T) together with
    /// the name and state.
    /// </summary>
    public class City<T>
    {
        public T CityID { get; set; }
        public string CityName { get; set; }
        public GeographicalState<T> GeographicalState { get; set; }
    }

    public class CompanyType<T>
    {
        public T CompanyTypeID { get; set; }
        public string CompanyTypeName { get; set; }
    }

    /// <summary>
    /// Key and name are TypeLicenseID and NameLicense, outside the class-name pattern.
    /// </summary>
    public class CompanyTypeLicense<T>
    {
        public T TypeLicenseID { get; set; }
        public string NameLicense { get; set; }
    }

    /// <summary>
    /// Holds only a key.
    /// </summary>
    public class ConfigurationTable<T>
    {
        public T ConfigurationTableID { get; set; }
    }

    public class ContactType<T>
    {
        public T ContactTypeID { get; set; }
        public string ContactTypeName { get; set; }
    }

    public class DocumentType<T>
    {
        public T DocumentTypeID { get; set; }
        public string DocumentTypeName { get; set; }
    }

    public class GenerateContractReason<T>
    {
        public T GenerateContractReasonID { get; set; }
        public string GenerateContractReasonName { get; set; }
    }

    /// <summary>
    /// Country is typed from the RALLANO namespace, which is why this file imports it.
    /// </summary>
    public class GeographicalState<T>
    {
        public T GeographicalStateID { get; set; }
        public Country<T> Country { get; set; }
        public string GeographicalStateName { get; set; }
    }

    public class PackageUnit<T>
    {
        public T PackageUnitID { get; set; }
        public string PackageUnitName { get; set; }
    }

    public class PaymentCondition<T>
    {
        public T PaymentConditionID { get; set; }
        public string PaymentConditionName { get; set; }
    }

    public class PaymentMethod<T>
    {
        public T PaymentMethodID { get; set; }
        public string PaymentMethodName { get; set; }
        public decimal PaymentMethodWeight { get; set; }
    }

    /// <summary>
    /// PodiumCriteria and PodiumCriteriaTemplate are linked only through
    /// TemplatePodiumCriteriaTemplate below.
    /// </summary>
    public class PodiumCriteria<T>
    {
        public T PodiumCriteriaID { get; set; }
        public string PodiumCriteriaName { get; set; }
    }

    public class PodiumCriteriaTemplate<T>
    {
        public T PodiumCriteriaTemplateID { get; set; }
        public string PodiumCriteriaTemplateName { get; set; }
    }

    /// <summary>
    /// The quality value is a string, not a scale or number.
    /// </summary>
    public class ProductQuality<T>
    {
        public T ProductQualityID { get; set; }
        public string ProductQualityValue { get; set; }
    }

    public class ProductType<T>
    {
        public T ProductTypeID { get; set; }
        public string ProductTypeName { get; set; }
    }

    public class PurchaseMethod<T>
    {
        public T PurchaseMethodID { get; set; }
        public string PurchaseMethodName { get; set; }
    }

    /// <summary>
    /// Like BiddingStatus, the default flag is per row and not limited to one.
    /// </summary>
    public class PurchaseOrderStatus<T>
    {
        public T PurchaseOrderStatusID { get; set; }
        public bool PurchaseOrderStatusDefault { get; set; }
        public string PurchaseOrderStatusName { get; set; }
    }

    public class PurchaseOrderType<T>
    {
        public T PurchaseOrderTypeID { get; set; }
        public string PurchaseOrderTypeName { get; set; }
    }

    public class RehabilitateReason<T>
    {
        public T RehabilitateReasonID { get; set; }
        public string RehabilitateReasonName { get; set; }
    }

    /// <summary>
    /// RiskLevelIndex is nullable, so an unset index stays null rather than reading as 0.
    /// </summary>
    public class RiskLevel<T>
    {
        public T RiskLevelID { get; set; }
        public int? RiskLevelIndex { get; set; }
        public string RiskLevelName { get; set; }
    }

    /// <summary>
    /// Holds only a volume, with no link to a supplier or period.
    /// </summary>
    public class SalesExperience<T>
    {
        public T SalesExperienceID { get; set; }
        public decimal SalesExperienceVolume { get; set; }
    }

    public class TeamFunction<T>
    {
        public T TeamFunctionID { get; set; }
        public string TeamFunctionName { get; set; }
    }

    /// <summary>
    /// A weight and two decimals named FirstUnequal and SecondUnequal; no range or relation among
    /// them is enforced.
    /// </summary>
    public class TemplatePodiumCriteriaTemplate<T>
    {
        public T TemplatePodiumCriteriaTemplateID { get; set; }
        public PodiumCriteria<T> PodiumCriteria { get; set; }
        public PodiumCriteriaTemplate<T> PodiumCriteriaTemplate { get; set; }
        public decimal TemplatePodiumCriteriaTemplateFirstUnequal { get; set; }
        public decimal TemplatePodiumCriteriaTemplateSecondUnequal { get; set; }
        public decimal TemplatePodiumCriteriaTemplateWeight { get; set; }
    }

    public class TypeSaleTax<T>
    {
        public T TypeSaleTaxID { get; set; }
        public string TypeSaleTaxName { get; set; }
        /// <summary>
        /// The percent is a bare decimal, so this type does not fix whether it is stored as a whole
        /// percent or a fraction.
        /// </summary>
        public decimal TypeSaleTaxPercent { get; set; }
        public bool TypeSaleTaxState { get; set; }
    }

    /// <summary>
    /// Type, format and allowed values are all free strings, left for callers to interpret.
    /// </summary>
    public class Variable<T>
    {
        public T VariableID { get; set; }
        public string VariableDescription { get; set; }
        public string VariableFormat { get; set; }
        /// <summary>
        /// VariableIsRequired and VariableToSupplier are independent flags.
        /// </summary>
        public bool VariableIsRequired { get; set; }
        public string VariableName { get; set; }
        public bool VariableToSupplier { get; set; }
        public string VariableType { get; set; }
        public string VariableValues { get; set; }
    }
}
