/*
 * Runs the contract services against the shared backend fixture. Each test creates a parent
 * contract or status under a new Guid, adds child rows through the service, then changes, reads
 * and deletes them. Because the parent key is new in every test, each list filtered by that key
 * holds only the rows this test added, which is what makes the exact counts and Assert.Single
 * checks hold.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    [Collection("backend")]
    public class ContractTests
    {
        private readonly BackendFixture backend;
        private readonly AuditLog log = new AuditLog();

        public ContractTests(BackendFixture backend) => this.backend = backend;

        [Fact]
        public async Task ContractService_adds_a_batch_and_keeps_each_contract()
        {
            // The service is disposed at the end of the test by the using declaration.
            using var service = new ContractService(backend.EndPoint("Contract"), backend.Config());
            var status = new ContractStatus<Guid> { ContractStatusID = Guid.NewGuid(), ContractStatusName = "Open" };

            // Add takes a list of contracts and an address, and returns the stored contracts in a
            // list.
            var added = await service.Add(log, new List<Contract<Guid>> { new() { ContractStatus = status }, new() { ContractStatus = status } }, "buyer@example.com");
            // Each returned contract must have its own non-empty key: two distinct ids for the two
            // contracts sent.
            Assert.Equal(2, added.Select(c => c.ContractID).Where(id => id != Guid.Empty).Distinct().Count());
            // The status Guid is new in this test, so the list filtered by status must hold
            // exactly the two contracts added.
            Assert.Equal(2, (await service.GetListParent(log, status.ContractStatusID)).Data.Count());

            await service.Update(log, new Contract<Guid> { ContractID = added[0].ContractID, ContractStatus = status, ContractStatusReason = "Closed early" });
            // Get must return the reason that the update set.
            Assert.Equal("Closed early", (await service.Get(log, added[0].ContractID)).ContractStatusReason);

            await service.Delete(log, added[1]);
            // Once the second contract is deleted, Get returns null for its key.
            Assert.Null(await service.Get(log, added[1].ContractID));
        }

        [Fact]
        public async Task ContractProductService_gives_new_products_their_key_and_lists_them_by_contract()
        {
            using var service = new ContractProductService(backend.EndPoint("ContractProduct"), backend.Config());
            var contract = new Contract<Guid> { ContractID = Guid.NewGuid() };
            var callersKey = Guid.NewGuid();

            var added = await service.Add(log, new ContractProduct<Guid> { ContractProductID = callersKey, Contract = contract, ContractProductQuantity = 5 });
            // Add ignores the key the caller set and returns the product under a new one.
            Assert.NotEqual(callersKey, added.ContractProductID);
            // Once the product is added, the service's ContractProductList property must contain
            // it.
            Assert.Contains(service.ContractProductList, p => p.ContractProductID == added.ContractProductID);

            await service.Update(log, new ContractProduct<Guid> { ContractProductID = added.ContractProductID, Contract = contract, ContractProductQuantity = 8, ContractProductLock = true });
            // The update raised the quantity from 5 to 8 and turned on the lock, and the list by
            // contract must show both changes.
            var product = Assert.Single((await service.GetListParent(log, contract.ContractID)).Data);
            Assert.Equal(8, product.ContractProductQuantity);
            Assert.True(product.ContractProductLock);
        }

        [Fact]
        public async Task ContractBlockService_keeps_the_blocks_of_a_contract()
        {
            using var service = new ContractBlockService(backend.EndPoint("ContractBlock"), backend.Config());
            var contract = new Contract<Guid> { ContractID = Guid.NewGuid() };
            var reason = new GenerateContractReason<Guid> { GenerateContractReasonID = Guid.NewGuid() };

            // The block is added with Block on, and the update below turns it off and adds a
            // comment.
            var block = await service.Add(log, new ContractBlock<Guid> { Contract = contract, GenerateContractReason = reason, User = "ana", Block = true });
            await service.Update(log, new ContractBlock<Guid> { ContractBlockID = block.ContractBlockID, Contract = contract, GenerateContractReason = reason, GenerateContractReasonComment = "Supplier late", Block = false });

            var kept = Assert.Single((await service.GetListParent(log, contract.ContractID)).Data);
            Assert.False(kept.Block);
            Assert.Equal("Supplier late", kept.GenerateContractReasonComment);
            await service.Delete(log, kept);
            // After the delete, the paged list for this contract is empty.
            Assert.Empty((await service.GetListPaginadoById(log, contract.ContractID)).Data);
        }

        [Fact]
        public async Task ContractCategoryService_keeps_the_categories_of_a_contract()
        {
            using var service = new ContractCategoryService(backend.EndPoint("ContractCategory"), backend.Config());
            var contract = new Contract<Guid> { ContractID = Guid.NewGuid() };

            var first = await service.Add(log, new ContractCategory<Guid> { Contract = contract, Category = new Category<Guid> { CategoryID = Guid.NewGuid() } });
            var other = new Category<Guid> { CategoryID = Guid.NewGuid(), CategoryName = "Steel" };
            // The update swaps in a different category, so the name read back comes from the new
            // category.
            await service.Update(log, new ContractCategory<Guid> { ContractCategoryID = first.ContractCategoryID, Contract = contract, Category = other });

            Assert.Equal("Steel", Assert.Single((await service.GetListParent(log, contract.ContractID)).Data).Category.CategoryName);
            await service.Delete(log, first);
            // Once the row is deleted, Get returns null for its key.
            Assert.Null(await service.Get(log, first.ContractCategoryID));
        }

        [Fact]
        public async Task ContractCustomerService_keeps_the_customers_of_a_contract()
        {
            using var service = new ContractCustomerService(backend.EndPoint("ContractCustomer"), backend.Config());
            var contract = new Contract<Guid> { ContractID = Guid.NewGuid() };
            var customer = new Customer<Guid> { CustomerID = Guid.NewGuid(), CustomerName = "Clinica Norte" };

            var added = await service.Add(log, new ContractCustomer<Guid> { Contract = contract, Customer = customer });

            // GetListParentOption, filtered by contract alone, must give exactly the row that Add
            // returned.
            Assert.Equal(added.ContractCustomerID, Assert.Single((await service.GetListParentOption(log, contract.ContractID)).Data).ContractCustomerID);
            // GetListParent2 filters by contract, customer and a text. Text that matches only part
            // of the customer name still finds the row.
            Assert.Single((await service.GetListParent2(log, contract.ContractID, customer.CustomerID, "Norte")).Data);
            // Get returns the nested customer with its name filled in.
            Assert.Equal("Clinica Norte", (await service.Get(log, added.ContractCustomerID)).Customer.CustomerName);
        }

        [Fact]
        public async Task JoinContractService_joins_one_contract_to_another()
        {
            using var service = new JoinContractService(backend.EndPoint("JoinContract"), backend.Config());
            var principal = new Contract<Guid> { ContractID = Guid.NewGuid() };

            var join = await service.Add(log, new JoinContract<Guid> { Contract_Principal = principal, Contract_Join = new Contract<Guid> { ContractID = Guid.NewGuid() } });
            var other = new Contract<Guid> { ContractID = Guid.NewGuid() };
            // The update keeps the principal contract and replaces the joined one.
            await service.Update(log, new JoinContract<Guid> { JoinContractID = join.JoinContractID, Contract_Principal = principal, Contract_Join = other });

            // The list by principal contract must show the new joined contract.
            Assert.Equal(other.ContractID, Assert.Single((await service.GetListParent(log, principal.ContractID)).Data).Contract_Join.ContractID);
            await service.Delete(log, join);
            // GetList covers every join in the backend, so the check is only that the deleted join
            // is gone.
            Assert.DoesNotContain((await service.GetList(log)).Data, j => j.JoinContractID == join.JoinContractID);
        }
    }
}
