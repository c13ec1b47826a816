// Stands in for the product's server: reporting. The catalog, metadata and parameters come from the seed's
// "reports" list (filtered by the search text); runs are counted. The web page the program's WebView2 viewer
// loads (ReportViewerHostUrl, /report-viewer) is served plainly: it takes the host's context and report
// messages and shows the report's rows, which /report-viewer/data computes from the stored entities or orders.
// Report permissions: the roles each report is granted (kept on the report; the catalog lists a report to those
// roles and to administrators), and subscribing to or leaving a report the site has (its isActive).
using System.Text;
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Reports
{
    const string Coll = "reports:catalog";
    static readonly string[] CatalogFields = ["reportCode", "name", "description", "answers", "reportKey", "group", "tags"];

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET reports/catalog"] = Catalog;
        // Report Permissions: the roles granted each report (none: everyone), and the reports the site has
        // not switched on (isActive false), which a subscription switches on and an unsubscribe off.
        h["GET reports/subscriptions/available"] = c => Reply.Ok(J.Arr(c.Store.Coll(Coll).Items.Where(r => r.Has("isActive") && !r.B("isActive"))
            .OrderBy(r => r.S("group")).ThenBy(r => r.S("name")).Select(r => (JsonNode?)CatalogItem(r))));
        h["PUT reports/subscriptions"] = c =>
        {
            foreach (var (code, on) in c.BodyObj)
                if (c.Store.Coll(Coll).Get(code) is { } r) r["isActive"] = on?.GetValue<bool>() == true;
            c.Store.Touched.Add(Coll);
            return Reply.Ok(c.BodyObj.DeepClone());
        };
        h["GET reports/roles"] = RoleMatrix;
        // The program sends only the reports whose roles changed (an empty list: everyone again).
        h["PUT reports/roles"] = c =>
        {
            foreach (var (code, roles) in c.BodyObj)
                if (c.Store.Coll(Coll).Get(code) is { } r) r["roles"] = roles?.DeepClone() ?? new JsonArray();
            c.Store.Touched.Add(Coll);
            return RoleMatrix(c);
        };
        h["GET reports/{reportCode}/metadata"] = c => Find(c) is { } r ? Reply.Ok(Metadata(r)) : NotFound(c);
        h["GET reports/resolve"] = c => c.Store.Coll(Coll).Items.FirstOrDefault(r => string.Equals(r.S("reportKey"), c.Q("key"), StringComparison.OrdinalIgnoreCase)) is { } r
            ? Reply.Ok(Metadata(r)) : Reply.Error(404, $"No report for key {c.Q("key")}.");
        h["GET reports/{reportCode}/parameters"] = c => Find(c) is { } r ? Reply.Ok(r.A("parameters").DeepClone()) : NotFound(c);
        h["POST reports/{reportCode}/runs"] = c =>
        {
            if (Find(c) is not { } r) return NotFound(c);
            r["runCount"] = r.I("runCount") + 1;
            r["lastRunUtc"] = J.IsoUtc(DateTime.UtcNow);
            return Reply.NoContent;
        };
    }

    public static void Seed(Server s)
    {
        foreach (var r in s.Seed.A("reports").Objs()) s.Store.Coll(Coll).Put(r.S("reportCode")!, r.Clone()!);
    }

    static JsonObject? Find(Call c) => c.Store.Coll(Coll).Get(c.Arg("reportCode"));

    static Reply NotFound(Call c) => Reply.Error(404, $"No report {c.Arg("reportCode")}.");

    static Reply Catalog(Call c)
    {
        var term = c.Q("search")?.Trim();
        // A report with roles ticked is listed only to those roles; an administrator (Admin, or the Administrator
        // role that Report Permissions shows ticked and locked) sees every report.
        var mine = J.Ints(c.Store.Coll("users").Get(c.User?.UserId ?? 0)?.P("roleIds")).Select(r => c.Store.Coll("roles").Get(r)?.S("name")).ToList();
        var admin = Security.IsAdmin(c);
        var rows = c.Store.Coll(Coll).Items
            .Where(r => r.B("isActive") || !r.Has("isActive"))
            .Where(r => r.A("roles").Count == 0 || admin || r.A("roles").Any(n => mine.Contains(J.Str(n))))
            .Where(r => string.IsNullOrEmpty(term) || J.ContainsText(r, term))
            .OrderBy(r => r.S("group")).ThenBy(r => r.S("name"))
            .Select(r => (JsonNode?)CatalogItem(r));
        return Reply.Ok(J.Arr(rows));
    }

    static JsonObject CatalogItem(JsonObject r)
    {
        var item = new JsonObject();
        foreach (var f in CatalogFields) item[f] = r.P(f)?.DeepClone();
        return item;
    }

    static Reply RoleMatrix(Call c)
    {
        var map = new JsonObject();
        foreach (var r in c.Store.Coll(Coll).Items.Where(r => r.A("roles").Count > 0)) map[r.S("reportCode")!] = r.A("roles").DeepClone();
        return Reply.Ok(map);
    }

    static JsonObject Metadata(JsonObject r)
    {
        var m = r.Clone()!;
        m.Remove("parameters");
        m.Remove("runCount");
        m.Remove("lastRunUtc");
        m["isActive"] = !r.Has("isActive") || r.B("isActive");
        m["version"] = Math.Max(1, r.I("version"));
        return m;
    }

    /// <summary>The rows of a report: its query ("entities" or "orders") over the stored records.</summary>
    public static JsonObject Rows(Store store, JsonObject report)
    {
        var rows = new JsonArray();
        string[] columns;
        switch (report.S("queryKey"))
        {
            case "orders":
                columns = ["Order", "Date", "Customer", "Total", "Balance"];
                foreach (var o in store.Coll(Orders.Coll).Items.OrderByDescending(o => o.S("orderDate")))
                    rows.Add(new JsonArray(o.I("id"), o.S("orderDate")?[..Math.Min(10, o.S("orderDate")!.Length)],
                        o.O("entity").S("fileAs"), o.D("total"), o.D("balance")));
                break;
            default:
                columns = ["Id", "File as", "Type", "Territory"];
                var types = store.Coll(Meta.Coll("entity-types"));
                foreach (var d in store.Coll(Entities.Coll).Items.Select(Entities.Header).OrderBy(e => e.S("fileAs")))
                    rows.Add(new JsonArray(d.I("id"), d.S("fileAs"), types.Get(d.I("entityTypeId"))?.S("name"), d.S("territory")));
                break;
        }
        return new JsonObject
        {
            ["reportCode"] = report.S("reportCode"), ["name"] = report.S("name"),
            ["columns"] = J.Arr(columns.Select(x => (JsonNode?)x)), ["rows"] = rows, ["count"] = rows.Count,
        };
    }

    /// <summary>The viewer page and its data, outside the API base (the page is what the WebView2 loads).</summary>
    public static void MapPages(WebApplication app, Server server)
    {
        app.MapGet("/report-viewer", () => Results.Content(ViewerPage, "text/html; charset=utf-8"));
        app.MapGet("/report-viewer/data", (HttpContext ctx) =>
        {
            if (server.Tokens.Validate(Server.Bearer(ctx)) is null) return Results.Unauthorized();
            lock (server.Store.Gate)
            {
                var report = server.Store.Coll(Coll).Get(ctx.Request.Query["reportCode"].FirstOrDefault());
                return report is null
                    ? Results.NotFound()
                    : Results.Content(Rows(server.Store, report).ToJsonString(), "application/json; charset=utf-8", Encoding.UTF8);
            }
        });
    }

    const string ViewerPage = """
        <!doctype html>
        <html><head><meta charset="utf-8"><title>Report viewer</title>
        <style>body{font-family:sans-serif;margin:16px}table{border-collapse:collapse}td,th{border:1px solid #ccc;padding:4px 8px;text-align:left}</style>
        </head><body><h2 id="title">Report viewer</h2><p id="status">Waiting for a report…</p><table id="grid"></table>
        <script>
        let context = null, pending = null;
        function send(name) { try { window.chrome.webview.postMessage(JSON.stringify({ type: "event", name })); } catch (e) { } }
        async function show(request) {
          if (!context) { pending = request; return; }
          send("loading");
          const r = await fetch("/report-viewer/data?reportCode=" + encodeURIComponent(request.reportCode),
                                { headers: { Authorization: "Bearer " + context.token } });
          if (!r.ok) { document.getElementById("status").textContent = "The report could not be loaded (" + r.status + ")."; send("loaded"); return; }
          const data = await r.json();
          document.getElementById("title").textContent = data.name;
          document.getElementById("status").textContent = data.count + " rows";
          const grid = document.getElementById("grid");
          grid.innerHTML = "";
          const head = grid.insertRow();
          data.columns.forEach(c => { const th = document.createElement("th"); th.textContent = c; head.appendChild(th); });
          data.rows.forEach(row => { const tr = grid.insertRow(); row.forEach(v => tr.insertCell().textContent = v ?? ""); });
          send("loaded");
        }
        window.galtaroReceiveHostMessage = function (message) {
          if (message.type === "context") { context = message.context; if (pending) { const p = pending; pending = null; show(p); } }
          else if (message.type === "report") show(message.request);
        };
        </script></body></html>
        """;
}
