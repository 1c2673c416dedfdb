/*
 * Tests the catalogue services, the lists of fixed values that other records refer to. One theory
 * runs the same add, get, list, update and delete round trip over many services at once, using
 * reflection and dynamic calls. The other tests cover services whose reads take a filter or an
 * AuditLog. In the theory each service's endpoint comes from its type name, its entities are
 * filled by Fill, and records are compared as JSON strings through Json, so every public property
 * is checked at once. ConfigurationTableService can only read, so that test first posts its
 * entries straight to the backend over HTTP.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.Core.Domain.RALLANO;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    /// <summary>
    /// All classes marked with this collection share one backend fixture and do not run in parallel
    /// with each other.
    /// </summary>
    [Collection("backend")]
    public class CatalogueTests
    {
        private readonly BackendFixture backend;

        public CatalogueTests(BackendFixture backend) => this.backend = backend;

        /// <summary>
        /// The catalogues of one shape: Add, Update, Delete, Get(id), GetList and a list property.
        /// Each row says whether its Add sends the key the caller set, or drops it for a new one.
        /// </summary>
        [Theory]
        [InlineData(typeof(AcknowledgmentService), false)]
        [InlineData(typeof(AddressPurposeService), true)]
        [InlineData(typeof(AwardChangeReasonService), false)]
        [InlineData(typeof(AwardedOptionService), false)]
        [InlineData(typeof(CategoryService), false)]
        [InlineData(typeof(CertificationService), false)]
        [InlineData(typeof(CompanyTypeService), false)]
        [InlineData(typeof(CompanyTypeLicenseService), false)]
        [InlineData(typeof(ContactTypeService), false)]
        [InlineData(typeof(ContractProductLockReasonService), false)]
        [InlineData(typeof(ContractStatusService), false)]
        [InlineData(typeof(CorporateSectorService), false)]
        [InlineData(typeof(CountryCategoryVariableService), true)]
        [InlineData(typeof(CurrencyService), false)]
        [InlineData(typeof(DeliveryAgreementService), false)]
        [InlineData(typeof(DocumentService), true)]
        [InlineData(typeof(DocumentTypeService), false)]
        [InlineData(typeof(GenerateContractReasonService), false)]
        [InlineData(typeof(IntegrationModeService), false)]
        [InlineData(typeof(LogisticCompanyService), false)]
        [InlineData(typeof(ManufacturerService), false)]
        [InlineData(typeof(PackageUnitService), false)]
        [InlineData(typeof(PaymentConditionService), false)]
        [InlineData(typeof(PaymentMethodService), false)]
        [InlineData(typeof(PodiumCriteriaService), true)]
        [InlineData(typeof(PodiumCriteriaTemplateService), true)]
        [InlineData(typeof(ProductQualityService), false)]
        [InlineData(typeof(ProductTypeService), false)]
        [InlineData(typeof(PurchaseMethodService), true)]
        [InlineData(typeof(PurchaseOrderReasonService), false)]
        [InlineData(typeof(PurchaseOrderStatusService), false)]
        [InlineData(typeof(PurchaseOrderTypeService), false)]
        [InlineData(typeof(RehabilitateReasonService), false)]
        [InlineData(typeof(RiskLevelService), false)]
        [InlineData(typeof(SalesExperienceService), false)]
        [InlineData(typeof(TeamFunctionService), false)]
        [InlineData(typeof(TemplatePodiumCriteriaTemplateService), true)]
        [InlineData(typeof(TypeSaleTaxService), false)]
        [InlineData(typeof(VariableService), true)]
        public async Task A_catalogue_keeps_what_it_adds_changes_and_deletes(Type serviceType, bool addSendsKey)
        {
            // The resource name is the type name with Service removed, so
            // PodiumCriteriaTemplateService calls the PodiumCriteriaTemplate endpoint.
            var resource = serviceType.Name.Replace("Service", "");
            // Each listed service needs a public constructor taking the endpoint and the config.
            // The cast to IDisposable lets the using declaration dispose it.
            using var service = (IDisposable)Activator.CreateInstance(serviceType, backend.EndPoint(resource), backend.Config());
            // A dynamic reference lets the calls below bind at run time to each service's own
            // entity type.
            dynamic ui = service;
            // The second parameter of Add is the entity, since the first is the AuditLog.
            // GetMethod throws if a service has more than one public Add.
            var entityType = serviceType.GetMethod("Add").GetParameters()[1].ParameterType;
            // The test treats the first property as the key, which is also the one Fill sets.
            var key = entityType.GetProperties()[0];
            var log = new AuditLog();

            var sent = Fill(entityType, Guid.NewGuid(), 1);
            object added = await ui.Add(log, (dynamic)sent);
            var id = (Guid)key.GetValue(added);
            // If addSendsKey is true, Add must return the key that was sent. If it is false, Add
            // must return a different key.
            Assert.Equal(addSendsKey, id == (Guid)key.GetValue(sent));
            // The returned key is copied into the sent entity, so the JSON comparisons below
            // differ only in the other fields.
            key.SetValue(sent, id);
            // In these services Get takes only the id, without an AuditLog.
            object got = await ui.Get(id);
            Assert.Equal(Json(sent), Json(got));
            // The list property is the one public property whose name ends in List. Single fails
            // if there is none or more than one.
            var list = (IEnumerable<object>)serviceType.GetProperties().Single(p => p.Name.EndsWith("List")).GetValue(service);
            Assert.Contains(Json(sent), list.Select(Json));
            IEnumerable<object> rows = (await ui.GetList()).Data;
            Assert.Contains(Json(sent), rows.Select(Json));

            // Building with n = 2 changes every text, number and flag-bearing field, so Get must
            // return exactly the updated record and nothing from the first one.
            var changed = Fill(entityType, id, 2);
            await ui.Update(log, (dynamic)changed);
            got = await ui.Get(id);
            Assert.Equal(Json(changed), Json(got));

            await ui.Delete(log, (dynamic)changed);
            got = await ui.Get(id);
            // Once the record is deleted, Get returns null instead of throwing.
            Assert.Null(got);
        }

        [Fact]
        public async Task BiddingStatusService_reads_with_the_audit_log()
        {
            using var service = new BiddingStatusService(backend.EndPoint("BiddingStatus"), backend.Config());
            var log = new AuditLog();
            var preset = Guid.NewGuid();

            var status = await service.Add(log, new BiddingStatus<Guid> { BiddingStatusID = preset, BiddingStatusName = "Open " + preset, BiddingStatusDefault = true });
            // Like the catalogues marked false in the theory, this Add drops the key it was given
            // and assigns another.
            Assert.NotEqual(preset, status.BiddingStatusID);
            Assert.True((await service.Get(log, status.BiddingStatusID)).BiddingStatusDefault);

            // The update does not set BiddingStatusDefault, and the list read below expects it to
            // be false, so the update overwrites the whole record.
            await service.Update(log, new BiddingStatus<Guid> { BiddingStatusID = status.BiddingStatusID, BiddingStatusName = "Closed " + preset });
            // The name includes the new Guid, and the row is picked out by key, so rows left by
            // other tests don't interfere.
            var listed = Assert.Single((await service.GetList(log)).Data, s => s.BiddingStatusID == status.BiddingStatusID);
            Assert.Equal("Closed " + preset, listed.BiddingStatusName);
            Assert.False(listed.BiddingStatusDefault);

            await service.Delete(log, status);
            Assert.Null(await service.Get(log, status.BiddingStatusID));
        }

        [Fact]
        public async Task CountryCategoryVariableService_lists_the_variables_of_one_country()
        {
            using var service = new CountryCategoryVariableService(backend.EndPoint("CountryCategoryVariable"), backend.Config());
            var country = new Country<Guid> { CountryID = Guid.NewGuid(), CountryName = "Chile" };
            var category = new Category<Guid> { CategoryID = Guid.NewGuid(), CategoryName = "Steel" };
            var variable = new Variable<Guid> { VariableID = Guid.NewGuid(), VariableName = "Gauge" };

            var added = await service.Add(new AuditLog(), new CountryCategoryVariable<Guid> { Country = country, Category = category, Variable = variable });
            // The second row is under a different country, so the filtered list below must leave
            // it out.
            await service.Add(new AuditLog(), new CountryCategoryVariable<Guid> { Country = new Country<Guid> { CountryID = Guid.NewGuid() }, Category = category, Variable = variable });

            var found = Assert.Single((await service.GetListByCountry(country.CountryID)).Data);
            Assert.Equal(added.CountryCategoryVariableID, found.CountryCategoryVariableID);
            Assert.Equal(new[] { category.CategoryID, variable.VariableID }, new[] { found.Category.CategoryID, found.Variable.VariableID });
        }

        [Fact]
        public async Task TemplatePodiumCriteriaTemplateService_lists_the_criteria_of_one_template()
        {
            using var service = new TemplatePodiumCriteriaTemplateService(backend.EndPoint("TemplatePodiumCriteriaTemplate"), backend.Config());
            var template = new PodiumCriteriaTemplate<Guid> { PodiumCriteriaTemplateID = Guid.NewGuid(), PodiumCriteriaTemplateName = "Standard" };
            var criteria = new PodiumCriteria<Guid> { PodiumCriteriaID = Guid.NewGuid(), PodiumCriteriaName = "Price" };

            var added = await service.Add(new AuditLog(), new TemplatePodiumCriteriaTemplate<Guid> { PodiumCriteriaTemplate = template, PodiumCriteria = criteria, TemplatePodiumCriteriaTemplateWeight = 0.6m });
            // The second row belongs to another template, so GetListParent must return only the
            // first. The first row's weight of 0.6 must come back unchanged.
            await service.Add(new AuditLog(), new TemplatePodiumCriteriaTemplate<Guid> { PodiumCriteriaTemplate = new PodiumCriteriaTemplate<Guid> { PodiumCriteriaTemplateID = Guid.NewGuid() }, PodiumCriteria = criteria });

            var found = Assert.Single((await service.GetListParent(template.PodiumCriteriaTemplateID)).Data);
            Assert.Equal(added.TemplatePodiumCriteriaTemplateID, found.TemplatePodiumCriteriaTemplateID);
            Assert.Equal(criteria.PodiumCriteriaID, found.PodiumCriteria.PodiumCriteriaID);
            Assert.Equal(0.6m, found.TemplatePodiumCriteriaTemplateWeight);
        }

        [Fact]
        public async Task ConfigurationTableService_lists_the_entries_under_two_keys_and_a_text()
        {
            // The service only reads, so the entries are put in the stand-in as the backend holds them.
            var config = backend.Config();
            // Both entries share the keys first and second. Only the text and the entry key tell
            // them apart.
            var (id, first, second) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
            using (var client = new HttpClient())
            {
                // The request is sent with HTTP Basic authentication, using the credentials from
                // the config.
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(config.UserName + ":" + config.Password)));
                foreach (var (entry, text) in new[] { (id, "Currency"), (Guid.NewGuid(), "Incoterm") })
                {
                    // The JSON property names come from the variable names: ConfigurationTableID,
                    // first, second and text.
                    var element = new { ConfigurationTableID = entry, first, second, text };
                    // The entry is sent wrapped in a property named element.
                    var content = new StringContent(JsonSerializer.Serialize(new { element }), Encoding.UTF8, "application/json");
                    (await client.PostAsync(backend.EndPoint("ConfigurationTable") + "/Add", content)).EnsureSuccessStatusCode();
                }
            }
            using var service = new ConfigurationTableService(backend.EndPoint("ConfigurationTable"), config);

            // Filtering by both keys and the text Currency must give only the first entry, not the
            // Incoterm one.
            Assert.Equal(id, Assert.Single((await service.GetListParent(first, second, "Currency")).Data).ConfigurationTableID);
            // After the list call, the service's ConfigurationTableList property must contain the
            // entry.
            Assert.Contains(service.ConfigurationTableList, c => c.ConfigurationTableID == id);
        }

        // An entity with its key and every plain field set: texts unique to the call, numbers from n, flags on.
        private static object Fill(Type type, Guid key, int n)
        {
            // The entity type needs a public parameterless constructor.
            var entity = Activator.CreateInstance(type);
            var properties = type.GetProperties();
            properties[0].SetValue(entity, key);
            foreach (var property in properties.Skip(1))
            {
                // Nullable types are unwrapped first, so an int? property gets the same number as
                // an int.
                var kind = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                // For example, with n = 2 a decimal field gets 2.25, an int field gets 2 and a
                // flag gets true. Text fields get the property name plus a new Guid. Any other
                // type is set to null.
                object value = kind == typeof(string) ? property.Name + " " + Guid.NewGuid()
                    : kind == typeof(decimal) ? n + 0.25m : kind == typeof(int) ? n : kind == typeof(bool) ? true : null;
                property.SetValue(entity, value);
            }
            return entity;
        }

        /// <summary>
        /// Serializing with the value's runtime type includes every property of the entity. A null
        /// value gives null, so a missing record can be compared too.
        /// </summary>
        private static string Json(object value) => value == null ? null : JsonSerializer.Serialize(value, value.GetType());
    }
}
