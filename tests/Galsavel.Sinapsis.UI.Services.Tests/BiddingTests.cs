/*
 * Runs each bidding service against the shared backend fixture. Most tests build a service on one
 * resource's endpoint, add rows under a fresh Guid, then change, read, list and delete them
 * through the service and check what comes back. Calls whose effect can't be read back through a
 * service, such as exports, file loads and massive updates, are checked through the fixture's
 * operation log: Logged finds the one logged call whose arguments contain a given Guid. The Guids
 * are new in every test, so rows and log entries from other tests sharing the fixture never match.
 * The last test uses a wrong password to check how failures reach the caller.
 */
using System.Xml.Linq;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Bidding;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    /// <summary>
    /// Joining the backend collection gives every class in it the same BackendFixture instance, and
    /// xUnit does not run tests of one collection in parallel.
    /// </summary>
    [Collection("backend")]
    public class BiddingTests
    {
        /// <summary>
        /// Supplied by xUnit from the collection fixture; it gives both the endpoints and the
        /// credentials.
        /// </summary>
        private readonly BackendFixture backend;
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own
        /// AuditLog. The tests only pass it to the services and never read it.
        /// </summary>
        private readonly AuditLog log = new AuditLog();

        public BiddingTests(BackendFixture backend) => this.backend = backend;


        [Fact]
        public async Task BiddingService_keeps_a_bidding_and_exports_it()
        {
            // Disposed when the test ends, because the using declaration covers the whole method
            // body.
            using var service = new BiddingService(backend.EndPoint("Bidding"), backend.Config());
            var user = Guid.NewGuid();

            // Later calls use the BiddingID that Add returned rather than the one sent, so the
            // test holds whether or not Add keeps the caller's key.
            var bidding = await service.Add(log, new Bidding<Guid> { BiddingID = Guid.NewGuid(), BiddingName = "Pens 2024", UserID = user });
            // The update sends only the key, the name and the flag, and the read below expects
            // both new values to be stored.
            await service.Update(log, new Bidding<Guid> { BiddingID = bidding.BiddingID, BiddingName = "Pens 2025", BiddingRehabilitate = true });
            var stored = await service.Get(log, bidding.BiddingID);
            Assert.Equal("Pens 2025", stored.BiddingName);
            Assert.True(stored.BiddingRehabilitate);
            // With an empty second Guid and the text 2025, the filtered list must hold exactly
            // this one bidding.
            Assert.Single((await service.GetListByOtherValues(log, bidding.BiddingID, Guid.Empty, "2025")).Data);

            // The export returns nothing readable, so the check reads the logged call instead:
            // exactly one ExportBidding entry must carry this bidding's id, with the address in
            // its email argument.
            await service.ExportBidding(log, bidding.BiddingID, "buyer@example.com");
            Assert.Equal("buyer@example.com", (string)(await backend.Logged("Bidding", "ExportBidding", bidding.BiddingID))["email"]);

            // Delete takes the whole stored entity, and afterwards Get returns null rather than
            // throwing.
            await service.Delete(log, stored);
            Assert.Null(await service.Get(log, bidding.BiddingID));
        }

        [Fact]
        public async Task BiddingCategoryService_lists_the_categories_of_a_bidding()
        {
            using var service = new BiddingCategoryService(backend.EndPoint("BiddingCategory"), backend.Config());
            // Only the key is set on the parent bidding, because the links are found by BiddingID
            // alone.
            var bidding = new Bidding<Guid> { BiddingID = Guid.NewGuid() };

            var paper = await service.Add(log, new BiddingCategory<Guid> { Bidding = bidding, Category = new Category<Guid> { CategoryName = "Paper" } });
            await service.Add(log, new BiddingCategory<Guid> { Bidding = bidding, Category = new Category<Guid> { CategoryName = "Ink" } });
            // The update points the Paper link at a category named Carton, so the list below must
            // show Carton and Ink and no longer Paper.
            await service.Update(log, new BiddingCategory<Guid> { BiddingCategoryID = paper.BiddingCategoryID, Bidding = bidding, Category = new Category<Guid> { CategoryName = "Carton" } });

            // The names are sorted before comparing, because the test does not rely on the order
            // the backend returns.
            var names = (await service.GetListByIdOptionTwo(log, bidding.BiddingID)).Data.Select(c => c.Category.CategoryName);
            Assert.Equal(new[] { "Carton", "Ink" }, names.OrderBy(n => n));
            await service.Delete(log, paper);
            // Deleting the link that was renamed to Carton must leave only the Ink link in the
            // paged list for this bidding.
            Assert.Single((await service.GetListPaginadoById(log, bidding.BiddingID)).Data);
        }

        [Fact]
        public async Task BiddingCustomerService_gives_the_customers_of_a_bidding()
        {
            using var service = new BiddingCustomerService(backend.EndPoint("BiddingCustomer"), backend.Config());
            var bidding = new Bidding<Guid> { BiddingID = Guid.NewGuid() };

            await service.Add(log, new BiddingCustomer<Guid> { Bidding = bidding, Customer = new Customer<Guid> { CustomerID = Guid.NewGuid(), CustomerName = "Clinic" } });
            await service.Add(log, new BiddingCustomer<Guid> { Bidding = bidding, Customer = new Customer<Guid> { CustomerID = Guid.NewGuid(), CustomerName = "School" } });

            // CustomerByBidding is called without await and gives the customers themselves rather
            // than the link rows.
            Assert.Equal(new[] { "Clinic", "School" }, service.CustomerByBidding(log, bidding.BiddingID).Select(c => c.CustomerName).OrderBy(n => n));
            // Filtering with the text School must match only one of the two customers.
            Assert.Single((await service.GetListByOtherValues(log, bidding.BiddingID, Guid.Empty, "School")).Data);
        }

        [Fact]
        public async Task BiddingPodiumCriteriaService_weighs_the_criteria_of_a_bidding()
        {
            using var service = new BiddingPodiumCriteriaService(backend.EndPoint("BiddingPodiumCriteria"), backend.Config());
            var bidding = new Bidding<Guid> { BiddingID = Guid.NewGuid() };

            // The first criterion is added with weight 60, and the update below raises it to 70.
            var price = await service.Add(log, new BiddingPodiumCriteria<Guid> { Bidding = bidding, BiddingPodiumCriteriaWeight = 60, BiddingPodiumCriteriaSecondUnequal = 5 });
            await service.Update(log, new BiddingPodiumCriteria<Guid> { BiddingPodiumCriteriaID = price.BiddingPodiumCriteriaID, Bidding = bidding, BiddingPodiumCriteriaWeight = 70, BiddingPodiumCriteriaSecondUnequal = 5 });

            var stored = Assert.Single((await service.GetListByIdOptionTwo(log, bidding.BiddingID)).Data);
            // Both values are compared as one tuple of decimals, (70, 5), so a change to either
            // value fails the check.
            Assert.Equal((70m, 5m), (stored.BiddingPodiumCriteriaWeight, stored.BiddingPodiumCriteriaSecondUnequal));
        }

        [Fact]
        public async Task BiddingProductService_keeps_the_products_of_a_bidding()
        {
            using var service = new BiddingProductService(backend.EndPoint("BiddingProduct"), backend.Config());
            var bidding = new Bidding<Guid> { BiddingID = Guid.NewGuid() };

            var product = await service.Add(log, new BiddingProduct<Guid> { BiddingProductID = Guid.NewGuid(), Bidding = bidding, BiddingProductQuantity = 10, Awarded = true });
            // The test expects Add to come back with Awarded off even though true was sent.
            Assert.False(product.Awarded);
            // The update sends Awarded true again, and the list read below expects it to be stored
            // this time.
            await service.Update(log, new BiddingProduct<Guid> { BiddingProductID = product.BiddingProductID, Bidding = bidding, BiddingProductQuantity = 12, Awarded = true });

            Assert.Equal(12, (await service.Get(log, product.BiddingProductID)).BiddingProductQuantity);
            // By this point the service's BiddingProductList property must include the product.
            Assert.Contains(service.BiddingProductList, p => p.BiddingProductID == product.BiddingProductID);
            Assert.True(Assert.Single((await service.GetListByIdOptionTwo(log, bidding.BiddingID)).Data).Awarded);
            await service.Delete(log, product);
            // A null text filter still gives an empty list once the only product of this bidding
            // is deleted.
            Assert.Empty((await service.GetListByOtherValues(log, bidding.BiddingID, Guid.Empty, null)).Data);
        }

        [Fact]
        public async Task BiddingProductService_hands_files_sheets_and_quantities_to_the_backend()
        {
            using var service = new BiddingProductService(backend.EndPoint("BiddingProduct"), backend.Config());
            var bidding = Guid.NewGuid();

            // The bidding Guid is the only way Logged can find this call, so every call here
            // passes the same one.
            await service.CargueArchivo(log, new List<XElement> { new XElement("Row", new XAttribute("Code", "P-1"), "12") }, bidding, true, "buyer@example.com");
            // The XElement reaches the backend as its serialized string, so the first item of
            // xmlElements must equal that markup.
            Assert.Equal("<Row Code=\"P-1\">12</Row>", (string)(await backend.Logged("BiddingProduct", "CargueArchivo", bidding))["xmlElements"][0]);

            await service.GenerateExcel(log, bidding, "buyer@example.com", new[] { new TypeSaleTax<Guid> { TypeSaleTaxName = "VAT", TypeSaleTaxPercent = 19 } });
            // The tax list is passed through as listtax, and its first entry keeps the percent of
            // 19.
            Assert.Equal(19, (decimal)(await backend.Logged("BiddingProduct", "GenerateExcel", bidding))["listtax"][0]["TypeSaleTaxPercent"]);

            // The dictionary key is the bidding id as text, so Logged can match the call by that
            // key, and the value 7 must arrive unchanged.
            await service.EditQuantityProducts(log, new Dictionary<string, object> { [bidding.ToString()] = 7 });
            Assert.Equal(7, (int)(await backend.Logged("BiddingProduct", "EditQuantityProducts", bidding))["dic"][bidding.ToString()]);
        }

        [Fact]
        public async Task BiddingSupplierService_lists_the_suppliers_of_a_bidding_and_their_offers()
        {
            using var service = new BiddingSupplierService(backend.EndPoint("BiddingSupplier"), backend.Config());
            var bidding = new Bidding<Guid> { BiddingID = Guid.NewGuid() };
            var supplier = new Supplier<Guid> { SupplierID = Guid.NewGuid() };

            // The first link is kept so that its key can be checked against the offer list below.
            var link = await service.Add(log, new BiddingSupplier<Guid> { Bidding = bidding, Supplier = supplier });
            await service.Add(log, new BiddingSupplier<Guid> { Bidding = bidding, Supplier = new Supplier<Guid> { SupplierID = Guid.NewGuid() } });

            // Both suppliers added to this bidding appear in the list by bidding id.
            Assert.Equal(2, (await service.GetListByIdOptionOne(log, bidding.BiddingID)).Data.Count());
            // Filtering by both bidding and supplier must give only the first link.
            Assert.Equal(link.BiddingSupplierID, Assert.Single((await service.GetListNewOffersToSupplier(bidding.BiddingID, supplier.SupplierID, null)).Data).BiddingSupplierID);
            // This supplier was added to one bidding only, so with an empty second Guid its offer
            // list holds one row.
            Assert.Single((await service.GetListOffersToSupplier(supplier.SupplierID, Guid.Empty, null)).Data);

            // The result is false, and the Logged call below also fails unless exactly one
            // IsRehabilitateOfferToSupplier entry carries this link's id.
            Assert.False(await service.IsRehabilitateOfferToSupplier(log, link.BiddingSupplierID));
            await backend.Logged("BiddingSupplier", "IsRehabilitateOfferToSupplier", link.BiddingSupplierID);
        }

        [Fact]
        public async Task BiddingWorkDataService_keeps_a_users_work_data_and_a_products()
        {
            using var service = new BiddingWorkDataService(backend.EndPoint("BiddingWorkData"), backend.Config());
            var user = Guid.NewGuid();

            var data = await service.Add(log, new BiddingWorkData<Guid> { BiddingWorkDataUserID = user, BiddingWorkDataEntity = "Product", BiddingWorkDataValue = "a" });
            await service.Update(log, new BiddingWorkData<Guid> { BiddingWorkDataID = data.BiddingWorkDataID, BiddingWorkDataUserID = user, BiddingWorkDataEntity = "Product", BiddingWorkDataValue = "b" });
            // The update changed the value from a to b, so Get must return b.
            Assert.Equal("b", (await service.Get(log, data.BiddingWorkDataID)).BiddingWorkDataValue);
            Assert.Single((await service.GetListByOtherValues(log, user, Guid.Empty, "Product")).Data);
            Assert.Contains(service.BiddingWorkDataList, d => d.BiddingWorkDataID == data.BiddingWorkDataID);

            var product = new BiddingProduct<Guid> { BiddingProductID = Guid.NewGuid() };
            await service.InsertBiddingWorkDataIndividualProduct(log, product);
            await service.UpdateBiddingWorkDataIndividualProduct(log, product);
            await service.DeleteBiddingWorkDataIndividualProduct(log, product);
            // Each of the three individual-product calls must be logged exactly once with this
            // product's id.
            foreach (var operation in new[] { "Insert", "Update", "Delete" })
                await backend.Logged("BiddingWorkData", operation + "BiddingWorkDataIndividualProduct", product.BiddingProductID);
        }

        [Fact]
        public async Task BiddinOfferSupplierService_keeps_offers_and_reads_them_by_supplier_and_product()
        {
            using var service = new BiddinOfferSupplierService(backend.EndPoint("BiddinOfferSupplier"), backend.Config());
            var supplier = new BiddingSupplier<Guid> { BiddingSupplierID = Guid.NewGuid() };
            var product = new BiddingProduct<Guid> { BiddingProductID = Guid.NewGuid() };

            var offer = await service.Add(log, new BiddinOfferSupplier<Guid> { BiddingSupplier = supplier, BiddingProduct = product, Quantity = 5, Rehabilitate = true });
            // As with products, Add is expected to return the offer with Rehabilitate off although
            // true was sent.
            Assert.False(offer.Rehabilitate);
            await service.Update(log, new BiddinOfferSupplier<Guid> { BiddinOfferSupplierID = offer.BiddinOfferSupplierID, BiddingSupplier = supplier, BiddingProduct = product, Quantity = 4, AwardChangeComment = "late" });

            // The update lowered the quantity from 5 to 4, so Get must return 4.
            Assert.Equal(4, (await service.Get(log, offer.BiddinOfferSupplierID)).Quantity);
            // Each of the read calls below is keyed by this test's new supplier or product link,
            // so each must give exactly the one offer added above.
            Assert.Single((await service.GetProductsToOffer(log, supplier.BiddingSupplierID, false, false)).Data);
            Assert.Single((await service.GetProductsOfferByBiddingSupplier(log, supplier.BiddingSupplierID)).Data);
            Assert.Single((await service.GetPodiumByBiddingProduct(log, product.BiddingProductID)).Data);
            Assert.Single((await service.GetContractsExtraforCreate(log, supplier.BiddingSupplierID, product.BiddingProductID, "late")).Data);
            Assert.Single((await service.GetListByIdOptionTwo(log, product.BiddingProductID)).Data);
            await service.Delete(log, offer);
            // After Delete, the list for this supplier link is empty even with a null text.
            Assert.Empty((await service.GetListByOtherValues(log, supplier.BiddingSupplierID, Guid.Empty, null)).Data);
        }

        [Fact]
        public async Task BiddinOfferSupplierService_hands_offers_awards_and_massive_updates_to_the_backend()
        {
            using var service = new BiddinOfferSupplierService(backend.EndPoint("BiddinOfferSupplier"), backend.Config());
            // One Guid stands as the id in every call below, so Logged can find each call by it.
            var bidding = Guid.NewGuid();
            var file = new BlobStorageFileHandler();

            await service.GenerateOfferTemplate(log, bidding, "supplier@example.com", true);
            await service.MakeSupplierOffer(log, file, new BiddingSupplier<Guid> { BiddingSupplierID = bidding }, false);
            await service.MakeOfferFromGrid(log, new BiddinOfferSupplier<Guid> { BiddinOfferSupplierID = bidding, Quantity = 3 });
            await service.AwardAutomaticProcess(log, bidding);
            await service.GenerateExcelAwardMassive(log, bidding, "buyer@example.com");
            await service.GenerateProductQualityMassive(log, bidding, "buyer@example.com");
            await service.GenerateRehabilitateMassive(log, bidding, "buyer@example.com", true);
            await service.UpdateMassiveProductQuality(log, file, bidding);
            await service.UpdateMassiveAwardProduct(log, file, bidding);
            await service.UpdateMassiveChangeQuantity(log, file, bidding);
            await service.RehabilitateMassiveAwardProduct(log, file, bidding, true);
            await service.DeleteOfferSupplier(log, bidding.ToString());

            // AwardAutomaticProcess is given only the bidding, and the logged arguments show an
            // empty Guid sent as BiddingProductID.
            Assert.Equal(Guid.Empty.ToString(), (string)(await backend.Logged("BiddinOfferSupplier", "AwardAutomaticProcess", bidding))["BiddingProductID"]);
            // The boolean passed to RehabilitateMassiveAwardProduct arrives as IsSimulated.
            Assert.True((bool)(await backend.Logged("BiddinOfferSupplier", "RehabilitateMassiveAwardProduct", bidding))["IsSimulated"]);
            // The grid offer reaches the backend whole as model, with its quantity of 3.
            Assert.Equal(3, (decimal)(await backend.Logged("BiddinOfferSupplier", "MakeOfferFromGrid", bidding))["model"]["Quantity"]);
            // For each of the other operations the check is only that exactly one call was logged
            // carrying the Guid.
            foreach (var operation in new[] { "GenerateOfferTemplate", "MakeSupplierOffer", "GenerateExcelAwardMassive", "GenerateProductQualityMassive", "GenerateRehabilitateMassive", "UpdateMassiveProductQuality", "UpdateMassiveAwardProduct", "UpdateMassiveChangeQuantity", "DeleteOfferSupplier" })
                await backend.Logged("BiddinOfferSupplier", operation, bidding);
        }

        [Fact]
        public async Task A_failing_offer_call_comes_back_as_ApplicationException_with_the_cause()
        {
            // The wrong password makes every call to the backend fail with 401.
            using var service = new BiddinOfferSupplierService(backend.EndPoint("BiddinOfferSupplier"), backend.Config("wrong"));
            using var products = new BiddingProductService(backend.EndPoint("BiddingProduct"), backend.Config("wrong"));

            var wrapped = await Assert.ThrowsAsync<ApplicationException>(() => service.GetProductsNotOfferByBiddingSupplier(log, Guid.NewGuid(), Guid.NewGuid(), false, true));
            // This call wraps the failure in an ApplicationException whose message names the
            // resource and the status.
            Assert.Equal("Error occurred that it try working with resource :GetProductsNotOfferByBiddingSupplier: 401 Unauthorized ", wrapped.Message);
            var plain = await Assert.ThrowsAsync<ApplicationException>(() => service.MakeOfferFromGrid(log, new BiddinOfferSupplier<Guid>()));
            // This call also throws ApplicationException, but its message starts with the
            // operation name and the status code.
            Assert.StartsWith("MakeOfferFromGrid: 401", plain.Message);
            await Assert.ThrowsAsync<ApplicationException>(() => products.GetProductsNotOfferByBiddingSupplier(log, Guid.NewGuid()));
            // Get does not wrap the failure, so the HttpRequestException from the HTTP call
            // reaches the caller.
            await Assert.ThrowsAsync<HttpRequestException>(() => service.Get(log, Guid.NewGuid()));
        }
    }
}
