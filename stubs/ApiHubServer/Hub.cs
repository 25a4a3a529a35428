// Stand-in for the warehouse server's hub: runs each connection (handshake, invocations answered by
// completions, keep-alive pings, close) and answers calls by their name "Entity_Operation[Async]"
// with generic rules over the records, plus the few calls the client jobs need beyond them.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using static ApiHubServer.RecordStore;

namespace ApiHubServer;

internal sealed class Hub(RecordStore store)
{
    /// <summary>The change notices the client has a handler for; any other change goes out as GenericEntityUpdated.</summary>
    static readonly HashSet<string> ClientHandlers = [.. """
        CarrierCreated CarrierDeleted CarrierUpdated CarrierBulkChanged CompanyUpdated CustomerCreated CustomerDeleted
        CustomerUpdated CustomerBulkChanged DocumentLeaseCreated DocumentLeaseDeleted DocumentLeaseUpdated DocumentCreated
        DocumentUpdated DriverCreated DriverDeleted DriverUpdated DriverBulkChanged EggGraderProductCreated
        EggGraderProductDeleted EggGraderProductUpdated EggGraderCreated EggGraderDeleted EggGraderUpdated EggSizeCreated
        EggSizeDeleted EggSizeUpdated EmployeeCreated EmployeeDeleted EmployeeUpdated EmployeeBulkChanged
        HandlingUnitTypeCreated HandlingUnitTypeDeleted HandlingUnitTypeUpdated HandlingUnitCreated HandlingUnitUpdated
        LocationTypeCreated LocationTypeDeleted LocationTypeUpdated LocationCreated LocationDeleted LocationUpdated LotCreated
        LotDeleted LotUpdated PackSpecCreated PackSpecDeleted PackSpecUpdated ProductHandlingUnitTypeMappingCreated
        ProductHandlingUnitTypeMappingDeleted ProductHandlingUnitTypeMappingUpdated ProductPackagingTypeCreated
        ProductPackagingTypeDeleted ProductPackagingTypeUpdated ProductCreated ProductDeleted ProductUpdated
        ProductBulkChanged ProductionRunCreated ProductionRunDeleted ProductionRunUpdated ProductionRunBulkChanged
        ReportFileCreated ReportFileDeleted ReportFileUpdated SeriesCreated SeriesDeleted SeriesUpdated SupplierCreated
        SupplierDeleted SupplierUpdated SupplierBulkChanged TerminalTemplateCreated TerminalTemplateDeleted
        TerminalTemplateUpdated TerminalCreated TerminalDeleted TerminalUpdated TradeLotCreated TradeLotDeleted
        TradeLotUpdated UOMCreated UOMDeleted UOMUpdated UserCreated UserDeleted UserUpdated VehicleCreated VehicleDeleted
        VehicleUpdated VehicleBulkChanged
        """.Split((char[])[' ', '\r', '\n'], StringSplitOptions.RemoveEmptyEntries)];

    /// <summary>
    /// Pings go out every 5 seconds, a third of the 15-second default keep-alive interval of
    /// ASP.NET Core SignalR.
    /// </summary>
    static readonly TimeSpan PingInterval = TimeSpan.FromSeconds(5);

    readonly ConcurrentDictionary<HubConnection, byte> _connections = new();

    #region Connections

    public async Task RunAsync(HubConnection connection, CancellationToken stopping)
    {
        using var pings = new CancellationTokenSource();
        using var stop = stopping.Register(() => _ = connection.CloseAsync());
        var handshaken = false;
        try
        {
            while (await connection.ReceiveAsync() is { } messages)
                foreach (var message in messages)
                {
                    if (!handshaken)
                    {
                        if (Text(message["protocol"]) != "json")
                        {
                            await connection.SendAsync(new JsonObject { ["error"] = "The stand-in speaks only the json protocol." });
                            return;
                        }
                        await connection.SendAsync(new JsonObject());
                        handshaken = true;
                        _connections[connection] = 0;
                        _ = PingAsync(connection, pings.Token);
                        await AnnounceTerminalAsync(connection, "TerminalConnected");
                    }
                    else if ((int?)message["type"] == 7)
                        return;
                    else if ((int?)message["type"] is 1 or 4)
                        await InvokeAsync(connection, message);
                }
        }
        catch (Exception) { } // a dropped socket ends the connection as a close does
        finally
        {
            pings.Cancel();
            await connection.CloseAsync();
            if (_connections.TryRemove(connection, out _))
                await AnnounceTerminalAsync(connection, "TerminalDisconnected");
        }
    }

