// Stand-in for the Sinapsis backend services and their serverless functions, which can't be had.
// It knows no entity type: it keeps JSON records in memory per resource (the first path segment)
// and works out each call from the operation's name and its arguments; a read matches a given flag
// in the record's own flag whose name ends with the flag's name, and uses no flag that names none.
// The business logic of the real backend is not rebuilt: operations it does not store or read, and
// reads that find nothing, are kept in the resource's log, which GET {resource}/log returns. The
// serverless functions (FileManager, RegActivity: see Functions.cs) get no credentials from their
// settings, so their routes are served without the Basic check.
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json.Nodes;

namespace Galsavel.Sinapsis.Backend
{
    public static class StandIn
    {
        public static WebApplication Create(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();
            var expected = app.Configuration["Credentials:User"] + ":" + app.Configuration["Credentials:Password"];
            var store = new Store();
            var functions = new Functions();

            app.Use(async (context, next) =>
            {
                if (Functions.Serves(context.Request.Path) || AuthenticationHeaderValue.TryParse(context.Request.Headers.Authorization, out var header)
                    && header.Scheme == "Basic" && Decode(header.Parameter) == expected)
                {
                    await next();
                }
                else
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                }
            });
            app.MapGet("/{resource}/log", (string resource) =>
            {
                lock (store) return Results.Text(store.Log(resource).ToJsonString(), "application/json");
            });
            app.MapPost("/{resource}/{operation}", async (string resource, string operation, HttpRequest request) =>
            {
                var arguments = await JsonNode.ParseAsync(request.Body) as JsonObject ?? new JsonObject();
                var answer = Functions.Serves(request.Path) ? functions.Handle(resource, operation, arguments) : store.Handle(resource, operation, arguments);
                return answer == null ? Results.NoContent() : Results.Text(answer.ToJsonString(), "application/json");
            });
            return app;
        }

        private static string Decode(string parameter)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(parameter ?? ""));
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
