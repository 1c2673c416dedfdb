using System;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Linq;
using Galsavel.Sinapsis.Core.Audit;
using Galsavel.Sinapsis.Core.Infrastructure;

namespace Galsavel.Sinapsis.Services.Proxies
{
    /// <summary>
    /// What every proxy holds: the backend address, the credentials and the connection settings of
    /// ProxyConfig. Each operation is a POST to {EndPointService}/{operation} with the arguments as
    /// one JSON object named by their parameters; the answer is the JSON of the result.
    /// </summary>
    public abstract class ProxyBase
    {
        private static readonly HttpMessageHandler handler = new SocketsHttpHandler();
        private static readonly ConcurrentDictionary<int, JsonSerializerOptions> optionsByDepth = new ConcurrentDictionary<int, JsonSerializerOptions>();

        private readonly bool useCredentials;

        protected ProxyBase(bool useCredentials)
        {
            this.useCredentials = useCredentials;
        }

        public string EndPointService { get; set; }
        public string ServiceUser { get; set; }
        public string ServicePass { get; set; }
        public long maxBufferPoolSize { get; set; }
        public int maxBufferSize { get; set; }
        public long maxReceivedMessageSize { get; set; }
        public int maxDepth { get; set; }
        public int maxStringContentLength { get; set; }
        public int maxArrayLength { get; set; }
        public int maxBytesPerRead { get; set; }
        public int maxNameTableCharCount { get; set; }
        public TimeSpan openTimeout { get; set; }
        public TimeSpan closeTimeout { get; set; }
        public TimeSpan sendTimeout { get; set; }
        public TimeSpan receiveTimeout { get; set; }

        protected Task Call(string operation, object arguments) => Call<object>(operation, arguments);

        protected async Task<TResult> Call<TResult>(string operation, object arguments)
        {
            var options = JsonOptions();
            // The arguments are written when the call is made, before it first waits, so that a caller may change them then.
            using (var content = new StringContent(JsonSerializer.Serialize(arguments, options), Encoding.UTF8, "application/json"))
            using (var client = CreateClient())
            using (var response = await client.PostAsync(EndPointService.TrimEnd('/') + "/" + operation, content))
            {
                await EnsureSuccess(operation, response);
                var text = await response.Content.ReadAsStringAsync();
                return string.IsNullOrEmpty(text) ? default : JsonSerializer.Deserialize<TResult>(text, options);
            }
        }

        private HttpClient CreateClient()
        {
            var client = new HttpClient(handler, false);
            if (receiveTimeout > TimeSpan.Zero) client.Timeout = receiveTimeout;
            if (maxReceivedMessageSize > 0) client.MaxResponseContentBufferSize = Math.Min(maxReceivedMessageSize, int.MaxValue);
            if (useCredentials)
            {
                var credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(ServiceUser + ":" + ServicePass));
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
            }
            return client;
        }

        // One set of options per depth limit, so that the serializer's type metadata is built once.
        private JsonSerializerOptions JsonOptions() => optionsByDepth.GetOrAdd(Math.Max(maxDepth, 0), depth =>
            new JsonSerializerOptions { MaxDepth = depth, Converters = { new XElementConverter() } });

        private static async Task EnsureSuccess(string operation, HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                var text = await response.Content.ReadAsStringAsync();
                throw new HttpRequestException(operation + ": " + (int)response.StatusCode + " " + response.ReasonPhrase + " " + text, null, response.StatusCode);
            }
        }
    }

    /// <summary>
    /// Sends an XML row (the rows of a loaded file) as its text.
    /// </summary>
    internal class XElementConverter : JsonConverter<XElement>
    {
        public override XElement Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => XElement.Parse(reader.GetString());

        public override void Write(Utf8JsonWriter writer, XElement value, JsonSerializerOptions options) => writer.WriteStringValue(value.ToString(SaveOptions.DisableFormatting));
    }

    /// <summary>
    /// The standard operations on one entity, audited and not, as the services call them.
    /// </summary>
    public abstract class ProxyBase<TEntity> : ProxyBase
    {
        protected ProxyBase(bool useCredentials) : base(useCredentials)
        {
        }

        public Task<TEntity> Add(AuditLog auditLog, TEntity element) => Call<TEntity>("Add", new { auditLog, element });

        public Task Update(AuditLog auditLog, TEntity element) => Call("Update", new { auditLog, element });

        public Task Delete(AuditLog auditLog, TEntity element) => Call("Delete", new { auditLog, element });

        public Task<TEntity> Get(AuditLog auditLog, Guid identifer) => Call<TEntity>("Get", new { auditLog, identifer });

        public Task<TEntity> Get(Guid identifer) => Call<TEntity>("Get", new { identifer });

        public Task<GridResult<TEntity>> GetList(AuditLog auditLog, GridOptions gridOptions) => Call<GridResult<TEntity>>("GetList", new { auditLog, gridOptions });

        public Task<GridResult<TEntity>> GetList(GridOptions gridOptions) => Call<GridResult<TEntity>>("GetList", new { gridOptions });
    }
}
