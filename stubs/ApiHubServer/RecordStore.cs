// Stand-in for the warehouse server's database: records kept in memory as JSON, grouped by entity
// name, seeded from seed.json; plus the generic field matching that filters and look-ups use.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ApiHubServer;

internal sealed class RecordStore
{
    readonly Dictionary<string, List<JsonObject>> _groups = new(StringComparer.OrdinalIgnoreCase);
    readonly Lock _gate = new();

    /// <summary>
    /// Reads the seed: an object whose keys are entity names (keys starting with "$" are notes) and
    /// whose values are the records. A string "$today", "$today+N" or "$today-N" becomes that date;
    /// an object {"$ref": "Entity/id"} becomes a copy of that seeded record (embedded as an include).
    /// </summary>
    public static RecordStore Load(string path)
    {
        var text = Regex.Replace(File.ReadAllText(path), @"""\$today([+-]\d+)?""", m =>
            $"\"{DateTime.Today.AddDays(m.Groups[1].Success ? int.Parse(m.Groups[1].Value) : 0):yyyy-MM-ddTHH:mm:ss}\"");
        var seed = JsonNode.Parse(text)!.AsObject().Where(p => !p.Key.StartsWith('$')).ToDictionary(p => p.Key, p => p.Value!.AsArray());
        JsonNode? Expand(JsonNode? node) => node switch
        {
            JsonObject o when Text(Get(o, "$ref"))?.Split('/', 2) is [var entity, var id] =>
                Expand(seed[entity].First(r => Same(Get(r!.AsObject(), "id"), id))),
            JsonObject o => new JsonObject(o.Select(p => KeyValuePair.Create(p.Key, Expand(p.Value)))),
            JsonArray a => new JsonArray([.. a.Select(Expand)]),
            _ => node?.DeepClone(),
        };
        var store = new RecordStore();
        var now = Now();
        foreach (var (entity, records) in seed)
            store._groups[entity] = [.. records.Select(r =>
            {
                var record = Expand(r)!.AsObject();
                if (Get(record, "createdAt") is null) Set(record, "createdAt", now);
                if (Get(record, "updatedAt") is null) Set(record, "updatedAt", now);
                return record;
            })];
        return store;
    }

    /// <summary>Copies of the records of an entity, in stored order; deleted ones only when asked.</summary>
    public List<JsonObject> Records(string entity, bool includeDeleted = false)
    {
        lock (_gate)
            return [.. Group(entity).Where(r => includeDeleted || Text(Get(r, "isDeleted")) != "true").Select(r => r.DeepClone().AsObject())];
    }

    public JsonObject? Find(string entity, string? id) => Records(entity).FirstOrDefault(r => Same(Get(r, "id"), id));

    /// <summary>
    /// Stores a copy of <paramref name="input"/>: a record of the same id is replaced ("Updated"), else
    /// it is added ("Created", an id assigned when null or empty); with <paramref name="delete"/> the stored
    /// record is marked deleted ("Deleted", null when there is none). Times are set on the way.
    /// </summary>
    public (JsonObject Record, string Change)? Write(string entity, JsonObject input, bool delete = false)
    {
        var now = Now();
        lock (_gate)
        {
            var list = Group(entity);
            var record = input.DeepClone().AsObject();
            var index = Get(record, "id") is { } id ? list.FindIndex(r => Same(Get(r, "id"), id)) : -1;
            string change;
            if (delete)
            {
                if (index < 0)
                    return null;
                record = list[index];
                Set(record, "isDeleted", true);
                change = "Deleted";
            }
            else if (index >= 0)
            {
                Set(record, "createdAt", Get(list[index], "createdAt")?.DeepClone());
                list[index] = record;
                change = "Updated";
            }
            else
            {
                if (Text(Get(record, "id")) is null or "")
                    Set(record, "id", entity == "ReportFile" ? $"{Text(Get(record, "reportTypeId"))}/{Text(Get(record, "name"))}.frx" : Guid.NewGuid().ToString());
                Set(record, "createdAt", now);
                list.Add(record);
                change = "Created";
            }
            AssignNestedIds(record);
            Set(record, "updatedAt", now);
            if (Get(record, "lastModified") is not null)
                Set(record, "lastModified", now);
            return (record.DeepClone().AsObject(), change);
        }
    }

    /// <summary>
    /// Gives the embedded records of a written record that carry a null id an id of their own, and, as
    /// the server's database does, sets a reference's id from its embedded record where the id is
    /// missing ("documentType" sets "documentTypeId").
    /// </summary>
    static void AssignNestedIds(JsonObject record)
    {
        foreach (var (key, value) in record.ToList())
            foreach (var child in Children(value))
            {
                if (child.Any(p => p.Key.Equals("id", StringComparison.OrdinalIgnoreCase) && p.Value is null))
                    Set(child, "id", Guid.NewGuid().ToString());
                if (value is JsonObject && Get(record, key + "Id") is null && Get(child, "id") is { } id)
                    Set(record, key + "Id", id.DeepClone());
                AssignNestedIds(child);
            }
    }

