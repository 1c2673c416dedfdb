// Part of the stand-in for the Sinapsis backend (see StandIn.cs): the in-memory records and the log.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Galsavel.Sinapsis.Backend
{
    public class Store
    {
        // Reads that answer with the first record found, or with a plain list, instead of a grid.
        private static readonly HashSet<string> FirstOne = new() { "GetByTIN", "GetByDocument" };
        private static readonly HashSet<string> PlainList = new() { "GetMenuRoleRbyRole", "GetAverageData", "GetChartFilterInfo" };
        // Operations of the backend's business logic whose names look like writes or reads (massive updates
        // from a file, a product's work data, the products of a purchase order), logged like the others.
        private static readonly HashSet<string> Logged = new() { "EditQuantityProducts", "UpdateMassiveProductQuality", "UpdateMassiveAwardProduct", "UpdateMassiveChangeQuantity", "InsertBiddingWorkDataIndividualProduct", "UpdateBiddingWorkDataIndividualProduct", "DeleteBiddingWorkDataIndividualProduct", "GetProductsForPurchaseOrder" };
        // Reads that answer with a key and the list found (KeyValuePair).
        private static readonly HashSet<string> KeyAndList = new() { "GetAll" };

        private readonly Dictionary<string, List<JsonObject>> records = new(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, JsonArray> logs = new(StringComparer.OrdinalIgnoreCase);
        // The formula text that SaveFormula stored, per resource, which GetFormula returns as a Formula.
        private readonly Dictionary<string, JsonNode> formulas = new(StringComparer.OrdinalIgnoreCase);

        public JsonNode Handle(string resource, string operation, JsonObject arguments)
        {
            lock (this)
            {
                var stored = Records(resource);
                var given = arguments.Where(a => a.Key != "auditLog" && a.Key != "gridOptions").ToList();
                var element = given.Select(a => a.Value).FirstOrDefault(v => v is JsonObject || v is JsonArray);
                var items = element is JsonArray list ? list.OfType<JsonObject>().ToList() : element is JsonObject one ? new List<JsonObject> { one } : null;
                if (Logged.Contains(operation)) items = null;

                if (items != null && (operation.StartsWith("Add") || operation.StartsWith("Insert")))
                {
                    foreach (var item in items)
                    {
                        var key = item.First();
                        if (IsEmpty(key.Value)) item[key.Key] = Guid.NewGuid().ToString();
                        stored.RemoveAll(r => SameKey(r, item));
                        stored.Add((JsonObject)item.DeepClone());
                    }
                    return element;
                }
                if (items != null && (operation.StartsWith("Update") || operation.StartsWith("Edit")))
                {
                    // The values the call gives are written over the stored record; where it gives null, the stored value stays.
                    foreach (var item in items)
                    {
                        var record = stored.Find(r => SameKey(r, item));
                        if (record == null) continue;
                        foreach (var value in item.Where(v => v.Value != null)) record[value.Key] = value.Value.DeepClone();
                    }
                    return null;
                }
                if (items != null && operation.StartsWith("Delete"))
                {
                    stored.RemoveAll(r => items.Any(item => SameKey(r, item)));
                    return null;
                }

                if (operation == "SaveFormula") formulas[resource] = arguments["formula"]?.DeepClone();
                if (operation == "GetFormula")
                {
                    return formulas.TryGetValue(resource, out var formula) ? new JsonObject { ["FormulaText"] = formula?.DeepClone() } : null;
                }

                // The values of a list argument are criteria like the single ones.
                var criteria = given.SelectMany(a => a.Value is JsonArray list ? list.Select(v => (Name: a.Key, Value: v)) : new[] { (Name: a.Key, a.Value) })
                    .Where(c => c.Value is JsonValue && !IsEmpty(c.Value)).ToList();
                var single = operation == "Get" || FirstOne.Contains(operation);
                if (single || !Logged.Contains(operation) && (operation.StartsWith("Get") || operation.Contains("List") || operation.Contains("By")))
                {
                    // A read of one record by an empty key finds none; Get finds the record by its key.
                    var candidates = single && given.Any(a => IsEmpty(a.Value)) ? new List<JsonObject>() : stored;
                    var found = new JsonArray(candidates.Where(r => operation == "Get" ? Same(r.First().Value, criteria[0].Value) : criteria.All(c => Holds(r, c.Name, c.Value)))
                        .Select(r => r.DeepClone()).ToArray());
                    // A read that finds nothing is kept in the log too, so that what was asked can be read back.
                    if (found.Count == 0) Keep();
                    if (single) return found.FirstOrDefault()?.DeepClone();
                    if (PlainList.Contains(operation)) return found;
                    if (KeyAndList.Contains(operation)) return new JsonObject { ["Key"] = null, ["Value"] = found };
                    return new JsonObject { ["Data"] = found };
                }

                Keep();
                return null;

                void Keep() => Log(resource).Add(new JsonObject { ["Operation"] = operation, ["Arguments"] = arguments.DeepClone() });
            }
        }

        public JsonArray Log(string resource)
        {
            lock (this)
            {
                if (!logs.TryGetValue(resource, out var log)) logs[resource] = log = new JsonArray();
                return log;
            }
        }

        private List<JsonObject> Records(string resource)
        {
            if (!records.TryGetValue(resource, out var list)) records[resource] = list = new List<JsonObject>();
            return list;
        }

        private static bool SameKey(JsonObject record, JsonObject item) => Same(record.First().Value, item.First().Value);

        private static bool Same(JsonNode a, JsonNode b) =>
            a is JsonValue && b is JsonValue && string.Equals(a.ToJsonString(), b.ToJsonString(), StringComparison.OrdinalIgnoreCase);

        private static bool IsEmpty(JsonNode value) =>
            value == null || (value.GetValueKind() == JsonValueKind.String && (value.GetValue<string>() == "" || value.GetValue<string>() == Guid.Empty.ToString()));

        // Whether the record holds the value: an id or text anywhere in it, or a flag in its own flag whose name ends
        // with the flag's name (the one of that very name first); a flag that names none of its own is not used.
        private static bool Holds(JsonObject record, string name, JsonNode value)
        {
            if (!IsFlag(value)) return Contains(record, value);
            var own = record.Where(p => IsFlag(p.Value) && p.Key.EndsWith(name, StringComparison.OrdinalIgnoreCase)).OrderBy(p => p.Key.Length).FirstOrDefault();
            return own.Key == null || Same(own.Value, value);
        }

        private static bool IsFlag(JsonNode value) => value?.GetValueKind() is JsonValueKind.True or JsonValueKind.False;

        private static bool Contains(JsonNode node, JsonNode value)
        {
            switch (node)
            {
                case JsonObject obj: return obj.Any(p => Contains(p.Value, value));
                case JsonArray array: return array.Any(n => Contains(n, value));
                case JsonValue leaf when leaf.GetValueKind() == JsonValueKind.String && value.GetValueKind() == JsonValueKind.String:
                    return leaf.GetValue<string>().Contains(value.GetValue<string>(), StringComparison.OrdinalIgnoreCase);
                case JsonValue leaf: return Same(leaf, value);
                default: return false;
            }
        }
    }
}
