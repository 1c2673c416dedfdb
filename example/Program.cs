// Adds two cities through CityService and prints the list that the backend gives back.
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Domain.IFF;
using Galsavel.Sinapsis.UI.Services;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Microsoft.Extensions.Configuration;

// Path.Combine with AppContext.BaseDirectory reads appsettings.json from the executable's folder,
// not the working directory, so the file must be copied to the build output.
var configuration = new ConfigurationBuilder().AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json")).Build();
// Get returns null when the named section is absent, and backend is then dereferenced at
// CityService construction with no check.
var backend = configuration.GetSection(nameof(BackendConfig)).Get<BackendConfig>();
var proxyConfig = configuration.GetSection(nameof(ProxyConfig)).Get<ProxyConfig>();

// The using declaration disposes the service when the top-level program ends, after the loop
// below.
using var cities = new CityService(backend.CityEndPoint, proxyConfig);
// The state key is generated locally and the same object goes into both cities, so the final query
// filters on the key sent with both adds.
var state = new GeographicalState<Guid> { GeographicalStateID = Guid.NewGuid(), GeographicalStateName = "Cundinamarca" };
await cities.Add(new AuditLog(), new City<Guid> { CityName = "Bogota", GeographicalState = state });
await cities.Add(new AuditLog(), new City<Guid> { CityName = "Zipaquira", GeographicalState = state });

foreach (var city in (await cities.GetListByIdOptionTwo(state.GeographicalStateID)).Data)
{
    Console.WriteLine($"{city.CityID}  {city.CityName} ({city.GeographicalState.GeographicalStateName})");
}
