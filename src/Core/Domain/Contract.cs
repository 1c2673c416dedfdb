/*
 * Models a contract and what hangs off it as property bags keyed by T. Category, customer and
 * product rows each pair a Contract with one other entity by reference, while ContractBlock and
 * JoinContract each hold two Contract references.
 */
using System;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.Product;
using Galsavel.Sinapsis.Core.Domain.RALLANO;

namespace Galsavel.Sinapsis.Core.Domain.Contract
{
    /// <summary>
    /// A contract carries only an end date and a status with a free-text reason.
    /// </summary>
    public class Contract<T>
    {
        public T ContractID { get; set; }
        public DateTime ContractEndDate { get; set; }
        public ContractStatus<T> ContractStatus { get; set; }
        public string ContractStatusReason { get; set; }
    }

    public class ContractBlock<T>
    {
        public T ContractBlockID { get; set; }
        public bool Block { get; set; }
        public Contract<T> Contract { get; set; }
        /// <summary>
        /// Contract and ContractParent are independent references, and nothing here stops both from
        /// naming the same contract.
        /// </summary>
        public Contract<T> ContractParent { get; set; }
        public GenerateContractReason<T> GenerateContractReason { get; set; }
        public string GenerateContractReasonComment { get; set; }
        public string User { get; set; }
    }

    public class ContractCategory<T>
    {
        public T ContractCategoryID { get; set; }
        public Category<T> Category { get; set; }
        public Contract<T> Contract { get; set; }
    }

    public class ContractCustomer<T>
    {
        public T ContractCustomerID { get; set; }
        public Contract<T> Contract { get; set; }
        public Customer<T> Customer { get; set; }
    }

    public class ContractProduct<T>
    {
        public T ContractProductID { get; set; }
        public Contract<T> Contract { get; set; }
        public string ContractProductComment { get; set; }
        public DateTime ContractProductDeliveryDate { get; set; }
        /// <summary>
        /// The lock flag, reason object and comment are independent, so a reason and comment may be
        /// present or absent whatever the flag says.
        /// </summary>
        public bool ContractProductLock { get; set; }
        public string ContractProductLockComment { get; set; }
        public ContractProductLockReason<T> ContractProductLockReason { get; set; }
        public decimal ContractProductQuantity { get; set; }
        public Product<T> Product { get; set; }
    }

    /// <summary>
    /// The roles of the two contracts are given only by the property names Contract_Principal and
    /// Contract_Join.
    /// </summary>
    public class JoinContract<T>
    {
        public T JoinContractID { get; set; }
        public Contract<T> Contract_Join { get; set; }
        public Contract<T> Contract_Principal { get; set; }
    }
}
