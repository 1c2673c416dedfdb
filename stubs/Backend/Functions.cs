// Part of the stand-in for the Sinapsis backend (see StandIn.cs): its serverless functions. Their
// clients send no credentials, so these routes are served without the Basic check.
// - FileManager/{Add,Delete,GetFile,GetFiles}: keeps each file's descriptor and bytes by container,
//   folder and name; GetFiles lists a folder's files without their bytes.
// - RegActivity/{any name}: a call with an eventReg keeps that Event with the time it came; a call with
//   StartDate and FinalDate lists the events that came between them.
using System.Text.Json.Nodes;

namespace Galsavel.Sinapsis.Backend
{
    public class Functions
    {
        private readonly Dictionary<string, JsonObject> files = new();
        private readonly List<(DateTimeOffset Came, JsonNode Event)> events = new();

        public static bool Serves(PathString path) => path.StartsWithSegments("/FileManager") || path.StartsWithSegments("/RegActivity");

        public JsonNode Handle(string resource, string operation, JsonObject arguments)
        {
            lock (this)
            {
                if (resource.Equals("RegActivity", StringComparison.OrdinalIgnoreCase)) return Activity(arguments);

                var file = arguments["file"].AsObject();
                var folder = file["ContainerName"] + "/" + file["IdFolder"] + "/";
                var key = folder + file["FileName"];
                switch (operation)
                {
                    case "Add":
                        files[key] = (JsonObject)file.DeepClone();
                        return JsonValue.Create(key);
                    case "Delete":
                        files.Remove(key);
                        return null;
                    case "GetFile":
                        return files.GetValueOrDefault(key)?["FileData"]?.DeepClone();
                    case "GetFiles":
                        return new JsonArray(files.Where(f => f.Key.StartsWith(folder)).Select(f => WithoutBytes(f.Value)).ToArray());
                    default:
                        return null;
                }
            }
        }

        private JsonNode Activity(JsonObject arguments)
        {
            if (arguments.ContainsKey("eventReg"))
            {
                events.Add((DateTimeOffset.Now, arguments["eventReg"]?.DeepClone()));
                return null;
            }
            var start = arguments["StartDate"].GetValue<DateTimeOffset>();
            var end = arguments["FinalDate"].GetValue<DateTimeOffset>();
            return new JsonArray(events.Where(e => e.Came >= start && e.Came <= end).Select(e => e.Event?.DeepClone()).ToArray());
        }

        private static JsonNode WithoutBytes(JsonObject file)
        {
            var copy = file.DeepClone().AsObject();
            copy.Remove("FileData");
            return copy;
        }
    }
}