    static async Task PingAsync(HubConnection connection, CancellationToken cancellation)
    {
        try
        {
            while (true)
            {
                await Task.Delay(PingInterval, cancellation);
                await connection.SendAsync(new JsonObject { ["type"] = 6 });
            }
        }
        catch (OperationCanceledException) { }
    }

    async Task InvokeAsync(HubConnection caller, JsonObject message)
    {
        var id = Text(message["invocationId"]);
        var target = Text(message["target"]) ?? "";
        var completion = new JsonObject { ["type"] = 3, ["invocationId"] = id };
        try
        {
            // Every stream invocation is refused here with an error completion, whereas SignalR
            // streams items from a hub method that returns a stream and refuses only non-streaming
            // methods.
            if ((int?)message["type"] == 4)
                throw new InvalidOperationException($"The stand-in streams nothing ({target}).");
            completion["result"] = await CallAsync(caller, target, message["arguments"] as JsonArray ?? []);
        }
        catch (Exception e)
        {
            // The message of any exception goes back in the completion error; by default ASP.NET
            // Core SignalR sends the message only for a HubException and a generic error
            // otherwise, unless detailed errors are enabled.
            completion["error"] = e.Message;
        }
        if (id is not null)
            await caller.SendAsync(completion);
    }

    Task BroadcastAsync(HubConnection? except, string target, params JsonNode?[] arguments)
    {
        var message = HubConnection.Invocation(target, arguments);
        return Task.WhenAll(_connections.Keys.Where(c => c != except).Select(c => c.SendAsync(message)));
    }

    /// <summary>Sends a call to the connections of a terminal; gives how many there were.</summary>
    public async Task<int> SendToTerminalAsync(string terminalId, string target, JsonNode?[] arguments)
    {
        var connections = _connections.Keys.Where(c => Same(c.TerminalId, terminalId)).ToList();
        var message = HubConnection.Invocation(target, arguments);
        await Task.WhenAll(connections.Select(c => c.SendAsync(message)));
        return connections.Count;
    }

    Task AnnounceTerminalAsync(HubConnection connection, string target) =>
        Guid.TryParse(connection.TerminalId, out var id)
            ? BroadcastAsync(connection, target, store.Find("Terminal", id.ToString()) ?? new JsonObject { ["id"] = id.ToString() })
            : Task.CompletedTask;

    /// <summary>Tells the other connections of a change, by the client's handler for it or generically.</summary>
    Task AnnounceAsync(HubConnection caller, string entity, (JsonObject Record, string Change) write)
    {
        if (ClientHandlers.Contains(entity + write.Change))
            return BroadcastAsync(caller, entity + write.Change, write.Record);
        var typed = new JsonObject { ["$type"] = entity };
        foreach (var (key, value) in write.Record)
            typed[key] = value?.DeepClone();
        return BroadcastAsync(caller, "GenericEntityUpdated", typed);
    }

    #endregion

