/*
 * Exercises AppointmentStore against a loopback server that answers with JSON built by Appt. Each
 * test loads a span of days with EnsureRangeAsync and then changes the store in one of three ways:
 * handing it server answers with Upsert, moving an appointment locally with ApplyMoveLocal, or
 * pulling changes with DeltaRefreshAsync. It reads the outcome back through Find. The Scheduler
 * area returned beside the store shares its client, so area calls and store loads reach the same
 * server.
 */
using System.Collections.Concurrent;
using System.Globalization;
using Galtaro.Api.Client.Areas.Scheduler;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services.Scheduler;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Scheduler;

/// <summary>The scheduler's appointment store against a loopback server: the week it shows, creates and moves.</summary>
public class AppointmentStoreTests
{
    /// <summary>
    /// A fixed week start; every time and range below is an offset of hours or days from it.
    /// </summary>
    private static readonly DateTime Monday = new(2026, 12, 14);

    /// <summary>
    /// The $$ raw string keeps single braces as JSON and uses double braces as holes. Times use the
    /// sortable "s" format, and the subject is "A" plus the id. Lanes and adornments are passed as
    /// raw JSON arrays, defaulting to lane 1 and none.
    /// </summary>
    private static string Appt(int id, DateTime start, DateTime end, string resources = "[1]", string adornments = "[]") =>
        $$"""{"id":{{id}},"subject":"A{{id}}","startTime":"{{start:s}}","endTime":"{{end:s}}","resourceIds":{{resources}},"adornments":{{adornments}}}""";

    private static async Task<(AppointmentStore Store, SchedulerArea Area)> ConnectAsync(LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
        return (new AppointmentStore(client, null!), client.GaltaroTenant!.Scheduler);
    }

    /// <summary>
    /// Reads a query parameter back as a DateTime with the invariant culture, so ranges are
    /// compared as values, not text.
    /// </summary>
    private static DateTime Query(System.Net.HttpListenerRequest r, string name) =>
        DateTime.Parse(r.QueryString[name]!, CultureInfo.InvariantCulture);

    [Fact]
    public async Task The_week_comes_from_the_server_and_a_quick_created_appointment_joins_it()
    {
        string? createBody = null;
        using var server = new LoopbackServer((r, body) => (r.HttpMethod, r.Url!.AbsolutePath) switch
        {
            ("GET", "/scheduler/appointments") => (200, $"[{Appt(1, Monday.AddHours(9), Monday.AddHours(10))}]"),
            ("POST", "/scheduler/appointments/quick-create") => Created(body),
            _ => (404, ""),
        });
        (int, string) Created(string body)
        {
            createBody = body;
            return (200, Appt(2, Monday.AddHours(11), Monday.AddHours(12), "[2]"));
        }
        var (store, area) = await ConnectAsync(server);

        await store.EnsureRangeAsync(Monday, Monday.AddDays(7));
        var created = await area.QuickCreateAsync(new CalendarQuickCreateDto
        {
            CalendarId = 1, StartTime = Monday.AddHours(11), EndTime = Monday.AddHours(12), EventTypeId = 3, SelectedResourceEntityId = 2,
        });
        // The created appointment is handed to the store here with Upsert; Find(2) then gives it
        // with lane 2 from the server's answer.
        store.Upsert(created);

        Assert.Equal("A1", store.Find(1).Subject);
        Assert.Equal(new[] { 2 }, store.Find(2).ResourceIds);
        Assert.Contains("\"eventTypeId\":3", createBody);
        Assert.Contains("\"selectedResourceEntityId\":2", createBody);
    }

