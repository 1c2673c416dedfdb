/*
 * Integration tests that drive the supplier and product service clients against a shared backend
 * and check what comes back. Each test builds a client from the fixture's named endpoint and
 * configuration, then runs a round trip of add, update, read and delete. The asserts check either
 * what later reads return or the backend's call log. Writes take the class's audit log. Some tests
 * also build a second client with the configuration "wrong", whose calls fail, to check how
 * failures surface.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.Product;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    /// <summary>
    /// xUnit puts the classes of one collection on one shared fixture and runs them one after
    /// another, so these tests never race each other on the backend.
    /// </summary>
    [Collection("backend")]
    public class SupplierTests
    {
        private readonly BackendFixture backend;
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test writes to its own audit
        /// log.
        /// </summary>
        private readonly AuditLog log = new AuditLog();

        public SupplierTests(BackendFixture backend) => this.backend = backend;

        /// <summary>
        /// A fresh key for every supplier keeps one test's records apart from other records in the
        /// shared backend.
        /// </summary>
        private Supplier<Guid> NewSupplier() => new Supplier<Guid> { SupplierID = Guid.NewGuid() };

        [Fact]
        public async Task SupplierService_finds_suppliers_by_key_TIN_and_lists()
        {
            using var service = new SupplierService(backend.EndPoint("Supplier"), backend.Config());
            // Supplier<T> holds no TIN of its own: the stand-in finds the record by a text it holds.
            var tin = "NIT " + Guid.NewGuid();
            var city = new City<Guid> { CityID = Guid.NewGuid(), CityName = "Cali" };
            var supplier = NewSupplier();
            // The address carries both the text to search by and a city whose fresh key is later
            // used as a list filter.
            supplier.SupplierAddress = new List<SupplierAddress<Guid>> { new SupplierAddress<Guid> { SupplierAddressDescription = tin, City = city } };

            await service.Add(log, supplier);
            Assert.Equal(tin, (await service.Get(supplier.SupplierID)).SupplierAddress[0].SupplierAddressDescription);
            Assert.Equal(supplier.SupplierID, (await service.Get(tin)).SupplierID);
            // Because the city key is new, exactly one supplier can be listed under it.
            Assert.Single((await service.GetListByIdTwo(city.CityID)).Data);
            // Guid.Empty stands in the middle filter position while the supplier key and text
            // narrow the list to one record.
            Assert.Single((await service.GetListByOtherValues(supplier.SupplierID, Guid.Empty, tin)).Data);
            Assert.Contains(service.SupplierList, s => s.SupplierID == supplier.SupplierID);

            await service.Delete(log, supplier);
            // After deletion the lookup by text answers null instead of throwing.
            Assert.Null(await service.Get(tin));
        }

        [Fact]
        public async Task SupplierService_Update_sends_an_empty_address_list_where_the_element_has_none()
        {
            using var service = new SupplierService(backend.EndPoint("Supplier"), backend.Config());
            var supplier = NewSupplier();

            await service.Add(log, supplier);
            // The null check has to come before Update, because Update replaces a missing address
            // list.
            Assert.Null((await service.Get(supplier.SupplierID)).SupplierAddress);

            await service.Update(log, supplier);
            // After Update the same supplier reads back with an empty list instead of null.
            Assert.Empty((await service.Get(supplier.SupplierID)).SupplierAddress);
        }

        [Fact]
        public async Task SupplierService_GetEvauation_sends_the_supplier_and_answers_0_when_a_call_fails()
        {
            using var service = new SupplierService(backend.EndPoint("Supplier"), backend.Config());
            // This client gets configuration "wrong", so its backend calls fail.
            using var refused = new SupplierService(backend.EndPoint("Supplier"), backend.Config("wrong"));
            var supplier = await service.Add(log, NewSupplier());

            // A failed evaluation gives 0 instead of an exception.
            Assert.Equal(0m, await refused.GetEvauation(supplier.SupplierID));
            // The result is not checked, because the test is about what this call sends.
            await service.GetEvauation(supplier.SupplierID);

            // Single means the failed call left no matching Evaluation entry, and the working call
            // left exactly one. The "?[" guard skips entries whose arguments have no element.
            Assert.Single(await backend.Log("Supplier"), e => (string)e["Operation"] == "Evaluation"
                && (string)e["Arguments"]["element"]?["SupplierID"] == supplier.SupplierID.ToString());
        }

        [Fact]
        public async Task SupplierService_keeps_the_formula_and_wraps_a_failure_with_its_cause()
        {
            using var service = new SupplierService(backend.EndPoint("Supplier"), backend.Config());
            using var refused = new SupplierService(backend.EndPoint("Supplier"), backend.Config("wrong"));

            // The formula text must read back exactly as saved.
            await service.SaveFormula("0.6*price + 0.4*quality");
            Assert.Equal("0.6*price + 0.4*quality", (await service.GetFormula()).FormulaText);

            // Unlike GetEvauation, both formula calls throw ApplicationException when the backend
            // refuses them.
            var onSave = await Assert.ThrowsAsync<ApplicationException>(() => refused.SaveFormula("x"));
            var onGet = await Assert.ThrowsAsync<ApplicationException>(() => refused.GetFormula());
            // The HTTP failure is kept as the inner exception, so callers can still see the cause.
            Assert.IsType<HttpRequestException>(onSave.InnerException);
            Assert.IsType<HttpRequestException>(onGet.InnerException);
        }

        [Fact]
        public async Task SupplierAddressService_pages_the_addresses_of_a_supplier()
        {
            using var service = new SupplierAddressService(backend.EndPoint("SupplierAddress"), backend.Config());
            var supplier = NewSupplier();

            // Add returns the stored address carrying its new key, and that returned object is the
            // one edited and sent to Update.
            var address = await service.Add(log, new SupplierAddress<Guid> { Supplier = supplier, AddressNumber = "Av 6N 23-45" });
            address.PostalCode = "760045";
            await service.Update(log, address);
            // Paging by supplier key yields one address, and it carries the updated postal code.
            Assert.Equal("760045", Assert.Single((await service.GetListPaginadoById(supplier.SupplierID)).Data).PostalCode);
            Assert.Contains(service.SupplierAddressList, a => a.SupplierAddressID == address.SupplierAddressID);

            await service.Delete(log, address);
            Assert.Null(await service.Get(address.SupplierAddressID));
        }

        [Fact]
        public async Task SupplierCategoryService_lists_the_categories_of_a_supplier()
        {
            using var service = new SupplierCategoryService(backend.EndPoint("SupplierCategory"), backend.Config());
            var supplier = NewSupplier();
            var category = new Category<Guid> { CategoryID = Guid.NewGuid(), CategoryName = "Reagents" };

            var link = await service.Add(log, new SupplierCategory<Guid> { Supplier = supplier, Category = category });
            // The link can be found from the supplier side through GetListParent.
            Assert.Equal(link.SupplierCategoryID, Assert.Single((await service.GetListParent(supplier.SupplierID)).Data).SupplierCategoryID);
            // Paging by category key finds the same link from the category side.
            Assert.Single((await service.GetListPaginadoById(category.CategoryID)).Data);
            // This update moves the link to a new category while keeping its key.
            await service.Update(log, new SupplierCategory<Guid> { SupplierCategoryID = link.SupplierCategoryID, Supplier = supplier, Category = new Category<Guid> { CategoryID = Guid.NewGuid() } });
            // The original category therefore no longer lists the link.
            Assert.Empty((await service.GetListPaginadoById(category.CategoryID)).Data);

            await service.Delete(log, link);
            Assert.DoesNotContain(service.SupplierCategoryList, c => c.SupplierCategoryID == link.SupplierCategoryID);
        }

        [Fact]
        public async Task SupplierCertificationService_lists_the_certifications_of_a_supplier()
        {
            using var service = new SupplierCertificationService(backend.EndPoint("SupplierCertification"), backend.Config());
            var supplier = NewSupplier();

            // The certification needs only its key to be linked to the supplier.
            var held = await service.Add(log, new SupplierCertification<Guid> { Supplier = supplier, Certification = new Certification<Guid> { CertificationID = Guid.NewGuid() } });
            held.SupplierCertificationValidity = new DateTime(2030, 1, 31);
            await service.Update(log, held);
            // The listing by supplier returns the updated validity date, and the test checks only
            // its year.
            Assert.Equal(2030, Assert.Single((await service.GetListByIdOptionOne(supplier.SupplierID)).Data).SupplierCertificationValidity.Year);
            Assert.Single((await service.GetListPaginadoById(supplier.SupplierID)).Data);

            await service.Delete(log, held);
            Assert.DoesNotContain(service.SupplierCertificationList, c => c.SupplierCertificationID == held.SupplierCertificationID);
        }

        [Fact]
        public async Task SupplierContactService_pages_the_contacts_of_a_supplier()
        {
            using var service = new SupplierContactService(backend.EndPoint("SupplierContact"), backend.Config());
            // A contact is tied to its supplier through a bare key instead of a Supplier object.
            var supplierId = Guid.NewGuid();

            var contact = await service.Add(log, new SupplierContact<Guid> { SupplierID = supplierId, SupplierContactNumber = "602 555 0101" });
            contact.SupplierContactAdress = "sales@supplier.example";
            await service.Update(log, contact);
            // Paging by that key returns the one contact, with the address set before Update.
            Assert.Equal("sales@supplier.example", Assert.Single((await service.GetListPaginadoById(supplierId)).Data).SupplierContactAdress);
            Assert.Contains(service.SupplierContactList, c => c.SupplierContactID == contact.SupplierContactID);

            await service.Delete(log, contact);
            Assert.Null(await service.Get(contact.SupplierContactID));
        }

        [Fact]
        public async Task SupplierProductService_and_SupplierProductVariableService_keep_a_product_and_its_variables()
        {
            using var products = new SupplierProductService(backend.EndPoint("SupplierProduct"), backend.Config());
            using var variables = new SupplierProductVariableService(backend.EndPoint("SupplierProductVariable"), backend.Config());

            // A unique SKU keeps this product apart from others in the backend.
            var product = await products.Add(log, new SupplierProduct<Guid> { SupplierProductName = "Gloves", SupplierProductSKU = "GL-" + Guid.NewGuid() });
            product.SupplierProductState = true;
            await products.Update(log, product);
            // The state flag was switched on before Update and must read back as true.
            Assert.True((await products.Get(product.SupplierProductID)).SupplierProductState);
            Assert.Contains(products.SupplierProductList, p => p.SupplierProductID == product.SupplierProductID);

            // The variable refers to the product returned by Add, so it carries the product's
            // stored key.
            var size = await variables.Add(log, new SupplierProductVariable<Guid> { SupplierProduct = product, Variable = new Variable<Guid> { VariableName = "Size" }, VariableValue = "M" });
            size.VariableValue = "L";
            await variables.Update(log, size);
            Assert.Equal("L", (await variables.Get(size.SupplierProductVariableID)).VariableValue);
            Assert.Contains(variables.SupplierProductVariableList, v => v.SupplierProductVariableID == size.SupplierProductVariableID);

            // The variable is deleted before its product, and afterwards both lookups answer null.
            await variables.Delete(log, size);
            await products.Delete(log, product);
            Assert.Null(await variables.Get(size.SupplierProductVariableID));
            Assert.Null(await products.Get(product.SupplierProductID));
        }

        [Fact]
        public async Task SupplierUsersService_answers_the_principal_supplier_of_a_user()
        {
            using var service = new SupplierUsersService(backend.EndPoint("SupplierUsers"), backend.Config());
            var parent = NewSupplier();

            var user = await service.Add(log, new SupplierUsers<Guid> { SupplierParent = parent, SupplierUser = "ana@supplier.example", IsActive = true });
            var alone = await service.Add(log, new SupplierUsers<Guid> { SupplierUser = "luis@supplier.example" });
            // SupplierPrincipalID is synchronous. For a user with a parent it gives the parent's
            // SupplierID: for user it returns parent.SupplierID.
            Assert.Equal(parent.SupplierID, service.SupplierPrincipalID(user.SupplierUsersID));
            // A user with no parent gets its own SupplierUsersID back.
            Assert.Equal(alone.SupplierUsersID, service.SupplierPrincipalID(alone.SupplierUsersID));

            user.IsActive = false;
            await service.Update(log, user);
            // Deactivation must persist: the stored user reads back with IsActive false.
            Assert.False((await service.Get(user.SupplierUsersID)).IsActive);
            await service.Delete(log, alone);
            Assert.DoesNotContain(service.SupplierUsersList, u => u.SupplierUsersID == alone.SupplierUsersID);
        }

        [Fact]
        public async Task ProductService_keeps_products()
        {
            // Unlike the supplier clients, ProductService reads also take the audit log.
            using var service = new ProductService(backend.EndPoint("Product"), backend.Config());
            var category = new Category<Guid> { CategoryID = Guid.NewGuid() };

            var product = await service.Add(log, new Product<Guid> { ProductName = "Syringe 5 ml", ProductSKU = "SY-" + Guid.NewGuid(), Category = category });
            // The price set here (1200) must come back from Get after Update.
            product.LastPrice = 1200m;
            await service.Update(log, product);
            Assert.Equal(1200m, (await service.Get(log, product.ProductID)).LastPrice);
            // The category key and SKU narrow the list to this one product, and Guid.Empty stands
            // in the middle filter position.
            Assert.Single((await service.GetListByOtherValues(log, category.CategoryID, Guid.Empty, product.ProductSKU)).Data);
            Assert.Contains((await service.GetList(log)).Data, p => p.ProductID == product.ProductID);

            await service.Delete(log, product);
            Assert.Null(await service.Get(log, product.ProductID));
        }

        [Fact]
        public async Task ProductService_hands_templates_reports_and_uploads_to_the_backend()
        {
            using var service = new ProductService(backend.EndPoint("Product"), backend.Config());
            // A unique address lets the log filter pick out only this test's calls.
            var email = Guid.NewGuid() + "@acme.example";

            await service.CreateTemplate(log, email, true);
            await service.GenerateReport(log, email);
            await service.InsertOrUpdateProducts(log, email, Guid.NewGuid(), true);

            // The address is looked up under either "email" or "Email", because the operations may
            // name that argument differently. The ?? operator takes whichever one is present.
            var calls = (await backend.Log("Product")).Where(e => (string)(e["Arguments"]["email"] ?? e["Arguments"]["Email"]) == email);
            // Comparing the operations as a sequence also checks that they were logged in the
            // order they were made.
            Assert.Equal(new[] { "CreateTemplate", "GenerateReport", "InsertOrUpdateProducts" }, calls.Select(e => (string)e["Operation"]));
        }

        [Fact]
        public async Task ProductSupplierProductService_and_ProductVariableService_keep_what_a_product_links()
        {
            using var offers = new ProductSupplierProductService(backend.EndPoint("ProductSupplierProduct"), backend.Config());
            using var variables = new ProductVariableService(backend.EndPoint("ProductVariable"), backend.Config());
            // The product exists only as a key. Both links point to it without it being stored
            // first.
            var product = new Product<Guid> { ProductID = Guid.NewGuid() };

            var offer = await offers.Add(log, new ProductSupplierProduct<Guid> { Product = product, SupplierProduct = new SupplierProduct<Guid> { SupplierProductID = Guid.NewGuid() }, Price = 10m });
            offer.Price = 9.5m;
            // The price drops from 10 to 9.5, and Get must return the new value.
            await offers.Update(log, offer);
            Assert.Equal(9.5m, (await offers.Get(log, offer.ProductSupplierProductID)).Price);

            var variable = await variables.Add(log, new ProductVariable<Guid> { Product = product, Variable = new Variable<Guid> { VariableName = "Volume" }, VariableValue = "5 ml" });
            variable.VariableValue = "10 ml";
            await variables.Update(log, variable);
            Assert.Equal("10 ml", (await variables.Get(log, variable.ProductVariableID)).VariableValue);

            await offers.Delete(log, offer);
            await variables.Delete(log, variable);
            // After deletion neither full listing contains the removed link.
            Assert.DoesNotContain((await offers.GetList(log)).Data, o => o.ProductSupplierProductID == offer.ProductSupplierProductID);
            Assert.DoesNotContain((await variables.GetList(log)).Data, v => v.ProductVariableID == variable.ProductVariableID);
        }
    }
}