    /// <summary>Answers a call by its name "Entity_Operation[Async]"; a call without a rule fails naming it.</summary>
    async Task<JsonNode?> CallAsync(HubConnection caller, string target, JsonArray args)
    {
        var match = Regex.Match(target, @"^([A-Za-z]+)_([A-Za-z]+?)\d*(Async)?$");
        var (entity, operation) = (match.Groups[1].Value, match.Groups[2].Value);
        return (entity, operation) switch
        {
            ("Auth", "Login") => SignIn(u => Same(Get(u, "username"), args[0]) && Text(Get(u, "password")) == Text(args[1])),
            ("Auth", "LoginWithPinCode") => SignIn(u => Text(Get(u, "pinCode")) == Text(args[0])),
            ("Hub", "GetConnectedTerminalIds") => new JsonArray([.. _connections.Keys
                .Select(c => Guid.TryParse(c.TerminalId, out var id) ? id.ToString() : null).OfType<string>().Distinct().Select(id => (JsonNode)id)]),
            ("DocumentLease", _) => await LeaseAsync(caller, operation, args),
            ("Release", _) => Release(operation, args),
            ("ReportFile", "Duplicate" or "Rename") => await CopyReportAsync(caller, operation == "Rename", Text(args[0])!, Text(args[1])!),
            ("Document", "GetDocumentWithRelatedList") => Related(Text(args[0])),
            ("Document", "SetDocumentStatus") => await SetStatusAsync(caller, args),
            ("Inventory", _) => Inventory(operation, args),
            ("LotSequenceCounter", "GetNextSequenceNumber") => await NextAsync(caller, "LotSequenceCounter",
                new() { ["seriesId"] = args[0]?.DeepClone(), ["packingCenterLocationId"] = args[1]?.DeepClone(), ["productionDate"] = args[2]?.DeepClone() }),
            ("SequenceCounter", "GetNextLpnNumber") => await NextAsync(caller, "SequenceCounter",
                new() { ["type"] = "LPN", ["seriesId"] = Get(args[0]!.AsObject(), "id")?.DeepClone(), ["locationId"] = Get(args[1]!.AsObject(), "id")?.DeepClone(), ["date"] = args[2]?.DeepClone() }),
            ("SequenceCounter", "GetNextSsccNumber") => await SsccAsync(caller, Text(args[0])!, Text(args[1])!),
            ("PackagingMaterial", "GetPackagingMaterialStock") => PackagingMaterialStock(args),
            ("Product", "GetOfType") => Read(target, entity, "GetByProductTypeId", args),
            ("ProductionRun", "GetUnfinished" or "FindUnfinished") => Unfinished(operation == "FindUnfinished" ? Text(args[0]) : null),
            ("ProductionRun", _) when operation.EndsWith("ByEggGraderId") || operation.StartsWith("ConfirmBatch") => await ChangeRunAsync(caller, operation, args),
            ("TerminalPrinter", "SyncAll") => await SyncPrintersAsync(caller, Text(args[0]), args[1]!.AsArray()),
            _ when match.Success && (operation is "Add" or "Update" or "Delete" or "SyncMany" || operation.StartsWith("Save")) =>
                await WriteAsync(caller, entity, operation, args),
            // Report files come without their content unless a call asks for it (includeContent).
            ("ReportFile", _) when match.Success && !args.Any(a => a?.GetValueKind() == JsonValueKind.True) =>
                WithoutContent(Read(target, entity, operation, args)),
            _ when match.Success => Read(target, entity, operation, args),
            _ => throw NoRule(target),
        };
    }

    async Task<JsonNode?> WriteAsync(HubConnection caller, string entity, string operation, JsonArray args)
    {
        if (operation is "SaveMany" or "SyncMany")
        {
            var writes = args[0]!.AsArray().Select(r => store.Write(entity, r!.AsObject())!.Value).ToList();
            int created = writes.Count(w => w.Change == "Created"), updated = writes.Count - created;
            if (ClientHandlers.Contains(entity + "BulkChanged"))
                await BroadcastAsync(caller, entity + "BulkChanged", created, updated, 0);
            else
                foreach (var write in writes)
                    await AnnounceAsync(caller, entity, write);
            return operation == "SaveMany"
                ? new JsonObject { ["item1"] = created, ["item2"] = updated }
                : new JsonArray([.. writes.Select(w => (JsonNode)w.Record)]);
        }
        var written = store.Write(entity, args[0]!.AsObject(), operation == "Delete");
        if (written is { } change)
            await AnnounceAsync(caller, entity, change);
        return operation == "Delete" ? written is not null : written?.Record;
    }

