/*
 * Models products keyed by T. Product carries its own lookups, ProductSupplierProduct ties a
 * Product to a SupplierProduct with a price and quality, and ProductVariable stores one variable
 * value per product. Supplier products thus join the catalogue only through
 * ProductSupplierProduct.
 */
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Galsavel.Sinapsis.Core.Domain.Supplier;

namespace Galsavel.Sinapsis.Core.Domain.Product
{
    public class Product<T>
    {
        public T ProductID { get; set; }
        /// <summary>
        /// ArrayOfVariables is a single string kept beside the ProductVariable rows; nothing here
        /// keeps the two in step.
        /// </summary>
        public string ArrayOfVariables { get; set; }
        public Category<T> Category { get; set; }
        /// <summary>
        /// LastPrice and LastQuantity are stored values, not computed from orders or offers here.
        /// </summary>
        public decimal LastPrice { get; set; }
        public decimal LastQuantity { get; set; }
        public Manufacturer<T> Manufacturer { get; set; }
        public PackageUnit<T> PackageUnit { get; set; }
        public string ProductLookUp { get; set; }
        public string ProductName { get; set; }
        public bool ProductPriceControl { get; set; }
        public string ProductSKU { get; set; }
        public bool ProductState { get; set; }
        public ProductType<T> ProductType { get; set; }
        public TypeSaleTax<T> TypeSaleTax { get; set; }
    }

    public class ProductSupplierProduct<T>
    {
        public T ProductSupplierProductID { get; set; }
        /// <summary>
        /// Price carries no currency, unlike Bidding, which has one.
        /// </summary>
        public decimal Price { get; set; }
        public Product<T> Product { get; set; }
        public ProductQuality<T> ProductQuality { get; set; }
        public SupplierProduct<T> SupplierProduct { get; set; }
    }

    public class ProductVariable<T>
    {
        public T ProductVariableID { get; set; }
        public Product<T> Product { get; set; }
        public Variable<T> Variable { get; set; }
        /// <summary>
        /// The value is a string even when the Variable's type says otherwise.
        /// </summary>
        public string VariableValue { get; set; }
    }
}