    [Fact]
    public async Task A_move_to_another_lane_shows_at_once_and_the_servers_answer_replaces_it()
    {
        string? moveBody = null;
        using var server = new LoopbackServer((r, body) => (r.HttpMethod, r.Url!.AbsolutePath) switch
        {
            ("GET", "/scheduler/appointments") => (200, $"[{Appt(5, Monday.AddHours(9), Monday.AddHours(10), "[1,3]")}]"),
            ("PUT", "/scheduler/appointments/5/move") => Moved(body),
            _ => (404, ""),
        });
        (int, string) Moved(string body)
        {
            moveBody = body;
            // The server answers lanes [3,2], in a different order from the [2,3] the local move
            // produces, so the later assert tells the two apart.
            return (200, Appt(5, Monday.AddHours(13), Monday.AddHours(14), "[3,2]"));
        }
        var (store, area) = await ConnectAsync(server);
        await store.EnsureRangeAsync(Monday, Monday.AddDays(7));

        // Moving appointment 5 from lane 1 to lane 2 shows at once: its start and lanes change
        // before the move is sent.
        store.ApplyMoveLocal(5, Monday.AddHours(13), Monday.AddHours(14), 1, 2);
        Assert.Equal(Monday.AddHours(13), store.Find(5).StartTime);
        Assert.Equal(new[] { 2, 3 }, store.Find(5).ResourceIds);

        store.Upsert(await area.MoveAppointmentResourceAsync(5, new SchedulerAppointmentMoveDto
        {
            FromResourceId = 1, ToResourceId = 2, StartTime = Monday.AddHours(13), EndTime = Monday.AddHours(14),
        }));
        // After Upsert the server's lane list stands as given, replacing the local result.
        Assert.Equal(new[] { 3, 2 }, store.Find(5).ResourceIds);
        Assert.Contains("\"toResourceId\":2", moveBody);
    }

    [Fact]
    public async Task A_local_move_changes_lanes_only_between_two_different_lanes_and_collapses_a_repeat()
    {
        using var server = new LoopbackServer((r, _) => r.Url!.AbsolutePath == "/scheduler/appointments"
            ? (200, $"[{Appt(7, Monday.AddHours(9), Monday.AddHours(10), "[1,2]")}]") : (404, ""));
        var (store, _) = await ConnectAsync(server);
        await store.EnsureRangeAsync(Monday, Monday.AddDays(7));

        // From and to are both lane 1, so the lanes stay [1,2]; a null from-lane below leaves them
        // unchanged too.
        store.ApplyMoveLocal(7, Monday.AddHours(10), Monday.AddHours(11), 1, 1);
        Assert.Equal(new[] { 1, 2 }, store.Find(7).ResourceIds);
        store.ApplyMoveLocal(7, Monday.AddHours(10), Monday.AddHours(11), null!, 3);
        Assert.Equal(new[] { 1, 2 }, store.Find(7).ResourceIds);
        // Lane 1 moves to lane 2, which the appointment already holds, so [1,2] collapses to [2]
        // rather than [2,2]; the new times are applied as well.
        store.ApplyMoveLocal(7, Monday.AddHours(10), Monday.AddHours(11), 1, 2);
        Assert.Equal(new[] { 2 }, store.Find(7).ResourceIds);
        Assert.Equal(Monday.AddHours(11), store.Find(7).EndTime);

        // An id not in the store is ignored: nothing is added and Find returns null.
        store.ApplyMoveLocal(99, Monday, Monday.AddHours(1), 1, 2);
        Assert.Null(store.Find(99));
    }

    [Fact]
    public async Task Only_the_part_of_a_range_not_yet_loaded_is_fetched()
    {
        var asked = new ConcurrentQueue<(DateTime From, DateTime To)>();
        using var server = new LoopbackServer((r, _) =>
        {
            if (r.Url!.AbsolutePath != "/scheduler/appointments") return (404, "");
            asked.Enqueue((Query(r, "from"), Query(r, "to")));
            return (200, "[]");
        });
        var (store, _) = await ConnectAsync(server);

        // The first call fetches Monday to Monday+3. The second overlaps it, so only Monday+3 to
        // Monday+5 is asked for. The third lies wholly inside what is loaded and sends nothing.
        await store.EnsureRangeAsync(Monday, Monday.AddDays(3));
        await store.EnsureRangeAsync(Monday.AddDays(1), Monday.AddDays(5));
        await store.EnsureRangeAsync(Monday, Monday.AddDays(5));

        Assert.Equal(new[] { (Monday, Monday.AddDays(3)), (Monday.AddDays(3), Monday.AddDays(5)) }, asked.ToArray());
    }