    /// <summary>
    /// The generic reads. Arguments are told apart by their JSON kind: the filter is the object, the
    /// includes the string lists (records come back as the seed embeds them), includeDeleted the
    /// trailing boolean.
    /// </summary>
    JsonNode? Read(string target, string entity, string operation, JsonArray args)
    {
        var includeDeleted = entity != "ReportFile" && args.Count > 0 && args[^1]?.GetValueKind() == JsonValueKind.True;
        var filter = args.OfType<JsonObject>().FirstOrDefault();
        var records = store.Records(entity, includeDeleted).Where(r => Matches(r, filter)).ToList();
        JsonArray List(IEnumerable<JsonObject> items) => [.. items];
        int? Index(int step)
        {
            var id = args.Select(Text).LastOrDefault(a => Guid.TryParse(a, out _));
            var index = records.FindIndex(r => Same(Get(r, "id"), id));
            return index >= 0 && index + step >= 0 && index + step < records.Count ? index + step : null;
        }

        // The document reads that take (documentTypeId, seriesId, …) keep the documents of that type and series.
        if (entity == "Document" && operation is "GetFirst" or "GetLast" or "GetNext" or "GetPrevious" or "GetPaginatedOfTypeAndSeries" or "GetLastDate")
            records = [.. records.Where(r => Matches(r, new() { ["documentTypeId"] = args[0]?.DeepClone(), ["seriesId"] = args[1]?.DeepClone() }))];

        switch (operation)
        {
            case "FindById" or "GetById":
                return records.FirstOrDefault(r => Same(Get(r, "id"), args[0]));
            case "Get":
                return records.FirstOrDefault();
            case "GetAll":
                return List(records.Where(r => Contains(r, args.Count > 0 && args[0]?.GetValueKind() == JsonValueKind.String ? Text(args[0]) : null)));
            case "GetCount":
                return records.Count;
            case "GetPaginated" or "GetPaginatedOfTypeAndSeries":
                var numbers = args.Select((a, i) => (a, i)).Where(x => x.a?.GetValueKind() == JsonValueKind.Number).ToList();
                int page = numbers[0].a!.GetValue<int>(), size = numbers[1].a!.GetValue<int>();
                var search = args.Skip(numbers[1].i + 1).FirstOrDefault(a => a?.GetValueKind() == JsonValueKind.String);
                var hits = records.Where(r => Contains(r, Text(search))).ToList();
                return new JsonObject
                {
                    ["items"] = List(size > 0 ? hits.Skip((page - 1) * size).Take(size) : hits),
                    ["pageNumber"] = page,
                    ["pageSize"] = size,
                    ["totalCount"] = hits.Count,
                };
            case "GetUpdatedSince":
                var since = DateTimeOffset.Parse(Text(args[0])!, CultureInfo.InvariantCulture).UtcDateTime;
                return List(records.Where(r => Time(r) > since));
            case "GetLastUpdatedAt":
                return records.Select(Time).Max()?.ToString("o");
            case "GetLastDate":
                return records.Select(r => DateTime.TryParse(Text(Get(r, "date")), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var date) ? date : (DateTime?)null)
                    .Max()?.ToString("o");
            case "GetFirst":
                return records.FirstOrDefault();
            case "GetLast":
                return records.LastOrDefault();
            case "GetNext":
                return Index(1) is { } next ? records[next] : null;
            case "GetPrevious":
                return Index(-1) is { } previous ? records[previous] : null;
        }

        // FindBy{Field} gives the first match, GetBy{Field} all of them; the value sought is the last
        // argument before the includes, and earlier arguments must sit beside the matched field.
        if (Regex.Match(operation, "^(FindBy|GetBy)(.+)$") is { Success: true } by)
        {
            var values = args.ToList();
            while (values.Count > 1 && (values[^1] is null or JsonArray || values[^1]!.GetValueKind() is JsonValueKind.True or JsonValueKind.False))
                values.RemoveAt(values.Count - 1);
            var (field, value) = (by.Groups[2].Value, values[^1]);
            var matches = records.Where(r => value is JsonArray
                ? Test(r, field, value) == true
                : Resolve(r, field).Any(f => Same(f.Value, value) && values.SkipLast(1).All(c => f.Holder.Any(p => Same(p.Value, c)))));
            return by.Groups[1].Value == "FindBy" ? (JsonNode?)matches.FirstOrDefault() : List(matches);
        }
        // {Field}Exists: whether another record than the given id has that value.
        if (operation.EndsWith("Exists"))
            return records.Any(r => Same(Get(r, operation[..^6]), args[0]) && !Same(Get(r, "id"), args.Count > 1 ? args[1] : null));
        throw NoRule(target);
    }

