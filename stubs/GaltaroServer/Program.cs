// Stands in for the product's Galtaro API server, which is not available here. It listens on loopback
// only (http://127.0.0.1:{Port}, default 5080) and answers the desktop client's REST routes under any of
// the path bases "/", "/api/", "/api/v1/", "/api/v1/t/", its SignalR hub at /xtremehub and the AI agent's
// server-sent event stream. Start: dotnet run --project stubs/GaltaroServer [-- --Port 5080 --Seed path]
using System.Text;
using System.Text.Json.Nodes;
using GaltaroServer;
using Microsoft.AspNetCore.SignalR;

var builder = WebApplication.CreateBuilder(args);
int port = builder.Configuration.GetValue("Port", 5080);
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
builder.Logging.SetMinimumLevel(LogLevel.Information);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
builder.Services.AddSignalR();
builder.Services.AddSingleton<Server>();

var app = builder.Build();
var server = app.Services.GetRequiredService<Server>();

app.UseWebSockets();
// The hub takes the bearer token from the Authorization header (desktop client) or from the
// access_token query value (browser transports).
app.Use(async (ctx, next) =>
{
    if (ctx.Request.Path.StartsWithSegments("/xtremehub"))
    {
        var token = Server.Bearer(ctx) ?? ctx.Request.Query["access_token"].FirstOrDefault();
        if (server.Tokens.Validate(token) is null)
        {
            ctx.Response.StatusCode = 401;
            return;
        }
    }
    await next();
});
app.MapHub<XtremeHub>("/xtremehub");
// A catch-all route (not MapFallback, which skips paths that look like file names, e.g. favourite keys with dots).
Reports.MapPages(app, server);
app.Map("/{**path}", server.HandleAsync);

app.Logger.LogInformation("Galtaro stand-in server on http://127.0.0.1:{Port} ({Routes} routes, seed {Seed})",
    port, server.Routes.Count, server.SeedFile);
app.Run();

namespace GaltaroServer
{
    sealed record Reply(int Status, JsonNode? Body)
    {
        public static Reply Ok(JsonNode? body) => new(200, body);
        public static readonly Reply NoContent = new(204, null);
        public static Reply Error(int status, string message) => new(status, JsonValue.Create(message));
    }

    /// <summary>One request: its route, path arguments, query, body and signed-in user.</summary>
    sealed class Call
    {
        public required Server S { get; init; }
        public required HttpContext Http { get; init; }
        public required string Method { get; init; }
        public required string[] Segs { get; init; }
        public required Route Route { get; init; }
        public required Dictionary<string, string> Args { get; init; }
        public JsonNode? Body { get; init; }
        public Session? User { get; init; }
        public readonly List<(string Method, object?[] Args)> Hub = new();
        public readonly List<Func<Task>> After = new();

        public Store Store => S.Store;
        public JsonObject BodyObj => Body as JsonObject ?? new JsonObject();
        public string Path => string.Join('/', Segs);

        public string Arg(string name) => Args.TryGetValue(name, out var v) ? v : "";
        public int ArgI(string name) => int.TryParse(Arg(name), out var i) ? i : 0;

        public string? Q(string name)
        {
            var v = Http.Request.Query[name].FirstOrDefault();
            return string.IsNullOrEmpty(v) ? null : v;
        }

        public int? QI(string name) => int.TryParse(Q(name), out var i) ? i : null;
        public bool? QB(string name) => bool.TryParse(Q(name), out var b) ? b : null;

        public void Push(string method, params object?[] args) => Hub.Add((method, args));
    }