    [Fact]
    public async Task A_delta_pull_applies_changes_and_deletions_keeps_adornments_and_goes_on_from_the_server_clock()
    {
        var sinces = new ConcurrentQueue<string>();
        var serverTime = new DateTime(2026, 12, 14, 8, 0, 0);
        // Only the full load carries this adornment; the delta upsert of the same appointment
        // comes with an empty list, yet the store keeps the VIP text.
        const string adornment = """[{"eventId":1,"eventAdornmentTemplateId":4,"text":"VIP"}]""";
        using var server = new LoopbackServer((r, body) => (r.HttpMethod, r.Url!.AbsolutePath) switch
        {
            ("GET", "/scheduler/appointments") => (200,
                $"[{Appt(1, Monday.AddHours(9), Monday.AddHours(10), adornments: adornment)},{Appt(2, Monday.AddHours(11), Monday.AddHours(12))}]"),
            ("POST", "/scheduler/appointments/changes") => Changes(body),
            _ => (404, ""),
        });
        (int, string) Changes(string body)
        {
            sinces.Enqueue(body);
            // Each pull gets the same answer: appointment 1 moved to 15:00–16:00, appointment 2
            // deleted, and a server time for the next pull to send as since.
            return (200, $$"""{"serverTime":"{{serverTime:s}}","upserts":[{{Appt(1, Monday.AddHours(15), Monday.AddHours(16))}}],"deletedIds":[2]}""");
        }
        var (store, _) = await ConnectAsync(server);
        await store.EnsureRangeAsync(Monday, Monday.AddDays(7));

        // While SuspendRefresh is set, a pull sends no request, as the empty queue shows.
        store.SuspendRefresh = true;
        await store.DeltaRefreshAsync();
        Assert.Empty(sinces);

        store.SuspendRefresh = false;
        // Two pulls make two requests; the second names the first answer's serverTime as since.
        await store.DeltaRefreshAsync();
        await store.DeltaRefreshAsync();

        Assert.Equal(Monday.AddHours(15), store.Find(1).StartTime);
        Assert.Equal("VIP", Assert.Single(store.Find(1).Adornments).Text);
        Assert.Null(store.Find(2));
        Assert.Equal(2, sinces.Count);
        Assert.Contains($"\"since\":\"{serverTime:s}", sinces.Last());
    }

    [Fact]
    public async Task A_change_pull_fetches_tiles_again_for_the_visible_appointments_it_replaced()
    {
        // Each tiles request numbers its text, so "Tile 1" and "Tile 2" tell the first fetch and
        // the refetch apart.
        var tileAsks = 0;
        using var server = new LoopbackServer((r, _) => (r.HttpMethod, r.Url!.AbsolutePath) switch
        {
            ("GET", "/scheduler/calendars/0") => (200, """{"resources":[{"id":1,"name":"Lane 1"}]}"""),
            ("GET", "/scheduler/appointments") => (200, $"[{Appt(1, Monday.AddHours(9), Monday.AddHours(10))}]"),
            ("POST", "/scheduler/appointments/tiles") => (200, $$"""[{"eventId":1,"text":"Tile {{Interlocked.Increment(ref tileAsks)}}"}]"""),
            ("POST", "/scheduler/appointments/changes") => (200,
                $$"""{"serverTime":"{{Monday:s}}","upserts":[{{Appt(1, Monday.AddHours(11), Monday.AddHours(12))}}],"deletedIds":[]}"""),
            _ => (404, ""),
        });
        var (store, _) = await ConnectAsync(server);
        // The store is given its calendar, window and visible range, in that order, before a tile
        // is switched on, which makes the first tile fetch.
        await store.SetCalendarAsync(0);
        await store.SetWindowAsync(Monday, Monday.AddDays(7));
        await store.SetVisibleRangeAsync(Monday, Monday.AddDays(7));
        await store.ToggleTileAsync("name", true);
        Assert.Equal("Tile 1", Assert.Single(store.Find(1).Tiles).Text);

        await store.DeltaRefreshAsync();

        // The refetch can finish after the pull returns, so the test polls while the appointment
        // has no tiles, up to 100 times at 50 ms, about five seconds.
        for (var i = 0; i < 100 && store.Find(1).Tiles.Count == 0; i++)
            await Task.Delay(50);
        Assert.Equal(Monday.AddHours(11), store.Find(1).StartTime);
        Assert.Equal("Tile 2", Assert.Single(store.Find(1).Tiles).Text);
    }
}