    static InvalidOperationException NoRule(string target) => new($"The stand-in has no rule for {target}.");

    static JsonNode? WithoutContent(JsonNode? result)
    {
        foreach (var record in result is JsonArray list ? list.OfType<JsonObject>() : result is JsonObject o ? [o] : [])
            Set(record, "content", null);
        return result;
    }

    #region Calls beyond the generic rules

    /// <summary>The (user, lastError) tuple of the first user that fits, or null.</summary>
    JsonNode? SignIn(Func<JsonObject, bool> fits) =>
        store.Records("User").FirstOrDefault(fits) is { } user
            ? new JsonObject { ["item1"] = user, ["item2"] = "" }
            : null;

    /// <summary>The document and the documents related to it (either way).</summary>
    JsonNode Related(string? id)
    {
        var documents = store.Records("Document");
        var document = documents.FirstOrDefault(d => Same(Get(d, "id"), id));
        return new JsonArray([.. documents.Where(d => d == document || document is not null
            && (Same(Get(d, "relatedDocumentId"), id) || Same(Get(document, "relatedDocumentId"), Get(d, "id"))))]);
    }

    /// <summary>Stores a record and tells the other connections of the change.</summary>
    async Task<JsonObject> StoreAsync(HubConnection caller, string entity, JsonObject record, bool delete = false)
    {
        var written = store.Write(entity, record, delete)!.Value;
        await AnnounceAsync(caller, entity, written);
        return written.Record;
    }

    /// <summary>The document with the status of that code.</summary>
    async Task<JsonNode?> SetStatusAsync(HubConnection caller, JsonArray args)
    {
        var document = store.Find("Document", Text(args[0])) ?? throw new InvalidOperationException($"Document {Text(args[0])} was not found.");
        var status = store.Records("DocumentStatus").FirstOrDefault(s => Same(Get(s, "code"), args[1]))
            ?? throw new InvalidOperationException($"Document status {Text(args[1])} was not found.");
        Set(document, "documentStatusId", Get(status, "id")?.DeepClone());
        Set(document, "documentStatus", status);
        return await StoreAsync(caller, "Document", document);
    }

