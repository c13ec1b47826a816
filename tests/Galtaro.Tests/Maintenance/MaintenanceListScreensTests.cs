/*
 * Most tests call the LookupAdmin or Reporting client APIs directly, over a Records store from
 * MaintenanceJobTests. The lookup-list tests instead build a descriptor from LookupListGroups
 * after ClientAsync has installed the client. Results are read back through the same API, since
 * Records returns whatever it was last sent. One test reaches a private static helper by
 * reflection, and the report test uses its own two-variable server.
 */
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Presentation.Maintenance.Lookups;

namespace Galtaro.Tests.Maintenance;

// The Maintenance screens joined under their gated keys, through the API client calls each screen makes
// against a loopback server that keeps what it is sent: Postal Codes (a code added, edited, a location
// added and deleted), Schedule Groups, Event Items and Event Plans (added, edited, deleted), Report
// Permissions (the role matrix and a subscription saved and read back) and the four lookup-list groups
// (one list of each, through the descriptor its tile's group builds; a source's dates kept and its end
// date cleared).
[Collection("ServiceLocator")]
public class MaintenanceListScreensTests
{
    [Fact]
    public async Task A_postal_code_is_added_edited_and_its_location_added_and_deleted()
    {
        var records = new MaintenanceJobTests.Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var api = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.LookupAdmin;

        // Records gives this first code id 101. The second upsert carries that id, so it replaces
        // the stored code instead of adding another.
        var added = await api.UpsertPostalCodeAsync(new PostalCodeAdminDto { Name = "62711", State = "IL" });
        await api.UpsertPostalCodeAsync(new PostalCodeAdminDto { Id = added.Id, Name = "62711", State = "IL", Territory = "East" });
        // Locations live in their own Records list, so deleting one leaves the postal code
        // untouched.
        var city = await api.UpsertPostalCodeLocationAsync(new PostalCodeLocationAdminDto { PostalCodeId = added.Id, City = "Springfield" });
        await api.DeletePostalCodeLocationAsync(city.Id);

        // Records ignores the query string, because only AbsolutePath is routed, so the search
        // returns the whole list. Single therefore also proves the edit did not add a second code.
        var listed = Assert.Single(await api.SearchPostalCodesAsync("62711"));
        Assert.Equal((added.Id, "East"), (listed.Id, listed.Territory));
        // A GET by id works here because the postal-code list already exists as its parent.
        Assert.Equal(added.Id, (await api.GetPostalCodeAsync(added.Id)).Id);
        Assert.Empty(records.List("lookup-admin/postal-code-locations"));
    }

    [Fact]
    public async Task A_schedule_group_is_added_renamed_and_deleted()
    {
        var records = new MaintenanceJobTests.Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var api = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.LookupAdmin;

        var group = await api.SaveScheduleGroupAsync(new ScheduleGroupAdminDto
        {
            Name = "North", PostalCodes = [new() { PostalCode = "62701", Monday = true }], Members = [new NamedLookupDto { Id = 2, Name = "Sam" }],
        });
        // The object returned by the first save already holds its assigned id, so saving it again
        // replaces the stored group.
        group.Name = "North side";
        await api.SaveScheduleGroupAsync(group);
        var read = await api.GetScheduleGroupAsync(group.Id);
        // The nested postal codes and members come back because Records stores and returns the
        // whole JSON body.
        Assert.Equal(("North side", "62701", 2), (read.Name, read.PostalCodes.Single().PostalCode, read.Members.Single().Id));

        await api.DeleteScheduleGroupAsync(group.Id);
        Assert.Empty(await api.ListScheduleGroupsAsync());
    }

    [Fact]
    public async Task An_event_item_is_added_renamed_and_deleted()
    {
        var records = new MaintenanceJobTests.Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var api = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.LookupAdmin;

        var item = await api.UpsertEventItemAsync(new EventItemAdminDto { Name = "Thank-you letter", EventItemTypeId = 3, MessageText = "Thanks" });
        item.Name = "Thank-you card";
        await api.UpsertEventItemAsync(item);
        var read = await api.GetEventItemAsync(item.Id);
        Assert.Equal(("Thank-you card", 3), (read.Name, read.EventItemTypeId));

        await api.DeleteEventItemAsync(item.Id);
        Assert.Empty(await api.ListEventItemsAsync());
    }