    List<JsonObject> Group(string entity) =>
        _groups.TryGetValue(entity, out var list) ? list : _groups[entity] = [];

    public static string Now() => DateTime.UtcNow.ToString("o");

    #region Field matching

    public static JsonNode? Get(JsonObject o, string name) =>
        o.FirstOrDefault(p => p.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value;

    public static void Set(JsonObject o, string name, JsonNode? value) =>
        o[o.Select(p => p.Key).FirstOrDefault(k => k.Equals(name, StringComparison.OrdinalIgnoreCase)) ?? name] = value;

    static IEnumerable<JsonObject> Children(JsonNode? node) =>
        node is JsonArray array ? array.OfType<JsonObject>() : node is JsonObject o ? [o] : [];

    public static string? Text(JsonNode? node) =>
        node is JsonValue v && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : node?.ToJsonString();

    static bool IsDate(string? s, out DateTime date)
    {
        date = default;
        if (s is null || !Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d") || !DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, out var value))
            return false;
        date = value.DateTime;
        return true;
    }

    /// <summary>Equal as text ignoring case; two date-times are equal on the same day.</summary>
    public static bool Same(JsonNode? a, JsonNode? b) => Same(a, Text(b));

    public static bool Same(JsonNode? a, string? y)
    {
        var x = Text(a);
        if (x is null || y is null)
            return x is null && y is null;
        return IsDate(x, out var dx) && IsDate(y, out var dy) ? dx.Date == dy.Date : x.Equals(y, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>When the record last changed, in UTC.</summary>
    public static DateTime? Time(JsonObject record) =>
        new[] { "updatedAt", "lastModified", "createdAt" }
            .Select(n => DateTimeOffset.TryParse(Text(Get(record, n)), CultureInfo.InvariantCulture, out var t) ? t.UtcDateTime : (DateTime?)null)
            .FirstOrDefault(t => t is not null);

    /// <summary>
    /// The values a field name reaches in a record: its own field of that name; else the same-named
    /// field of a record embedded one level down (a Location's type.producesEggs), or a path whose
    /// names end the field name: "TerminalTypeCode" reaches terminalType.code, "SupplierGTIN" the gtin
    /// of each entry of productSuppliers; else its own fields whose names end with it ("TypeId" reaches
    /// reportTypeId). Each value comes with the object that holds it.
    /// </summary>
    public static List<(JsonObject Holder, JsonNode? Value)> Resolve(JsonObject record, string name, bool bare = true)
    {
        if (record.FirstOrDefault(p => p.Key.Equals(name, StringComparison.OrdinalIgnoreCase)) is { Key: not null } own)
            return [(record, own.Value)];
        var found = new List<(JsonObject, JsonNode?)>();
        foreach (var (key, value) in record)
            foreach (var child in Children(value))
            {
                if (bare && child.FirstOrDefault(p => p.Key.Equals(name, StringComparison.OrdinalIgnoreCase)) is { Key: not null } field)
                    found.Add((child, field.Value));
                foreach (var stem in new[] { key, key.EndsWith('s') ? key[..^1] : key }.Distinct())
                    for (var i = 1; i < name.Length; i++)
                        if (stem.EndsWith(name[..i], StringComparison.OrdinalIgnoreCase))
                            found.AddRange(Resolve(child, name[i..], false));
            }
        if (found.Count == 0 && bare)
            found.AddRange(record.Where(p => p.Key.EndsWith(name, StringComparison.OrdinalIgnoreCase)).Select(p => (record, p.Value)));
        return found;
    }

    /// <summary>
    /// Whether a record passes one filter field, null when the record has no such field. Beside plain
    /// equality: a list against the singular field ("Ids" against id, "DocumentStatusIds" against
    /// documentStatusId).
    /// </summary>
    public static bool? Test(JsonObject record, string name, JsonNode value)
    {
        bool? Any(string field, Func<JsonNode?, bool> test) =>
            Resolve(record, field) is { Count: > 0 } found ? found.Any(f => test(f.Value)) : null;

        if (Any(name, v => Same(v, value)) is { } plain)
            return plain;
        if (value is JsonArray list && name.EndsWith('s'))
            return Any(name[..^1], v => list.Any(x => Same(v, x)));
        return null;
    }

    /// <summary>Each non-null field of the filter that the record has must match it.</summary>
    public static bool Matches(JsonObject record, JsonObject? filter) =>
        filter is null || filter.All(p => p.Value is null || Test(record, p.Key, p.Value) != false);

    /// <summary>Whether any string field of the record contains the text.</summary>
    public static bool Contains(JsonObject record, string? search) =>
        string.IsNullOrWhiteSpace(search) || record.Any(p =>
            p.Value is JsonValue v && v.GetValueKind() == JsonValueKind.String && v.GetValue<string>().Contains(search, StringComparison.OrdinalIgnoreCase));

    #endregion
}