    /// <summary>
    /// Stock is read from the seeded StockLevel records (which carry what both stock level models need)
    /// and StockMovement records, filtered by the filter's fields.
    /// </summary>
    JsonNode? Inventory(string operation, JsonArray args)
    {
        var filter = args.OfType<JsonObject>().FirstOrDefault();
        var levels = store.Records("StockLevel").Where(r => Matches(r, filter)).ToList();
        var productIds = args.OfType<JsonArray>().FirstOrDefault();
        var ofProducts = levels.Where(l => productIds is null || productIds.Any(id => Same(id, RefId(l, "product")))).ToList();

        switch (operation)
        {
            case "GetStockLevels" or "GetRawStockLevels":
                return new JsonArray([.. levels]);
            case "GetStockHistory":
                return new JsonArray([.. store.Records("StockMovement").Where(r => Matches(r, filter))]);
            case "GetCurrentStockForProducts":
                return new JsonObject(ofProducts.GroupBy(l => RefId(l, "product")!).Select(g => KeyValuePair.Create(g.Key, (JsonNode?)Sum(g))));
            case "GetCurrentStockForProductsAndPackagings":
                return new JsonArray([.. ofProducts.GroupBy(l => (Product: RefId(l, "product"), Packaging: RefId(l, "productPackaging")))
                    .Select(g => new JsonObject { ["productId"] = g.Key.Product, ["productPackagingId"] = g.Key.Packaging, ["quantity"] = Sum(g) })]);
            case "GetStockBalance":
                return new JsonObject { ["onHand"] = Sum(levels.Where(l => Same(args[0], RefId(l, "product")))) };
            case "GetHandlingUnitsInLocation":
                return new JsonArray([.. levels.Where(l => Same(args[0], RefId(l, "location"))
                        && (args[1] is null || Get(l, "product") is JsonObject p && Same(Get(p, "productTypeId"), args[1])))
                    .Select(l => Get(l, "handlingUnit")).OfType<JsonObject>().DistinctBy(u => Text(Get(u, "id"))).Select(u => u.DeepClone())]);
        }
        throw NoRule($"Inventory_{operation}");
    }

    static decimal Number(JsonObject record, string field = "quantity") =>
        decimal.Parse(Text(Get(record, field)) ?? "0", CultureInfo.InvariantCulture);

    static decimal Sum(IEnumerable<JsonObject> items) => items.Sum(i => Number(i));

    /// <summary>The id of a record's embedded reference.</summary>
    static string? RefId(JsonObject record, string reference) => Get(record, reference) is JsonObject o ? Text(Get(o, "id")) : null;

    /// <summary>The next number of the counter record with these key fields (created at 1), which goes up by one.</summary>
    async Task<long> NextAsync(HubConnection caller, string entity, JsonObject key)
    {
        var counter = store.Records(entity).FirstOrDefault(c => key.All(k => Same(Get(c, k.Key), k.Value))) ?? key;
        var number = long.TryParse(Text(Get(counter, "nextNumber")), out var next) ? next : 1;
        Set(counter, "nextNumber", number + 1);
        await StoreAsync(caller, entity, counter);
        return number;
    }

    /// <summary>The next SSCC of a GS1 prefix: extension digit, prefix, serial and GS1 check digit, 18 digits.</summary>
    async Task<long> SsccAsync(HubConnection caller, string prefix, string extensionDigit)
    {
        if (!Regex.IsMatch(extensionDigit + prefix, @"^\d{2,17}$"))
            throw new InvalidOperationException($"GS1 prefix {prefix} with extension digit {extensionDigit} is not an SSCC start.");
        var serial = await NextAsync(caller, "SequenceCounter", new() { ["type"] = "SSCC", ["gs1Prefix"] = prefix, ["extensionDigit"] = extensionDigit });
        var body = extensionDigit + prefix + serial.ToString().PadLeft(16 - prefix.Length, '0');
        var check = (10 - body.Reverse().Select((c, i) => (c - '0') * (i % 2 == 0 ? 3 : 1)).Sum() % 10) % 10;
        return long.Parse(body + check);
    }

    /// <summary>
    /// Each packaging material of the pack spec product (PackSpecMaterial records: product, uom,
    /// quantity per unit) with the quantity needed for <c>quantity</c> units and the stock of it at the location.
    /// </summary>
    JsonNode PackagingMaterialStock(JsonArray args) =>
        new JsonArray([.. store.Records("PackSpecMaterial").Where(m => Same(Get(m, "packSpecProductId"), Get(args[0]!.AsObject(), "id"))).Select(m => new JsonObject
        {
            ["product"] = Get(m, "product")?.DeepClone(),
            ["uom"] = Get(m, "uom")?.DeepClone(),
            ["requiredQuantity"] = Number(m) * args[1]!.GetValue<decimal>(),
            ["availableQuantity"] = Sum(store.Records("StockLevel").Where(l => Same(Get(m, "productId"), RefId(l, "product")) && Same(args[2], RefId(l, "location")))),
        })]);

