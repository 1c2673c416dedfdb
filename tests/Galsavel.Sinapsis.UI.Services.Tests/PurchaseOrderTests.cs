/*
 * Checks the purchase-order, order-line and delivery services against the shared backend, along
 * with the report data holder. Services go through add, update and parent listing. Calls that
 * forward work are found with backend.Logged by operation name and an ID the test passed, and
 * Logged returns that call's arguments. The last test needs no backend: it sets report data on
 * DevExpressReportingService instances and reads it through static methods, both directly and
 * inside Task.Run.
 */
using System.Xml.Linq;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Contract;
using Galsavel.Sinapsis.Core.Domain.Product;
using Galsavel.Sinapsis.Core.Domain.PurchaseOrder;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    [Collection("backend")]
    public class PurchaseOrderTests
    {
        private readonly BackendFixture backend;
        private readonly AuditLog log = new AuditLog();

        public PurchaseOrderTests(BackendFixture backend) => this.backend = backend;


        [Fact]
        public async Task PurchaseOrderService_keeps_orders_and_confirms_them_with_xml_rows()
        {
            using var service = new PurchaseOrderService(backend.EndPoint("PurchaseOrder"), backend.Config());
            var contract = new Contract<Guid> { ContractID = Guid.NewGuid() };

            var order = await service.Add(log, new PurchaseOrder<Guid> { PurchaseOrderName = "PO-1", Contract = contract, isexcel = true });
            // The added order appears in ContractProductList without a listing call.
            Assert.Contains(service.ContractProductList, o => o.PurchaseOrderID == order.PurchaseOrderID);
            // The update object carries only the ID and URI, yet the listing by contract still
            // returns one order named PO-1.
            await service.Update(log, new PurchaseOrder<Guid> { PurchaseOrderID = order.PurchaseOrderID, URI = "orders/PO-1" });
            Assert.Equal("PO-1", Assert.Single((await service.GetListParent(log, contract.ContractID)).Data).PurchaseOrderName);

            // One row, which serializes unformatted to <Row
            // Sku="A-7"><Quantity>3</Quantity></Row>. The backend must receive exactly that string
            // as the first xmlElements entry.
            var rows = new List<XElement> { new XElement("Row", new XAttribute("Sku", "A-7"), new XElement("Quantity", 3)) };
            await service.ConfirmPurchaseOrder(log, rows, order.PurchaseOrderID, Guid.NewGuid(), "Urgent");
            var sent = await backend.Logged("PurchaseOrder", "ConfirmPurchaseOrder", order.PurchaseOrderID);
            Assert.Equal(rows[0].ToString(SaveOptions.DisableFormatting), sent["xmlElements"][0].GetValue<string>());
            Assert.Equal("Urgent", sent["Reason"].GetValue<string>());
        }

        [Fact]
        public async Task PurchaseOrderProductService_updates_supplier_quantities_and_sends_the_rest_to_the_backend()
        {
            using var service = new PurchaseOrderProductService(backend.EndPoint("PurchaseOrderProduct"), backend.Config());
            var product = new Product<Guid> { ProductID = Guid.NewGuid() };
            var order = new PurchaseOrder<Guid> { PurchaseOrderID = Guid.NewGuid() };

            var line = await service.Add(log, new PurchaseOrderProduct<Guid> { Product = product, PurchaseOrderProductQuantity = 4, PurchaseOrder = order });
            Assert.Equal(line.PurchaseOrderProductID, Assert.Single((await service.GetListParent(log, order.PurchaseOrderID)).Data).PurchaseOrderProductID);
            // The quantity changes from 4 to 3 on the local object. After
            // UpdateQuantitySupplierTaked, the service's PurchaseOrderProductList holds 3 for that
            // line.
            line.PurchaseOrderProductQuantity = 3;
            await service.UpdateQuantitySupplierTaked(log, new List<PurchaseOrderProduct<Guid>> { line });
            Assert.Equal(3, service.PurchaseOrderProductList.Single(p => p.PurchaseOrderProductID == line.PurchaseOrderProductID).PurchaseOrderProductQuantity);

            var supplier = Guid.NewGuid();
            await service.GetProductsForPurchaseOrder(log, supplier, Guid.NewGuid(), "buyer@example.com");
            // The entry is looked up by the supplier ID; its arguments are not compared.
            await backend.Logged("PurchaseOrderProduct", "GetProductsForPurchaseOrder", supplier);
            var upload = Guid.NewGuid();
            // CargueArchivoAsync answers null here, while its call still reaches the backend,
            // keyed by the upload ID.
            Assert.Null(await service.CargueArchivoAsync(log, new List<XElement> { new XElement("Row", "x") }, upload));
            await backend.Logged("PurchaseOrderProduct", "CargueArchivo", upload);
        }

        [Fact]
        public async Task PurchaseOrderProductDetailService_keeps_deliveries_and_sends_supplier_shipments_to_the_backend()
        {
            using var service = new PurchaseOrderProductDetailService(backend.EndPoint("PurchaseOrderProductDetail"), backend.Config());
            var line = new PurchaseOrderProduct<Guid> { PurchaseOrderProductID = Guid.NewGuid() };

            var detail = await service.Add(log, new PurchaseOrderProductDetail<Guid> { PurchaseOrderProduct = line, PurchaseOrderProductDeliveryGuide = "G-55" });
            Assert.Contains(service.PurchaseOrderProductDetailList, d => d.PurchaseOrderProductDetailID == detail.PurchaseOrderProductDetailID);
            Assert.Equal("G-55", Assert.Single((await service.GetListByIdOptionTwo(log, line.PurchaseOrderProductID)).Data).PurchaseOrderProductDeliveryGuide);

            var user = Guid.NewGuid();
            await service.SendProductsfromSupplier(log, "supplier@example.com", new List<PurchaseOrderProductDetail<Guid>> { detail }, false, user);
            // The logged products carry the detail ID as text, so it is compared with the ID's
            // string form.
            Assert.Equal(detail.PurchaseOrderProductDetailID.ToString(), (await backend.Logged("PurchaseOrderProductDetail", "SendProductsfromSupplier", user))["products"][0]["PurchaseOrderProductDetailID"].GetValue<string>());
        }

        [Fact]
        public async Task DevExpressReportingService_hands_reports_what_their_own_request_set_last()
        {
            var order = new PurchaseOrder<Guid> { PurchaseOrderCode = "PO-9" };
            var contract = new Contract<Guid> { ContractID = Guid.NewGuid() };
            // The setters run inside using and the getters run after Dispose, so the data outlives
            // the service instance.
            using (var service = new DevExpressReportingService())
            {
                service.PurchaseOrder(order);
                service.PurchaseOrderProduct(new[] { new PurchaseOrderProduct<Guid>() });
                service.Contract(contract);
                service.ContractProduct(new[] { new ContractProduct<Guid>(), new ContractProduct<Guid>() });
            }

            Assert.Same(order, DevExpressReportingService.ReturnMyPurchaseOrder());
            Assert.Single(DevExpressReportingService.ReturnMyListPurchaseOrderProduct());
            Assert.Same(contract, DevExpressReportingService.ReturnMyContract());
            Assert.Equal(2, DevExpressReportingService.ReturnMyListContractProduct().Count);

            var other = new PurchaseOrder<Guid> { PurchaseOrderCode = "PO-10" };
            // A service created inside Task.Run sets PO-10 and reads back PO-10 there. The test
            // then still reads PO-9 and one product line, so each caller gets back what it set
            // itself.
            Assert.Same(other, await Task.Run(() => { using (var service = new DevExpressReportingService()) service.PurchaseOrder(other); return DevExpressReportingService.ReturnMyPurchaseOrder(); }));
            Assert.Same(order, DevExpressReportingService.ReturnMyPurchaseOrder());
            Assert.Single(DevExpressReportingService.ReturnMyListPurchaseOrderProduct());
        }
    }
}
