// Stands in for the product's server: data import (the Import screen). The areas a file can be imported
// into with their fields (seed key import.targets; the source and company choices the tenant's own), each area's saved definitions (import.profiles, by
// targetKey) and its past imports (import.batches, newest first), a batch read back with its rows, and the
// AI mapping status (not available here). A staged file (delimited text: comma, tab or semicolon, the first
// line its header) becomes a Parsed batch with its rows; the mapping is suggested by matching column names to
// the area's field labels or keys, and the settings are kept on the batch. A preview plans Create for each
// row and reports the required fields left with no column or fixed value (a clean one leaves the batch Ready; one already run stays Completed, so it is not run twice). The run marks the
// batch Completed, each row's outcome its decided or planned action; a field takes its column's value, its
// fixed value, or the column's else the fixed one, as its mapping's source says, then its mapping's cleanups; into customers, each
// created row becomes a customer named from its mapped name (with its customer card), its mobile and email as contacts, its
// street, city and zip as its address, its source (a column's value by the value table or option name, else
// the fixed pick) as a promotion and the company chosen in the options; into products, each created row becomes a
// catalog product with its SKU, name and price in the company chosen in the options. Cancel marks the batch
// Cancelled.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Import
{
    const string Profiles = "import:profiles", Batches = "import:batches";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET import/targets"] = c => Reply.Ok(J.Arr(c.S.Seed.O("import").A("targets").Objs().Select(t => (JsonNode?)Live(c, t))));
        h["GET import/{targetKey}/profiles"] = c => Reply.Ok(J.Arr(c.Store.Coll(Profiles).Items
            .Where(p => p.S("targetKey") == c.Arg("targetKey")).OrderBy(p => p.S("name")).Select(p => (JsonNode?)p.DeepClone())));
        h["DELETE import/profiles/{profileId}"] = c => c.Store.Remove(Profiles, c.Arg("profileId")) is null
            ? Reply.Error(404, $"No import definition {c.Arg("profileId")}.") : Reply.NoContent;
        h["GET import/{targetKey}/batches"] = c => Reply.Ok(J.Arr(c.Store.Coll(Batches).Items
            .Where(b => b.S("targetKey") == c.Arg("targetKey")).OrderByDescending(b => b.S("createTime"))
            .Take(c.QI("take") is int take and > 0 ? take : 50).Select(b => (JsonNode?)b.DeepClone())));
        h["GET import/batches/{batchId}"] = c => c.Store.Coll(Batches).Get(c.ArgI("batchId")) is { } b
            ? Reply.Ok(b.DeepClone()) : Reply.Error(404, $"No import {c.ArgI("batchId")}.");
        h["GET import/batches/{batchId}/rows"] = c =>
        {
            if (c.Store.Coll(Batches).Get(c.ArgI("batchId")) is not { } b) return Reply.Error(404, $"No import {c.ArgI("batchId")}.");
            var rows = b.A("rows").Objs().ToList();
            return Reply.Ok(new JsonObject
            {
                ["rows"] = J.Arr(rows.Skip(c.QI("skip") ?? 0).Take(c.QI("take") is int take and > 0 ? take : 50).Select(r => (JsonNode?)r.DeepClone())),
                ["totalCount"] = rows.Count, ["plannedCounts"] = new JsonObject(),
            });
        };
        h["POST import/{targetKey}/batches"] = c =>
        {
            var target = Target(c, c.Arg("targetKey"));
            if (target is null) return Reply.Error(404, $"No import area {c.Arg("targetKey")}.");
            if (c.Http.Request.HasFormContentType && c.Http.Request.Form.Files.FirstOrDefault() is { } file)
            {
                using var reader = new StreamReader(file.OpenReadStream());
                var lines = reader.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).ToList();
                if (lines.Count == 0) return Reply.Error(400, "The file is empty.");
                var delimiter = new[] { "\t", ";", "," }.FirstOrDefault(d => lines[0].Contains(d)) ?? ",";
                var batch = new JsonObject
                {
                    ["targetKey"] = target.S("key"), ["status"] = 0, ["fileName"] = file.FileName, ["fileFormat"] = "csv",
                    ["totalRows"] = lines.Count - 1, ["columns"] = J.Arr(lines[0].Split(delimiter).Select(x => (JsonNode?)x.Trim())), ["sheets"] = new JsonArray(),
                    ["importProfileId"] = int.TryParse(c.BodyObj.S("profileId"), out var profileId) ? profileId : null,
                    ["createTime"] = J.Iso(DateTime.Now), ["createUserName"] = c.User?.Email,
                    ["settings"] = new JsonObject
                    {
                        ["file"] = new JsonObject { ["delimiter"] = delimiter, ["hasHeaderRow"] = true }, ["mappings"] = new JsonArray(),
                        ["duplicates"] = new JsonObject { ["matchOn"] = new JsonArray(), ["onDuplicate"] = 0 }, ["targetOptions"] = new JsonObject(),
                    },
                    ["rows"] = J.Arr(lines.Skip(1).Select((l, i) => (JsonNode?)new JsonObject
                    {
                        ["rowNumber"] = i + 1, ["values"] = J.Arr(l.Split(delimiter).Select(x => (JsonNode?)x.Trim())),
                    })),
                };
                c.Store.Upsert(Batches, batch);
                return Reply.Ok(batch.DeepClone());
            }
            return Reply.Error(400, "No file was sent.");
        };
        h["POST import/batches/{batchId}/suggest-mapping"] = c => WithBatch(c, b =>
        {
            var settings = b.O("settings").Clone()!;
            var fields = Target(c, b.S("targetKey")).A("fields").Objs().ToList();
            var columns = b.A("columns").Select(J.Str).ToList();
            settings["mappings"] = J.Arr(columns.Select((name, index) => (name, index))
                .Select(col => (col, field: fields.FirstOrDefault(f => string.Equals(f.S("label"), col.name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(f.S("key"), col.name, StringComparison.OrdinalIgnoreCase))))
                .Where(m => m.field is not null)
                .Select(m => (JsonNode?)new JsonObject
                {
                    ["fieldKey"] = m.field!.S("key"), ["source"] = 1,
                    ["columnNames"] = new JsonArray(m.col.name), ["columnIndexes"] = new JsonArray(m.col.index),
                }));
            return Reply.Ok(settings);
        });
        h["PUT import/batches/{batchId}/settings"] = c => WithBatch(c, b =>
        {
            b["settings"] = c.BodyObj.Clone();
            return Reply.Ok(b.DeepClone());
        });
        h["POST import/batches/{batchId}/preview"] = c => WithBatch(c, b =>
        {
            // A field is mapped when its mapping has a column or a fixed value to give, as the run takes them.
            var mapped = b.O("settings").A("mappings").Objs().Where(m => m.I("source") is 1 or 3 && m.A("columnIndexes").Count > 0
                    || m.I("source") is 2 or 3 && (!string.IsNullOrWhiteSpace(m.S("fixedValue")) || m.A("fixedLookupIds").Count > 0))
                .Select(m => m.S("fieldKey")).ToHashSet(StringComparer.OrdinalIgnoreCase);
            var missing = Target(c, b.S("targetKey")).A("fields").Objs().Where(f => f.B("isRequired") && !mapped.Contains(f.S("key") ?? ""))
                .Select(f => (JsonNode?)$"{f.S("label")} is required but no column is mapped to it.").ToList();
            foreach (var row in b.A("rows").Objs()) row["plannedAction"] = 0;
            b["status"] = b.I("status") == 3 ? 3 : missing.Count == 0 ? 6 : 1;
            return Reply.Ok(new JsonObject
            {
                ["batch"] = b.DeepClone(), ["counts"] = new JsonObject { ["Create"] = b.A("rows").Count },
                ["problems"] = J.Arr(missing), ["warnings"] = new JsonArray(), ["willCreate"] = new JsonArray(),
                ["unmatched"] = new JsonArray(), ["canRun"] = missing.Count == 0,
            });
        });
        h["POST import/batches/{batchId}/run"] = c => WithBatch(c, b =>
        {
            var columns = b.O("settings").A("mappings").Objs().Where(m => m.I("source") is 1 or 3 && m.A("columnIndexes").Count > 0)
                .ToDictionary(m => m.S("fieldKey") ?? "", m => J.Int(m.A("columnIndexes")[0]) ?? -1);
            var mappings = b.O("settings").A("mappings").Objs().ToDictionary(m => m.S("fieldKey") ?? "", m => m);
            var fields = Target(c, b.S("targetKey")).A("fields").Objs().ToList();
            foreach (var row in b.A("rows").Objs())
            {
                row["outcome"] = row.P("decidedAction")?.DeepClone() ?? row.P("plannedAction")?.DeepClone();
                if (row.I("outcome") != 0) continue;
                var values = row.A("values").Select(J.Str).ToList();
                // A field's value: its column's (From column), its fixed value (Fixed value), or the column's, else the fixed one (Column, else fixed),
                // then its mapping's cleanups in order.
                string? Value(string key) => Clean(mappings.GetValueOrDefault(key), columns.TryGetValue(key, out var i) && i >= 0 && i < values.Count && !string.IsNullOrWhiteSpace(values[i]) ? values[i]
                    : mappings.TryGetValue(key, out var m) && m.I("source") is 2 or 3 ? m.S("fixedValue") : null);
                // A lookup field: the column's value through the value table or by an option's name, else the fixed pick.
                int? Lookup(string key) => !mappings.TryGetValue(key, out var m) ? null
                    : Value(key) is { } v ? m.A("valueMap").Objs().FirstOrDefault(x => string.Equals(x.S("from"), v, StringComparison.OrdinalIgnoreCase))?.I("toId")
                        ?? fields.FirstOrDefault(f => f.S("key") == key).A("lookupOptions").Objs().FirstOrDefault(o => string.Equals(o.S("name"), v, StringComparison.OrdinalIgnoreCase))?.I("id")
                    : J.Ints(m.P("fixedLookupIds")).Cast<int?>().FirstOrDefault();
                if (b.S("targetKey") == "products")
                {
                    // As the product's own route (product/maintenance) stores it, into the catalog the product picker searches,
                    // with the first type, category and status as a new product in Maintenance > Products takes them.
                    int First(string lookup) => c.Store.Coll(Meta.Coll(lookup)).Items.FirstOrDefault()?.I("id") ?? 0;
                    var product = new JsonObject
                    {
                        ["sku"] = Value("sku"), ["name"] = Value("name") ?? "",
                        ["productTypeId"] = First("product-types"), ["productCategoryId"] = First("product-categories"), ["productStatusId"] = First("product-statuses"),
                        ["suggestedRetailPrice"] = decimal.TryParse(Value("price"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var price) ? price : 0m,
                        ["tagIds"] = new JsonArray(), ["vendorIds"] = new JsonArray(),
                        ["companies"] = J.Int(b.O("settings").O("targetOptions").P("companyId")) is int co ? new JsonArray(new JsonObject { ["companyId"] = co, ["companyName"] = c.Store.Coll(Meta.Coll("companies")).Get(co)?.S("name"), ["cost"] = 0 }) : new JsonArray(),
                    };
                    row["targetRecordId"] = int.Parse(c.Store.Upsert(Meta.Coll("product-catalog"), product));
                    continue;
                }
                if (b.S("targetKey") != "customers") continue;
                int id = c.Store.NewId();
                var doc = new JsonObject
                {
                    ["entityDto"] = new JsonObject { ["id"] = id, ["entityTypeId"] = 1, ["name"] = Value("name") ?? "", ["fileAs"] = Value("name") ?? "", ["isActive"] = true },
                    ["contactDtos"] = J.Arr(new[] { (Value("mobile"), 1, 2), (Value("email"), 2, 3) }.Where(x => x.Item1 is not null)
                        .Select(x => (JsonNode?)new JsonObject { ["id"] = c.Store.NewId(), ["entityId"] = id, ["contactTypeId"] = x.Item2, ["contactMediumId"] = x.Item3, ["contact"] = x.Item1 })),
                    ["customerCardDto"] = Entities.CustomerCard(c, id, Value("name")),
                };
                if (new[] { "street", "city", "postalCode" }.Any(k => Value(k) is not null))
                    doc["addressDtos"] = new JsonArray(new JsonObject
                    {
                        ["id"] = c.Store.NewId(), ["entityId"] = id, ["addressTypeId"] = c.Store.Coll(Meta.Coll("address-types")).Items.FirstOrDefault()?.I("id") ?? 0,
                        ["street"] = Value("street") ?? "", ["city"] = Value("city") ?? "", ["state"] = "", ["postalCode"] = Value("postalCode") ?? "",
                    });
                if (Lookup("promotionId") is int promotion)
                    doc["promotionDtos"] = new JsonArray(new JsonObject
                    {
                        ["id"] = c.Store.NewId(), ["entityId"] = id, ["promotionId"] = promotion, ["promotionCode"] = "", ["promotionDate"] = J.Iso(DateTime.Today),
                    });
                if (J.Int(b.O("settings").O("targetOptions").P("companyId")) is int company)
                    doc["companyDtos"] = Entities.CompanyList(c, [company]);
                Entities.Normalize(doc);
                c.Store.Coll(Entities.Coll).Put(id.ToString(), doc);
                row["targetRecordId"] = id;
            }
            b["status"] = 3;
            b["createdCount"] = b.A("rows").Objs().Count(r => r.I("outcome") == 0);
            return Reply.Ok(b.DeepClone());
        });
        h["GET import/batches/{batchId}/progress"] = c => WithBatch(c, b => Reply.Ok(new JsonObject
        {
            ["batchId"] = b.I("id"), ["status"] = b.I("status"), ["total"] = b.I("totalRows"), ["processed"] = b.I("status") == 3 ? b.I("totalRows") : 0,
            ["created"] = b.I("createdCount"), ["updated"] = b.I("updatedCount"), ["skipped"] = b.I("skippedCount"), ["failed"] = b.I("failedCount"),
        }));
        h["POST import/batches/{batchId}/cancel"] = c => WithBatch(c, b =>
        {
            b["status"] = 9;
            return Reply.NoContent;
        });
        h["GET import/ai-status"] = _ => Reply.Ok(new JsonObject
        {
            ["isAvailable"] = false, ["hide"] = false, ["message"] = "AI mapping is not available on this server.",
        });
    }

    // A mapping's cleanups (ImportTransformEnum: Trim, Upper, Lower, TitleCase, PhoneDigits, Round2), by number or name, applied in order.
    static string? Clean(JsonObject? mapping, string? value) => value is null || mapping is null ? value
        : mapping.A("transforms").Select(J.Str).Aggregate(value, (v, t) => (int.TryParse(t, out var n) ? n : Array.IndexOf(Cleanups, t)) switch
        {
            0 => v.Trim(),
            1 => v.ToUpperInvariant(),
            2 => v.ToLowerInvariant(),
            3 => System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(v.ToLowerInvariant()),
            4 => new string(v.Where(char.IsDigit).ToArray()),
            5 => decimal.TryParse(v, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var d)
                ? Math.Round(d, 2).ToString(System.Globalization.CultureInfo.InvariantCulture) : v,
            _ => v,
        });

    static readonly string[] Cleanups = ["Trim", "Upper", "Lower", "TitleCase", "PhoneDigits", "Round2"];

    static JsonObject? Target(Call c, string? key) => c.S.Seed.O("import").A("targets").Objs().FirstOrDefault(t => t.S("key") == key) is { } t ? Live(c, t) : null;

    // A target as the seed has it, its source and company lookups the tenant's own sources and companies (as Maintenance keeps them).
    static JsonObject Live(Call c, JsonObject target)
    {
        var live = target.Clone()!;
        foreach (var f in live.A("fields").Objs().Concat(live.A("options").Objs()))
            if (f.S("key") is "promotionId" or "companyId")
                f["lookupOptions"] = Meta.Options(c, f.S("key") == "promotionId" ? "promotions" : "companies");
        return live;
    }

    static Reply WithBatch(Call c, Func<JsonObject, Reply> then) =>
        c.Store.Coll(Batches).Get(c.ArgI("batchId")) is { } b ? then(b) : Reply.Error(404, $"No import {c.ArgI("batchId")}.");

    public static void Seed(Server s)
    {
        foreach (var p in s.Seed.O("import").A("profiles").Objs()) s.Store.Upsert(Profiles, p.Clone()!);
        foreach (var b in s.Seed.O("import").A("batches").Objs()) s.Store.Upsert(Batches, b.Clone()!);
    }
}