    /// <summary>The production runs with no end yet (of one egg grader: the first of them).</summary>
    JsonNode? Unfinished(string? eggGraderId)
    {
        var runs = store.Records("ProductionRun").Where(r => Text(Get(r, "endDateTime")) is not { Length: > 0 } end || end.StartsWith("0001-")).ToList();
        return eggGraderId is null ? new JsonArray([.. runs]) : runs.FirstOrDefault(r => Same(Get(r, "eggGraderId"), eggGraderId));
    }

    /// <summary>
    /// Counts one more of the run product with that GTIN on the egg grader's unfinished run
    /// (Quantity or ReportedQuantity), or confirms a batch of a run (FinishedGoodsConfirmed or
    /// ByproductsConfirmed); null when there is no such run, product or batch.
    /// </summary>
    async Task<JsonNode?> ChangeRunAsync(HubConnection caller, string operation, JsonArray args)
    {
        var run = operation.StartsWith("ConfirmBatch") ? store.Find("ProductionRun", Text(args[0])) : Unfinished(Text(args[0])) as JsonObject;
        var (list, field) = operation switch
        {
            "ConfirmBatchByproducts" => ("productionBatches", "byproductsConfirmed"),
            "ConfirmBatchFinishedProducts" => ("productionBatches", "finishedGoodsConfirmed"),
            _ when operation.Contains("Reported") => ("productionRunProducts", "reportedQuantity"),
            _ => ("productionRunProducts", "quantity"),
        };
        var item = (run is null ? null : Get(run, list) as JsonArray)?.OfType<JsonObject>().FirstOrDefault(i => list == "productionBatches"
            ? Same(Get(i, "id"), args[1])
            : Resolve(i, "gtin").Any(f => Same(f.Value, args[1])));
        if (item is null)
            return null;
        Set(item, field, field.EndsWith("Confirmed") ? (JsonNode)true : Number(item, field) + 1);
        return await StoreAsync(caller, "ProductionRun", run!);
    }

    /// <summary>The terminal's printers replaced by the given names; gives the terminal's printers.</summary>
    async Task<JsonNode> SyncPrintersAsync(HubConnection caller, string? terminalId, JsonArray names)
    {
        var printers = store.Records("TerminalPrinter").Where(p => Same(Get(p, "terminalId"), terminalId)).ToList();
        foreach (var printer in printers.Where(p => !names.Any(n => Same(Get(p, "name"), n))))
            await StoreAsync(caller, "TerminalPrinter", printer, delete: true);
        foreach (var name in names.Where(n => !printers.Any(p => Same(Get(p, "name"), n))))
            await StoreAsync(caller, "TerminalPrinter", new JsonObject { ["id"] = null, ["terminalId"] = terminalId, ["name"] = name?.DeepClone() });
        return new JsonArray([.. store.Records("TerminalPrinter").Where(p => Same(Get(p, "terminalId"), terminalId))]);
    }

    /// <summary>Duplicate or rename a report file; the new id is "typeId/name.frx".</summary>
    async Task<JsonNode?> CopyReportAsync(HubConnection caller, bool rename, string id, string name)
    {
        var report = store.Find("ReportFile", id) ?? throw new InvalidOperationException($"Report with id {id} was not found");
        var newId = $"{id.Split('/')[0]}/{name}.frx";
        if (store.Find("ReportFile", newId) is not null)
            throw new InvalidOperationException($"Report {newId} already exists");
        if (rename)
            store.Write("ReportFile", report, delete: true);
        Set(report, "id", newId);
        Set(report, "name", name);
        var written = store.Write("ReportFile", report)!.Value;
        await AnnounceAsync(caller, "ReportFile", (written.Record, rename ? "Updated" : "Created"));
        return WithoutContent(written.Record);
    }

