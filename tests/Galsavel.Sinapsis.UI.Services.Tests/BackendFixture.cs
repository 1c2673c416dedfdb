using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;
using Galsavel.Sinapsis.Backend;
using Galsavel.Sinapsis.UI.Services.Configuration;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace Galsavel.Sinapsis.UI.Services.Tests
{
    /// <summary>
    /// The backend stand-in, started once in the test process on a free loopback port.
    /// </summary>
    public sealed class BackendFixture : IAsyncLifetime
    {
        private const string User = "tester";
        private const string Password = "tester-password";
        private WebApplication app;

        public string Url { get; private set; }

        public ProxyConfig Config(string password = Password) =>
            new ProxyConfig { UserName = User, Password = password, receiveTimeout = TimeSpan.FromSeconds(30), maxDepth = 64 };

        public string EndPoint(string resource) => Url + "/" + resource;

        /// <summary>
        /// The operations that the stand-in logged for one resource instead of carrying them out.
        /// </summary>
        public async Task<JsonArray> Log(string resource)
        {
            using var client = new HttpClient();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(User + ":" + Password)));
            return JsonNode.Parse(await client.GetStringAsync(EndPoint(resource) + "/log")).AsArray();
        }

        /// <summary>
        /// The arguments of the one call of that operation which the stand-in logged with that id.
        /// </summary>
        public async Task<JsonObject> Logged(string resource, string operation, Guid id) =>
            Assert.Single(await Log(resource), e => (string)e["Operation"] == operation && e["Arguments"].ToJsonString().Contains(id.ToString()))["Arguments"].AsObject();

        public async Task InitializeAsync()
        {
            app = StandIn.Create(new[] { "--urls", "http://127.0.0.1:0", "--Credentials:User=" + User, "--Credentials:Password=" + Password, "--Logging:LogLevel:Default=Warning" });
            await app.StartAsync();
            Url = app.Urls.First();
        }

        public async Task DisposeAsync() => await app.DisposeAsync();
    }

    [CollectionDefinition("backend")]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}