    sealed class Server
    {
        public readonly Store Store = new();
        public readonly Routes Routes;
        public readonly Tokens Tokens;
        public readonly JsonObject Seed;
        public readonly string SeedFile;
        private readonly IHubContext<XtremeHub> _hub;
        private readonly ILogger<Server> _log;
        private readonly Dictionary<string, Func<Call, Reply>> _handlers = new(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Func<Call, Task>> _streams = new(StringComparer.OrdinalIgnoreCase);

        private static readonly string[] Bases = ["api/v1/t/", "api/v1/", "api/"];
        private static readonly HashSet<string> Anonymous = new(StringComparer.OrdinalIgnoreCase)
        {
            "POST auth/login", "POST auth/refreshtoken", "POST auth/loginconsumeraction",
            "POST account/password-reset/request", "GET health",
            "GET oauth/quickbooks/callback",
        };

        public Server(IConfiguration config, IHubContext<XtremeHub> hub, ILogger<Server> log)
        {
            _hub = hub;
            _log = log;
            SeedFile = config["Seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            Seed = J.Parse(File.ReadAllText(SeedFile)) as JsonObject
                   ?? throw new InvalidOperationException("The seed file holds no JSON object.");
            Routes = new Routes(Path.Combine(AppContext.BaseDirectory, "routes.tsv"));
            Tokens = new Tokens(config, Seed);
            SeedData.Load(this);
            Scheduling.Seed(this, DateTime.Today);
            Messaging.Seed(this, DateTime.UtcNow);
            Location.Seed(this, DateTime.UtcNow);

            Auth.Register(_handlers);
            Meta.Register(_handlers);
            Entities.Register(_handlers);
            Orders.Register(_handlers);
            Events.Register(_handlers);
            Messaging.Register(_handlers);
            EmailChannels.Register(_handlers);
            Support.Register(_handlers);
            KnowledgeBase.Register(_handlers);
            Documents.Register(_handlers);
            Search.Register(_handlers);
            PetContainment.Register(_handlers, this);
            TenantAdmin.Register(_handlers);
            Accounting.Register(_handlers);
            Accounting.Seed(this);
            Maintenance.Register(_handlers);
            MaintenanceLists.Register(_handlers);
            CalendarMaintenance.Register(_handlers);
            ESignTemplates.Register(_handlers);
            CustomFieldFilters.Register(_handlers);
            ESignTemplates.Seed(this);
            Security.Register(_handlers);
            Reports.Register(_handlers);
            Processing.Register(_handlers);
            Reports.Seed(this);
            Processing.Seed(this);
            Payments.Register(_handlers);
            MaintenanceMerge.Register(_handlers);
            MeetingScheduler.Register(_handlers);
            Geography.Register(_handlers);
            Location.Register(_handlers);
            Opportunities.Register(_handlers);
            Opportunities.Seed(this);
            Commission.Register(_handlers);
            Commission.Seed(this);
            ProspectSignup.Register(_handlers);
            ProspectSignup.Seed(this);
            Import.Register(_handlers);
            Import.Seed(this);
            Equipment.Register(_handlers);
            Equipment.Seed(this);
            Corkboard.Register(_handlers);
            Corkboard.Seed(this);
            PurchaseOrders.Register(_handlers);
            PurchaseOrders.Seed(this);
            Ai.Register(_streams);
        }

        public static string? Bearer(HttpContext ctx)
        {
            var h = ctx.Request.Headers.Authorization.FirstOrDefault();
            return h is not null && h.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? h[7..].Trim() : null;
        }

        public async Task HandleAsync(HttpContext ctx)
        {
            var rel = (ctx.Request.Path.Value ?? "").Trim('/');
            foreach (var b in Bases)
            {
                if (rel.StartsWith(b, StringComparison.OrdinalIgnoreCase)) { rel = rel[b.Length..]; break; }
            }
            var segs = rel.Split('/').Select(Uri.UnescapeDataString).ToArray();
            var method = ctx.Request.Method.ToUpperInvariant();
            var match = Routes.Match(method, segs);
            if (match is null)
            {
                _log.LogWarning("No route: {Method} /{Path}", method, rel);
                await Write(ctx, Reply.Error(404, $"The stand-in server has no route {method} {rel}."));
                return;
            }

            var (route, args) = match.Value;
            Session? user = null;
            if (!Anonymous.Contains(route.Key))
            {
                user = Tokens.Validate(Bearer(ctx));
                if (user is null)
                {
                    await Write(ctx, Reply.Error(401, "Not signed in, or the session has expired."));
                    return;
                }
            }

            var call = new Call
            {
                S = this, Http = ctx, Method = method, Segs = segs, Route = route, Args = args,
                Body = await ReadBody(ctx.Request), User = user,
            };

            if (_streams.TryGetValue(route.Key, out var stream))
            {
                await stream(call);
                return;
            }

            Reply reply;
            lock (Store.Gate)
            {
                Store.Touched.Clear();
                try
                {
                    reply = _handlers.TryGetValue(route.Key, out var h) ? h(call) : Generic.Handle(call);
                }
                catch (Exception ex)
                {
                    _log.LogError(ex, "{Method} /{Path} failed", method, rel);
                    reply = Reply.Error(500, ex.Message);
                }
                if (reply.Status < 300) Notify.Collect(call, reply);
            }

            _log.LogInformation("{Method} /{Path} -> {Status}", method, rel, reply.Status);
            await Write(ctx, reply);
            foreach (var (m, a) in call.Hub) await _hub.Clients.All.SendCoreAsync(m, a);
            foreach (var after in call.After) _ = Task.Run(after);
        }

        public Task SendHub(string method, params object?[] args) => _hub.Clients.All.SendCoreAsync(method, args);

        private static async Task Write(HttpContext ctx, Reply reply)
        {
            ctx.Response.StatusCode = reply.Status;
            if (reply.Status == 204 || reply.Status == 304) return;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(reply.Body?.ToJsonString() ?? "null", Encoding.UTF8);
        }

        private static async Task<JsonNode?> ReadBody(HttpRequest req)
        {
            if (req.HasFormContentType)
            {
                var form = await req.ReadFormAsync();
                var o = new JsonObject();
                foreach (var f in form) o[f.Key] = f.Value.ToString();
                if (form.Files.FirstOrDefault() is { } file)
                {
                    o["fileName"] = file.FileName;
                    o["contentType"] = file.ContentType;
                    o["size"] = file.Length;
                }
                return o;
            }
            using var reader = new StreamReader(req.Body, Encoding.UTF8);
            var text = await reader.ReadToEndAsync();
            try { return J.Parse(text); }
            catch (System.Text.Json.JsonException) { return JsonValue.Create(text); }
        }
    }
}