    /// <summary>
    /// Document leases: one unexpired, unreleased lease per document; another terminal's acquire of a
    /// held document fails, a force-acquire releases the holder's lease first.
    /// </summary>
    async Task<JsonNode?> LeaseAsync(HubConnection caller, string operation, JsonArray args)
    {
        var now = DateTime.UtcNow;
        List<JsonObject> Active() => [.. store.Records("DocumentLease")
            .Where(l => DateTimeOffset.TryParse(Text(Get(l, "expiresAt")), CultureInfo.InvariantCulture, out var expiry) && expiry.UtcDateTime > now)];
        Task<JsonObject> StoreLeaseAsync(JsonObject lease, JsonNode? ttl, bool delete = false)
        {
            if (!delete)
                Set(lease, "expiresAt", (now + TimeSpan.Parse(Text(ttl)!)).ToString("o"));
            return StoreAsync(caller, "DocumentLease", lease, delete);
        }

        switch (operation)
        {
            case "GetActive":
                return new JsonArray([.. Active()]);
            case "FindByDocumentId":
                return Active().FirstOrDefault(l => Same(Get(l, "documentId"), args[0]));
            case "Acquire" or "ForceAcquire":
                var held = Active().FirstOrDefault(l => Same(Get(l, "documentId"), args[0]));
                if (held is not null && !Same(Get(held, "terminalId"), args[1]))
                {
                    if (operation == "Acquire")
                        throw new InvalidOperationException($"Document {Text(args[0])} is leased by terminal {Text(Get(held, "terminalId"))} until {Text(Get(held, "expiresAt"))}.");
                    await StoreLeaseAsync(held, null, delete: true);
                    held = null;
                }
                return await StoreLeaseAsync(held ?? new JsonObject
                {
                    ["id"] = null,
                    ["documentId"] = args[0]?.DeepClone(),
                    ["terminalId"] = args[1]?.DeepClone(),
                    ["acquiredAt"] = now.ToString("o"),
                }, args[2]);
            case "Renew":
                var lease = Active().FirstOrDefault(l => Same(Get(l, "id"), Get(args[0]!.AsObject(), "id")))
                    ?? throw new InvalidOperationException($"Lease {Text(Get(args[0]!.AsObject(), "id"))} is no longer active.");
                return await StoreLeaseAsync(lease, args[1]);
            case "Release":
                var released = Active().FirstOrDefault(l => Same(Get(l, "id"), Get(args[0]!.AsObject(), "id")));
                if (released is not null)
                    await StoreLeaseAsync(released, null, delete: true);
                return released is not null;
        }
        throw NoRule($"DocumentLease_{operation}");
    }

    /// <summary>
    /// Releases are seed records {application, version, installed}: the server's version is its
    /// installed "Server" release, the update the newest one, applying one marks it installed.
    /// </summary>
    JsonNode? Release(string operation, JsonArray args)
    {
        var server = store.Records("Release").Where(r => Same(Get(r, "application"), "Server")).OrderBy(r => Version(Text(Get(r, "version")))).ToList();
        switch (operation)
        {
            case "GetServerVersion":
                return Get(server.LastOrDefault(r => Text(Get(r, "installed")) == "true") ?? server.First(), "version")?.DeepClone();
            case "CheckForServerUpdates":
                return Get(server.Last(), "version")?.DeepClone();
            case "ApplyServerUpdate":
                if (!server.Any(r => Same(Get(r, "version"), args[0])))
                    return false;
                foreach (var release in server)
                {
                    Set(release, "installed", Same(Get(release, "version"), args[0]));
                    store.Write("Release", release);
                }
                return true;
        }
        throw NoRule($"Release_{operation}");
    }

    /// <summary>The newest release version seeded for an application, or null.</summary>
    public string? LatestRelease(string application) =>
        store.Records("Release").Where(r => Same(Get(r, "application"), application))
            .Select(r => Text(Get(r, "version"))).OrderBy(Version).LastOrDefault();

    static Version Version(string? text) =>
        System.Version.TryParse(text?.Split('-', '+')[0], out var version) ? version : new Version();

    #endregion
}