    [Fact]
    public void A_new_event_item_opens_on_none_when_the_pickers_did_not_load()
    {
        // Reflection reaches a private static method. If it is renamed or made non-static,
        // GetMethod returns null and the Invoke call throws.
        var pick = typeof(Galtaro.Shell.Presentation.Maintenance.EventPlans.EventItemsControl)
            .GetMethod("Pick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)!;

        // An empty choice list and id 0 stand for pickers that loaded nothing; the result must be
        // a "(none)" entry with id 0.
        var picked = (NamedLookupDto)pick.Invoke(null, [new List<NamedLookupDto>(), 0])!;

        Assert.Equal((0, "(none)"), (picked.Id, picked.Name));
    }

    [Fact]
    public async Task An_event_plan_with_a_step_is_added_edited_and_deleted()
    {
        var records = new MaintenanceJobTests.Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var api = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.LookupAdmin;

        var plan = await api.SaveEventPlanAsync(new EventPlanAdminDto { Name = "Follow-up", EntityFilterId = 2, Items = [new() { EventItemId = 1, DaysFromStart = 2 }] });
        // Only the type changes on the second save; the check below confirms the step's event item
        // and day offset survived it.
        plan.EventPlanTypeId = 1;
        await api.SaveEventPlanAsync(plan);
        var read = await api.GetEventPlanAsync(plan.Id);
        Assert.Equal((1, 1, 2), (read.EventPlanTypeId, read.Items.Single().EventItemId, read.Items.Single().DaysFromStart));

        await api.DeleteEventPlanAsync(plan.Id);
        Assert.Empty(await api.ListEventPlansAsync());
    }

    [Fact]
    public async Task Report_roles_and_a_subscription_are_saved_and_read_back()
    {
        // Starts as an empty object, so a GET before any save still parses. Subscriptions are only
        // written, never served.
        string matrix = "{}";
        string? subscriptions = null;
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
            (request.HttpMethod, request.Url!.AbsolutePath.Trim('/')) switch
            {
                ("PUT", "reports/roles") => (200, matrix = body),
                ("GET", "reports/roles") => (200, matrix),
                ("PUT", "reports/subscriptions") => (200, subscriptions = body),
                _ => (404, ""),
            });
        var reporting = (await MaintenanceJobTests.ClientAsync(server)).GaltaroTenant.Reporting;

        await reporting.SaveReportRoleMatrixAsync(new() { ["customer-list"] = ["Staff"] });
        // The saved flags are read from the echoed reply, since no GET route for subscriptions
        // exists.
        var saved = await reporting.SaveSubscriptionsAsync(new() { ["vendor-list"] = true, ["sales-summary"] = false });

        Assert.Equal(new[] { "Staff" }, (await reporting.GetReportRoleMatrixAsync())["customer-list"]);
        Assert.Equal((true, false), (saved["vendor-list"], saved["sales-summary"]));
    }

    [Theory]
    [InlineData("maintenance.contactLists", "personTypes", "person-types")]
    [InlineData("maintenance.schedulingLists", "priorities", "priorities")]
    [InlineData("maintenance.orderLists", "orderCategories", "order-categories")]
    [InlineData("maintenance.productLists", "priceLevels", "price-levels")]
    public async Task A_lookup_list_of_a_tiles_group_adds_edits_and_deletes(string tile, string listKey, string route)
    {
        var records = new MaintenanceJobTests.Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        await MaintenanceJobTests.ClientAsync(server);
        // ForTile is null-forgiven, so a tile key with no group fails here with a
        // NullReferenceException.
        var list = LookupListGroups.ForTile(tile)!.Lists.Single(l => l.Key == listKey).Create();
        var name = list.Fields.Single(f => f.Label == "Name");

        var item = list.CreateNew();
        name.SetValue(item, "Owner");
        await list.UpsertAsync(item);
        var copy = list.Clone(Assert.Single(await list.LoadAsync()));
        name.SetValue(copy, "Landlord");
        await list.UpsertAsync(copy);
        var edited = Assert.Single(await list.LoadAsync());
        Assert.Equal("Landlord", name.GetValue(edited));

        await list.DeleteAsync(list.GetId(edited));
        Assert.Empty(await list.LoadAsync());
        // The deleted item still holds its id, which ties the recorded DELETE path to this tile's
        // route.
        Assert.Contains($"DELETE lookup-admin/{route}/{list.GetId(edited)}", records.Calls);
    }

    [Fact]
    public async Task A_sources_start_and_end_dates_are_kept_and_its_end_date_cleared()
    {
        var records = new MaintenanceJobTests.Records();
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        await MaintenanceJobTests.ClientAsync(server);
        var list = LookupListGroups.ForTile("maintenance.contactLists")!.Lists.Single(l => l.Key == "sources").Create();
        var (start, end) = (list.Fields.Single(f => f.Label == "Start Date"), list.Fields.Single(f => f.Label == "End Date"));

        var item = list.CreateNew();
        start.SetValue(item, new DateOnly(2026, 12, 1));
        end.SetValue(item, new DateOnly(2027, 3, 31));
        await list.UpsertAsync(item);
        var saved = Assert.Single(await list.LoadAsync());
        // Both dates have to survive a JSON round trip through Records as the same DateOnly
        // values.
        Assert.Equal((new DateOnly(2026, 12, 1), new DateOnly(2027, 3, 31)), ((DateOnly)start.GetValue(saved)!, (DateOnly)end.GetValue(saved)!));

        var copy = list.Clone(saved);
        // Clearing the end date on the copy has to save as no date: Records replaces the whole
        // object, so a null or missing field reads back as null.
        end.SetValue(copy, null);
        await list.UpsertAsync(copy);
        var cleared = Assert.Single(await list.LoadAsync());
        Assert.Equal((new DateOnly(2026, 12, 1), (DateOnly?)null), ((DateOnly)start.GetValue(cleared)!, (DateOnly?)end.GetValue(cleared)));
    }
}
