/*
 * Checks the purchase-planning, historical-consumption and dashboard services against the shared
 * backend. Records are added, updated and listed by parent. Calls that only forward work to the
 * backend are confirmed by finding their operation name and arguments in the fixture's log. Plan
 * IDs, record IDs and tokens are fresh GUIDs, so lookups match only this test's data.
 */
using System.Text.Json.Nodes;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Data;
using Galsavel.Sinapsis.Core.Domain.PurchasePlanning;
using Galsavel.Sinapsis.UI.Services.Contracts;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    [Collection("backend")]
    public class PlanningTests
    {
        private readonly BackendFixture backend;
        private readonly AuditLog log = new AuditLog();

        public PlanningTests(BackendFixture backend) => this.backend = backend;

        [Fact]
        public async Task PurchasePlanningService_updates_the_plan_it_added()
        {
            using var service = new PurchasePlanningService(backend.EndPoint("PurchasePlanning"), backend.Config());

            var plan = await service.Add(log, new PurchasePlanning<Guid> { PurchasePlanningCode = "PP-1", PlanningTime = 3 });
            // Update gets a new object holding the existing ID and PlanningTime 6, and Get returns
            // 6 afterwards.
            await service.Update(log, new PurchasePlanning<Guid> { PurchasePlanningID = plan.PurchasePlanningID, PurchasePlanningCode = "PP-1", PlanningTime = 6 });

            Assert.Equal(6, (await service.Get(log, plan.PurchasePlanningID)).PlanningTime);
            Assert.Contains((await service.GetList(log)).Data, p => p.PurchasePlanningID == plan.PurchasePlanningID);
        }

        [Fact]
        public async Task PurchasePlanningProductService_lists_the_products_of_a_plan()
        {
            using var service = new PurchasePlanningProductService(backend.EndPoint("PurchasePlanningProduct"), backend.Config());
            var planID = Guid.NewGuid();

            var added = await service.Add(log, new PurchasePlanningProduct<Guid> { PurchasePlanningID = planID, PurchasePlanningProductQuantityToBuy = 12 });
            // The update object sets AlertType but leaves PurchasePlanningProductQuantityToBuy
            // unset. Only AlertType 2 is checked through the plan's listing.
            await service.Update(log, new PurchasePlanningProduct<Guid> { PurchasePlanningProductID = added.PurchasePlanningProductID, PurchasePlanningID = planID, AlertType = 2 });

            Assert.Equal(2, Assert.Single((await service.GetListParent(log, planID)).Data).AlertType);
            // A QueryDefinition left at its defaults still returns a page holding the added
            // product.
            Assert.Contains((await service.GetListPagingQuery(log, new QueryDefinition())).Data, p => p.PurchasePlanningProductID == added.PurchasePlanningProductID);
        }

        [Fact]
        public async Task HistoricalConsumptionService_keeps_consumption_and_sends_uploads_to_the_backend()
        {
            using var service = new HistoricalConsumptionService(backend.EndPoint("HistoricalConsumption"), backend.Config());

            var added = await service.Add(log, new HistoricalConsumption<Guid>());
            Assert.Contains(service.PurchasePlanningList, h => h.HistoricalConsumptionID == added.HistoricalConsumptionID);
            // GetListHC takes the ID as text and must yield exactly one record.
            Assert.Single((await service.GetListHC(added.HistoricalConsumptionID.ToString())).Data);

            var token = Guid.NewGuid();
            // One empty StructureXLS is enough, because only the call's arrival is checked. The
            // call is found in the log by its operation name and the token's string form.
            await service.ValidateHistoricalConsumption(new List<StructureXLS> { new StructureXLS() }, token, "planner@example.com");
            Assert.Contains(await backend.Log("HistoricalConsumption"), e => e["Operation"].GetValue<string>() == "ValidateHistoricalConsumption" && e["Arguments"]["Token"].GetValue<string>() == token.ToString());
        }

        [Fact]
        public async Task HistoricalConsumptionNoSQLService_reads_back_what_was_added()
        {
            using var service = new HistoricalConsumptionNoSQLService(backend.EndPoint("HistoricalConsumptionNoSQL"), backend.Config());
            var consumption = new HistoricalConsumption<Guid> { HistoricalConsumptionID = Guid.NewGuid() };

            // Add is reached through the IHistoricalConsumptionNoSQLService interface rather than
            // on the class.
            await ((IHistoricalConsumptionNoSQLService)service).Add(log, consumption);

            // GetAll and GetAverageData take their keys as a list of objects; here the ID is
            // passed as its string form.
            var held = new List<object> { consumption.HistoricalConsumptionID.ToString() };
            Assert.Contains((await service.GetAll(held)).Value, h => h.HistoricalConsumptionID == consumption.HistoricalConsumptionID);
            // A key that matches nothing yields an empty Value rather than an error.
            Assert.Empty((await service.GetAll(new List<object> { "no-such-text" })).Value);
            Assert.NotEmpty(await service.GetAverageData(held));
        }

        [Fact]
        public async Task DashboardService_asks_the_backend_for_the_chart()
        {
            using var service = new DashboardService(backend.EndPoint("Dashboard"), backend.Config());

            // The chart comes back with empty Data, and the single log entry shows the request
            // carried a JSON object under "grafica".
            Assert.Empty((await service.GetGraphic(log, new GraficaDashboardAdmin())).Data);
            var asked = Assert.Single(await backend.Log("Dashboard"), e => (string)e["Operation"] == "GetGraphic");
            Assert.IsType<JsonObject>(asked["Arguments"]["grafica"]);
        }
    }
}
