/*
 * Runs the city, state and country services against the shared backend. Entities are added, read,
 * listed by parent, updated and deleted, and each test checks the results through the same service
 * it changed. Parent IDs are fresh GUIDs, so a listing by state or country sees only this test's
 * rows. The last test builds a service with a wrong password to check that the failure surfaces as
 * an HTTP 401 exception.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    [Collection("backend")]
    public class GeographyTests
    {
        private readonly BackendFixture backend;

        public GeographyTests(BackendFixture backend) => this.backend = backend;

        [Fact]
        public async Task CityService_keeps_cities_by_state()
        {
            using var service = new CityService(backend.EndPoint("City"), backend.Config());
            var state = new GeographicalState<Guid> { GeographicalStateID = Guid.NewGuid(), GeographicalStateName = "Antioquia" };
            var log = new AuditLog();

            var first = await service.Add(log, new City<Guid> { CityID = Guid.NewGuid(), CityName = "Medellin", GeographicalState = state });
            // No CityID is set here. The asserts below show Add still hands back a non-empty ID
            // that differs from the first city's.
            var second = await service.Add(log, new City<Guid> { CityName = "Envigado", GeographicalState = state });
            Assert.NotEqual(Guid.Empty, first.CityID);
            Assert.NotEqual(first.CityID, second.CityID);

            Assert.Equal("Medellin", (await service.Get(first.CityID)).CityName);
            // CityList is read without a call of its own, so the adds above must already have
            // placed the city in it.
            Assert.Contains(service.CityList, c => c.CityID == second.CityID);
            var inState = (await service.GetListByIdOptionTwo(state.GeographicalStateID)).Data;
            Assert.Equal(new[] { "Envigado", "Medellin" }, inState.Select(c => c.CityName).OrderBy(n => n));

            // Update is given a new object carrying the existing ID, and Get afterwards returns
            // the new name.
            await service.Update(log, new City<Guid> { CityID = first.CityID, CityName = "Medellín", GeographicalState = state });
            Assert.Equal("Medellín", (await service.Get(first.CityID)).CityName);

            await service.Delete(log, second);
            Assert.Null(await service.Get(second.CityID));
            Assert.Single((await service.GetListByIdOptionTwo(state.GeographicalStateID)).Data);
        }

        [Fact]
        public async Task GeographicalStateService_lists_the_states_of_one_country()
        {
            using var service = new GeographicalStateService(backend.EndPoint("GeographicalState"), backend.Config());
            var country = new Country<Guid> { CountryID = Guid.NewGuid(), CountryName = "Colombia" };
            var other = new Country<Guid> { CountryID = Guid.NewGuid(), CountryName = "Peru" };

            var state = await service.Add(new AuditLog(), new GeographicalState<Guid> { GeographicalStateName = "Caldas", Country = country });
            await service.Add(new AuditLog(), new GeographicalState<Guid> { GeographicalStateName = "Cusco", Country = other });

            // Only the state of the first country comes back, so the listing is filtered by the
            // country passed.
            var states = (await service.GetListParent(country.CountryID)).Data;
            Assert.Equal(state.GeographicalStateID, Assert.Single(states).GeographicalStateID);
            Assert.Equal("Colombia", (await service.Get(state.GeographicalStateID)).Country.CountryName);
        }

        [Fact]
        public async Task CountryService_adds_updates_and_deletes()
        {
            using var service = new CountryService(backend.EndPoint("Country"), backend.Config());

            var country = await service.Add(new AuditLog(), new Country<Guid> { CountryName = "Chile" });
            await service.Update(new AuditLog(), new Country<Guid> { CountryID = country.CountryID, CountryName = "Chile (CL)" });
            // Like CityList, CountryList reflects Update and Delete without a separate listing
            // call.
            Assert.Contains(service.CountryList, c => c.CountryName == "Chile (CL)");

            await service.Delete(new AuditLog(), country);
            Assert.DoesNotContain(service.CountryList, c => c.CountryID == country.CountryID);
        }

        [Fact]
        public async Task A_service_with_a_wrong_password_fails_its_call()
        {
            using var service = new CityService(backend.EndPoint("City"), backend.Config("wrong"));

            // With Config("wrong"), GetList throws HttpRequestException carrying StatusCode
            // Unauthorized instead of returning data.
            var error = await Assert.ThrowsAsync<HttpRequestException>(() => service.GetList());
            Assert.Equal(System.Net.HttpStatusCode.Unauthorized, error.StatusCode);
        }
    }
}
