/*
 * Covers the company, customer, feature and team services with one round trip. Add returns the
 * stored entity with its ID, and the test changes a field on that returned object and sends it
 * through Update. It then reads the entity back with Get and calls Delete, after which Get answers
 * null or the listing no longer holds it. Every call carries the AuditLog field. Listings by
 * parent use a fresh company, customer or team ID, so only this test's rows can match. Several
 * tests also check that GetFirst returns the same ID as the first entry of GetList.
 */
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.Company;
using Galsavel.Sinapsis.Core.Domain.Customer;
using Galsavel.Sinapsis.Core.Domain.Feature;
using Galsavel.Sinapsis.Core.Domain.Supplier;
using Galsavel.Sinapsis.Core.Domain.Team;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    [Collection("backend")]
    public class PartyTests
    {
        private readonly BackendFixture backend;
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// AuditLog even though it is a field.
        /// </summary>
        private readonly AuditLog log = new AuditLog();

        public PartyTests(BackendFixture backend) => this.backend = backend;

        [Fact]
        public async Task CompanyService_keeps_companies()
        {
            using var service = new CompanyService(backend.EndPoint("Company"), backend.Config());

            // The tax number gets a GUID suffix, so each run adds a company with a number not used
            // before.
            var company = await service.Add(log, new Company<Guid> { CompanyName = "Acme", CompanyTINNumber = "900-" + Guid.NewGuid() });
            company.CompanyName = "Acme SAS";
            await service.Update(log, company);
            Assert.Equal("Acme SAS", (await service.Get(log, company.CompanyID)).CompanyName);
            // GetFirst must name the same company as the head of GetList, so both follow the same
            // order.
            Assert.Equal((await service.GetList(log)).Data.First().CompanyID, (await service.GetFirst(log)).CompanyID);

            await service.Delete(log, company);
            Assert.Null(await service.Get(log, company.CompanyID));
        }

        [Fact]
        public async Task GetFirst_answers_null_when_the_list_is_empty()
        {
            // An endpoint name with a fresh GUID in "N" form (32 hex digits, no hyphens) starts
            // with an empty list. GetFirst then answers null rather than throwing.
            using var service = new CompanyService(backend.EndPoint("Company" + Guid.NewGuid().ToString("N")), backend.Config());

            Assert.Null(await service.GetFirst(log));
        }

        [Fact]
        public async Task CompanyAddressService_keeps_the_addresses_of_a_company()
        {
            using var service = new CompanyAddressService(backend.EndPoint("CompanyAddress"), backend.Config());

            // CompanyID is a fresh GUID not tied to any added company; the address is read back by
            // its own ID only.
            var address = await service.Add(log, new CompanyAddress<Guid> { CompanyID = Guid.NewGuid(), AddressNumber = "Cra 43A 1-50", CompanyAddressPrincipal = true });
            address.PostalCode = "050021";
            await service.Update(log, address);
            Assert.Equal("050021", (await service.Get(log, address.CompanyAddressID)).PostalCode);

            await service.Delete(log, address);
            Assert.DoesNotContain((await service.GetList(log)).Data, a => a.CompanyAddressID == address.CompanyAddressID);
        }

        [Fact]
        public async Task CompanyContactService_keeps_the_contacts_of_a_company()
        {
            using var service = new CompanyContactService(backend.EndPoint("CompanyContact"), backend.Config());

            var contact = await service.Add(log, new CompanyContact<Guid> { CompanyID = Guid.NewGuid(), CompanyContactNumber = "604 444 0000" });
            contact.CompanyContactAdress = "buyer@acme.example";
            await service.Update(log, contact);
            Assert.Equal("buyer@acme.example", (await service.Get(log, contact.CompanyContactID)).CompanyContactAdress);

            await service.Delete(log, contact);
            Assert.Null(await service.Get(log, contact.CompanyContactID));
        }

        [Fact]
        public async Task CompanySupplierService_lists_the_suppliers_of_a_company()
        {
            using var service = new CompanySupplierService(backend.EndPoint("CompanySupplier"), backend.Config());
            var company = new Company<Guid> { CompanyID = Guid.NewGuid() };

            // The link is added active with state true. The lookups below find it under its
            // company and in the state-true list, but not in the state-false list.
            var link = await service.Add(log, new CompanySupplier<Guid> { Company = company, Supplier = new Supplier<Guid> { SupplierID = Guid.NewGuid() }, CompanySupplierState = true, IsActive = true });
            Assert.Equal(link.CompanySupplierID, Assert.Single((await service.GetSupplierActiveByCategory(log, company.CompanyID)).Data).CompanySupplierID);
            Assert.Contains((await service.GetCompanySupplierByState(log, true)).Data, s => s.CompanySupplierID == link.CompanySupplierID);
            Assert.DoesNotContain((await service.GetCompanySupplierByState(log, false)).Data, s => s.CompanySupplierID == link.CompanySupplierID);
            Assert.Equal((await service.GetList(log)).Data.First().CompanySupplierID, (await service.GetFirst(log)).CompanySupplierID);

            // State false is written through Update and read back with Get. Delete then leaves the
            // company's active list empty.
            link.CompanySupplierState = false;
            await service.Update(log, link);
            Assert.False((await service.Get(log, link.CompanySupplierID)).CompanySupplierState);
            await service.Delete(log, link);
            Assert.Empty((await service.GetSupplierActiveByCategory(log, company.CompanyID)).Data);
        }

        [Fact]
        public async Task CustomerService_keeps_customers()
        {
            using var service = new CustomerService(backend.EndPoint("Customer"), backend.Config());

            var customer = await service.Add(log, new Customer<Guid> { CustomerName = "Clinica Norte", CustomerState = true });
            // The value is set on the object returned by Add, so Update carries the ID that Add
            // assigned.
            customer.CustomerTINNumber = "811-" + Guid.NewGuid();
            await service.Update(log, customer);
            Assert.Equal(customer.CustomerTINNumber, (await service.Get(log, customer.CustomerID)).CustomerTINNumber);
            // The customer must appear in GetListCustomer, and after Delete it must be gone from
            // GetList.
            Assert.Contains((await service.GetListCustomer(log)).Data, c => c.CustomerID == customer.CustomerID);

            await service.Delete(log, customer);
            Assert.DoesNotContain((await service.GetList(log)).Data, c => c.CustomerID == customer.CustomerID);
        }

        [Fact]
        public async Task CustomerAddressService_pages_the_addresses_of_a_customer()
        {
            using var service = new CustomerAddressService(backend.EndPoint("CustomerAddress"), backend.Config());
            var customer = new Customer<Guid> { CustomerID = Guid.NewGuid() };

            var address = await service.Add(log, new CustomerAddress<Guid> { Customer = customer, AddressNumber = "Calle 10 # 5-20" });
            address.CustomerAddressDescription = "Warehouse";
            await service.Update(log, address);
            // The address refers to its customer only through the Customer object, yet
            // GetListPaginadoById with that customer's ID returns it as the single row.
            Assert.Equal("Warehouse", Assert.Single((await service.GetListPaginadoById(log, customer.CustomerID)).Data).CustomerAddressDescription);

            await service.Delete(log, address);
            Assert.Null(await service.Get(log, address.CustomerAddressID));
        }

        [Fact]
        public async Task CustomerContactService_pages_the_contacts_of_a_customer()
        {
            using var service = new CustomerContactService(backend.EndPoint("CustomerContact"), backend.Config());
            var customerId = Guid.NewGuid();

            var contact = await service.Add(log, new CustomerContact<Guid> { CustomerID = customerId, CustomerContactNumber = "300 000 0000" });
            contact.CustomerContactPrincipal = true;
            await service.Update(log, contact);
            // Assert.Single would fail if Update had added a second contact instead of changing
            // the first.
            Assert.True(Assert.Single((await service.GetListPaginadoById(log, customerId)).Data).CustomerContactPrincipal);

            await service.Delete(log, contact);
            Assert.Empty((await service.GetListPaginadoById(log, customerId)).Data);
        }

        [Fact]
        public async Task FeatureConfigurationService_keeps_features()
        {
            using var service = new FeatureConfigurationService(backend.EndPoint("FeatureConfiguration"), backend.Config());

            var feature = await service.Add(log, new FeatureConfiguration<Guid> { FeatureConfigurationName = "Bidding", FeatureConfigurationValue = "off", IsActive = true });
            feature.FeatureConfigurationValue = "on";
            await service.Update(log, feature);
            Assert.Equal("on", (await service.Get(log, feature.FeatureConfigurationID)).FeatureConfigurationValue);
            Assert.Equal((await service.GetList(log)).Data.First().FeatureConfigurationID, (await service.GetFirst(log)).FeatureConfigurationID);

            await service.Delete(log, feature);
            Assert.Null(await service.Get(log, feature.FeatureConfigurationID));
        }

        [Fact]
        public async Task FeatureConfigurationCompanyService_keeps_the_features_of_a_company()
        {
            using var service = new FeatureConfigurationCompanyService(backend.EndPoint("FeatureConfigurationCompany"), backend.Config());
            var company = new Company<Guid> { CompanyID = Guid.NewGuid() };

            var feature = await service.Add(log, new FeatureConfigurationCompany<Guid> { Company = company, FeatureConfiguration = new FeatureConfiguration<Guid> { FeatureConfigurationID = Guid.NewGuid() } });
            feature.IsActive = true;
            await service.Update(log, feature);
            // Guid.Empty and null fill the other two lookup arguments. With this fresh company,
            // the lookup must still return exactly the one updated link.
            Assert.True(Assert.Single((await service.GetListByOtherValues(log, company.CompanyID, Guid.Empty, null)).Data).IsActive);
            Assert.Equal((await service.GetList(log)).Data.First().FeatureConfigurationCompanyID, (await service.GetFirst(log)).FeatureConfigurationCompanyID);

            await service.Delete(log, feature);
            Assert.Null(await service.Get(log, feature.FeatureConfigurationCompanyID));
        }

        [Fact]
        public async Task TeamService_and_TeamMemberService_keep_a_team_and_its_members()
        {
            using var teams = new TeamService(backend.EndPoint("Team"), backend.Config());
            using var members = new TeamMemberService(backend.EndPoint("TeamMember"), backend.Config());

            var team = await teams.Add(log, new Team<Guid> { TeamName = "Buyers", TeamState = true });
            team.TeamName = "Buyers North";
            await teams.Update(log, team);
            Assert.Equal("Buyers North", (await teams.Get(log, team.TeamID)).TeamName);
            Assert.Contains((await teams.GetList(log)).Data, t => t.TeamID == team.TeamID);

            // The member points to the team object returned by Add, so GetListParent with
            // team.TeamID finds it.
            var member = await members.Add(log, new TeamMember<Guid> { Team = team, TeamMemberName = "Ana" });
            member.TeamMemberAdmin = true;
            await members.Update(log, member);
            Assert.True(Assert.Single((await members.GetListParent(log, team.TeamID)).Data).TeamMemberAdmin);
            Assert.NotNull(await members.Get(log, member.TeamMemberID));

            // Members are deleted before their team. Afterwards the team's member list is empty
            // and GetList no longer holds the team.
            await members.Delete(log, member);
            await teams.Delete(log, team);
            Assert.Empty((await members.GetListParent(log, team.TeamID)).Data);
            Assert.DoesNotContain((await teams.GetList(log)).Data, t => t.TeamID == team.TeamID);
        }
    }
}
