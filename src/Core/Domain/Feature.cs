/*
 * Defines named configuration values and attaches them to companies through
 * FeatureConfigurationCompany, which pairs a Company with a FeatureConfiguration. Both types carry
 * a nullable Guid Identifier and an IsActive flag beside the T key.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Company;

namespace Galsavel.Sinapsis.Core.Domain.Feature
{
    public class FeatureConfiguration<T>
    {
        public T FeatureConfigurationID { get; set; }
        public string FeatureConfigurationDescription { get; set; }
        public string FeatureConfigurationName { get; set; }
        /// <summary>
        /// The value is stored as a string whatever it represents, so callers parse it themselves.
        /// </summary>
        public string FeatureConfigurationValue { get; set; }
        public Guid? Identifier { get; set; }
        public bool IsActive { get; set; }
    }

    public class FeatureConfigurationCompany<T>
    {
        public T FeatureConfigurationCompanyID { get; set; }
        public Company<T> Company { get; set; }
        public FeatureConfiguration<T> FeatureConfiguration { get; set; }
        public Guid? Identifier { get; set; }
        public bool IsActive { get; set; }
    }
}
