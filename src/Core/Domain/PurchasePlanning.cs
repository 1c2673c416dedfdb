/*
 * Models a purchase plan keyed by T that holds a list of planned product rows. Each row carries
 * both the Product and PurchasePlanning objects and their bare keys, so object and key can
 * disagree unless the caller sets them together. AverageInfo, QueryDefinition and StructureXLS
 * have no members.
 */
using System;
using System.Collections.Generic;
using Galsavel.Sinapsis.Core.Domain.Product;

namespace Galsavel.Sinapsis.Core.Domain.PurchasePlanning
{
    public class HistoricalConsumption<T>
    {
        public T HistoricalConsumptionID { get; set; }
    }

    public class PurchasePlanning<T>
    {
        public T PurchasePlanningID { get; set; }
        /// <summary>
        /// AlertType, AverageType and PlanningTime are nullable ints whose codes are not defined in
        /// these types.
        /// </summary>
        public int? AlertType { get; set; }
        public int? AverageType { get; set; }
        /// <summary>
        /// Null until set; rows in it may point back through their PurchasePlanning property.
        /// </summary>
        public List<PurchasePlanningProduct<T>> ListPurchasePlanningProduct { get; set; }
        public int? PlanningTime { get; set; }
        public string PurchasePlanningCode { get; set; }
        public string PurchasePlanningDescription { get; set; }
        public DateTime PurchasePlanningEndDate { get; set; }
        public DateTime PurchasePlanningInitDate { get; set; }
        public T UserID { get; set; }
    }

    public class PurchasePlanningProduct<T>
    {
        public T PurchasePlanningProductID { get; set; }
        public int? AlertType { get; set; }
        /// <summary>
        /// Error is a free string on each row.
        /// </summary>
        public string Error { get; set; }
        public Guid? Identifier { get; set; }
        public bool IsActive { get; set; }
        public Product<T> Product { get; set; }
        /// <summary>
        /// ProductID duplicates Product.ProductID, and PurchasePlanningID duplicates
        /// PurchasePlanning.PurchasePlanningID below; nothing keeps the pairs equal.
        /// </summary>
        public T ProductID { get; set; }
        public PurchasePlanning<T> PurchasePlanning { get; set; }
        public T PurchasePlanningID { get; set; }
        /// <summary>
        /// Consumption, available and to-buy quantities are stored decimals; no formula links them
        /// here.
        /// </summary>
        public decimal PurchasePlanningProductConsumption { get; set; }
        public decimal PurchasePlanningProductQuantityAvailable { get; set; }
        public decimal PurchasePlanningProductQuantityToBuy { get; set; }
    }

    public class AverageInfo
    {
    }

    public class QueryDefinition
    {
    }

    public class StructureXLS
    {
    }
}
