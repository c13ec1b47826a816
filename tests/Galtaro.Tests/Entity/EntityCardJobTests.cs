/*
 * Drives the shell's entity card models and purchase-order models through a real GaltaroClient
 * wired to a LoopbackServer, whose route switch gives each test its server answers. Some routes
 * keep state in local JSON nodes that a save handler replaces or appends to, so later GETs and the
 * final assertions see what the client posted. Most tests follow one order: build the client with
 * ClientAsync, open a record through one CurrentEntityService, then build the card models on that
 * shared service. Two tests instead read the shell's XAML from the source tree and check that a
 * converter or click handler named there exists and behaves.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.PurchaseOrders;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.PurchaseOrders;
using Galtaro.Shell.Services;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Xaml.Data;
using RestSharp;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Entity;

// The record's Directions, Contacts and Sources cards and a vendor's purchase orders, through the shell's models
// and the real API client against a loopback server that answers as the server does.
public class EntityCardJobTests
{
    /// <summary>
    /// Points RestSharp at the server's base URL and initializes the client with fixed tokens,
    /// tenant and user; none of this file's routes check the bearer header those give.
    /// </summary>
    private static async Task<GaltaroClient> ClientAsync(GaltaroClientTests.LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.test");
        return client;
    }

    /// <summary>
    /// Matches the property name case-insensitively, so a check holds whether the posted JSON says
    /// "notes" or "Notes"; First throws when no property matches, and a JSON null yields null.
    /// </summary>
    private static string? Field(JsonObject o, string name) => o.First(p => p.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value?.ToString();

    [Fact]
    public async Task Directions_got_for_the_record_are_kept_by_a_later_notes_save()
    {
        // The server's copy of record 3; directions start empty, so the value asserted at the end
        // can only come from the directions call below.
        var entity = new JsonObject { ["id"] = 3, ["name"] = "Jordan Rivera", ["directions"] = "", ["notes"] = "Prefers morning visits." };
        // Routes are picked by method and path; any request not listed gets 404 with an empty
        // body.
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/current/3") => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
            ("GET", "/entity/current/3/generalinfo") => (200, new JsonObject { ["entityDto"] = entity.DeepClone() }.ToJsonString()),
            ("GET", "/geography/directions") => (200, """{"directions":"1 - Drive to 418 Maple Ave, Springfield, IL 62704"}"""),
            ("POST", "/entity/entity") => Save(body),
            _ => (404, string.Empty),
        });
        (int, string) Save(string body)
        {
            // A save replaces the server copy with the posted body, so the assertions read exactly
            // what the last save sent.
            entity = JsonNode.Parse(body)!.AsObject();
            // The answer wraps a clone, because a JsonNode can have only one parent and entity is
            // read again by later GETs.
            return (200, new JsonObject { ["entity"] = entity.DeepClone() }.ToJsonString());
        }
        var client = await ClientAsync(server);
        var record = new CurrentEntityService(client);
        // Both card models are built on this one CurrentEntityService, which is what lets the
        // notes save see directions fetched by the other card.
        await record.SetCurrentEntityAsync(3);
        var directions = new DirectionsModel(client, record);
        var notes = new NotesModel(client, record);
        // The cards' view models keep their seeders subscribed, so the shared record stays as the program holds it.
        directions.EntitySeeder.ForEach((_, _) => ValueTask.CompletedTask);
        notes.EntitySeeder.ForEach((_, _) => ValueTask.CompletedTask);
        // Awaiting the seeder gives its first loaded value, so the directions call below runs on a
        // loaded record.
        await directions.EntitySeeder;

        // Whether or not this call saves on its own, the notes save below posts the whole entity
        // and replaces the server copy, so the directions assert passes only if the fetched text
        // reached the shared record.
        await directions.GetDirectionsAsync();
        // The Notes card's copy is what its seeder takes from the shared record.
        var shown = await notes.EntitySeeder;
        // Only Notes changes in the copy; directions and every other field are carried over from
        // what the Notes seeder holds.
        await notes.UpdateAsync(shown with { Notes = "Gate code 4411" });

        Assert.Equal("1 - Drive to 418 Maple Ave, Springfield, IL 62704", Field(entity, "directions"));
        Assert.Equal("Gate code 4411", Field(entity, "notes"));
    }

    [Fact]
    public async Task A_contact_added_to_the_record_stays_on_its_card_after_a_customer_card_save()
    {
        // Server-side contact list, starting with contact 1; Add appends to it, so later
        // generalinfo answers carry both contacts.
        var contacts = new JsonArray { new JsonObject { ["id"] = 1, ["entityId"] = 3, ["contact"] = "555-0187" } };
        // The customer-card save is answered with its own body and touches no contact.
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/current/3") => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
            ("GET", "/entity/current/3/generalinfo") => (200, new JsonObject { ["entityDto"] = new JsonObject { ["id"] = 3 }, ["contactDtos"] = contacts.DeepClone() }.ToJsonString()),
            ("POST", "/entity/contact") => Add(body),
            ("POST", "/entity/customer-card") => (200, body),
            _ => (404, string.Empty),
        });
        (int, string) Add(string body)
        {
            // The posted contact gets id 2 and a clone is appended, since added is also serialized
            // as the answer.
            var added = JsonNode.Parse(body)!.AsObject();
            added["id"] = 2;
            contacts.Add(added.DeepClone());
            return (200, added.ToJsonString());
        }
        var client = await ClientAsync(server);
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(3);
        var card = new ContactModel(client, record, null!);
        // The card's view model keeps its seeder subscribed, so the card follows the shared record.
        card.ContactsSeeder.ForEach((_, _) => ValueTask.CompletedTask);
        // First load: only 555-0187.
        await card.ContactsSeeder;

        await card.UpsertContactAsync(new EntityContactDto { EntityId = 3, Contact = "555-9911" });
        await new CustomerModel(client, record).SaveAsync(new CustomerCardDto { Id = 3, AccountingId = "ACC1" });
        // Awaiting again takes the seeder's value after both saves; the expected order is the
        // stored contact first, then the appended one.
        await card.ContactsSeeder;

        Assert.Equal(["555-0187", "555-9911"], (await card.Contacts)!.Select(c => c.Contact));
    }

    [Fact]
    public async Task An_address_save_the_server_refuses_leaves_the_addresses_card_shown()
    {
        // The address post is refused with 400 and a message, which the client turns into
        // GaltaroClientException.
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/current/3") => (200, """{"id":3,"fileAs":"Rivera, Jordan"}"""),
            ("GET", "/entity/current/3/generalinfo") => (200, """{"entityDto":{"id":3}}"""),
            ("POST", "/entity/address") => (400, """{"message":"The address could not be saved."}"""),
            _ => (404, string.Empty),
        });
        var client = await ClientAsync(server);
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(3);
        var card = new AddressModel(client, record, null!);
        await card.AddresssSeeder;

        // The refusal must surface from UpsertAddressAsync rather than being swallowed.
        await Assert.ThrowsAsync<GaltaroClientException>(async () =>
            await card.UpsertAddressAsync(new EntityAddressDto { EntityId = 3, Street = "418 Maple Ave" }));

        // The busy flag hides the card's list, so a refused save must clear it as a saved one does.
        Assert.False(await card.IsBusy);
    }

    [Fact]
    public void The_promotion_dialogs_date_reaches_the_picker_and_comes_back_as_the_picked_day()
    {
        // Walks three directories up from this source file's folder, taken from CallerFilePath
        // when compiled: from tests/Galtaro.Tests/Entity that is the repository root, so the XAML
        // is read as it stands in src.
        static string ShellFile(string relative, [CallerFilePath] string here = "")
            => File.ReadAllText(Path.Combine(Path.GetDirectoryName(here)!, "..", "..", "..", "src", "Galtaro.Shell", relative));
        // Takes the StaticResource key of the converter on DateBox's TwoWay PromotionDate binding;
        // if attribute order or spacing differs, the group is empty and the lookups below fail.
        var key = Regex.Match(ShellFile("Presentation/Entity/GeneralInfo/PromotionEditorDialog.xaml"),
            @"x:Name=""DateBox""\s+Date=""\{Binding PromotionDate, Mode=TwoWay, Converter=\{StaticResource (\w+)\}").Groups[1].Value;
        // The helpers: element carrying that key names the converter class.
        var type = Regex.Match(ShellFile("Themes/GaltaroShellResources.xaml"), $@"<helpers:(\w+) x:Key=""{key}""").Groups[1].Value;
        // The class is resolved in the assembly that holds ShortDateConverter; an unknown name
        // gives null and Activator.CreateInstance throws.
        var converter = (IValueConverter)Activator.CreateInstance(typeof(ShortDateConverter).Assembly.GetType("Galtaro.Shell.Helpers." + type)!)!;

        // Convert must give the picker a DateTimeOffset on 12 November, and ConvertBack must
        // return midnight of that same day, so a round trip that moved the day or added a time
        // fails.
        var shown = Assert.IsType<DateTimeOffset>(converter.Convert(new DateTime(2026, 11, 12), typeof(DateTimeOffset), null!, ""));
        Assert.Equal(new DateTime(2026, 11, 12), shown.Date);
        Assert.Equal(new DateTime(2026, 11, 12), converter.ConvertBack(shown, typeof(DateTime), null!, ""));
    }

    [Fact]
    public async Task A_vendors_purchase_orders_list_and_one_opens_with_its_lines_and_keeps_its_notes()
    {
        // Order 9001 holds two lines received 12 and 1; notes start empty until the patch.
        var order = JsonNode.Parse("""
            {"id":9001,"purchaseOrderDate":"2026-11-02","purchaseOrderStatusName":"Confirmed","vendor":{"id":5,"name":"Acme Supply Co."},"notes":"","total":467.04,
             "items":[{"id":90011,"productId":101,"quantity":24,"price":9.80,"receivedQuantity":12,"pendingQuantity":12},
                      {"id":90012,"productId":102,"quantity":2,"price":112.00,"discount":0.05,"receivedQuantity":1}]}
            """)!.AsObject();
        // The list route matches only when vendorId is 5, so a list not filtered by the opened
        // vendor falls to 404.
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/current/5") => (200, """{"id":5,"fileAs":"Acme Supply Co."}"""),
            ("GET", "/purchaseorder") when request.QueryString["vendorId"] == "5" => (200,
                """{"items":[{"id":9001,"purchaseOrderDate":"2026-11-02","purchaseOrderStatusId":3,"itemCount":2,"packingSlipCount":2,"total":467.04}],"page":1,"pageSize":50,"totalCount":1,"grandTotal":467.04}"""),
            ("GET", "/purchaseorder/9001") => (200, order.ToJsonString()),
            ("PATCH", "/purchaseorder/9001") => Patch(body),
            _ => (404, string.Empty),
        });
        (int, string) Patch(string body)
        {
            // Only the notes of the patch body are applied, and the whole order is returned as the
            // server's answer.
            order["notes"] = Field(JsonNode.Parse(body)!.AsObject(), "notes");
            return (200, order.ToJsonString());
        }
        var client = await ClientAsync(server);
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(5);
        // The list model is async-disposable, so it is disposed at the end of the test.
        await using var list = new PurchaseOrdersModel(client, record);
        var editor = new PurchaseOrderEditorModel(client);

        var row = Assert.Single((await list.PurchaseOrders)!);
        await editor.LoadPurchaseOrderAsync(row.Id);
        await editor.PatchAsync(new PurchaseOrderPatchRequestDto { Notes = "Call before delivery" });

        var loaded = (await editor.PurchaseOrder)!;
        // PackingSlipCount comes from the list row, while received quantities come from the loaded
        // detail.
        Assert.Equal(2, row.PackingSlipCount);
        Assert.Equal([12m, 1m], loaded.Items.Select(i => i.ReceivedQuantity));
        Assert.Equal("Call before delivery", loaded.Notes);
        // No call of the editor failed.
        Assert.Null(await editor.LastError);
    }

    [Fact]
    public async Task A_vendors_grand_total_is_cleared_with_its_list_when_no_vendor_is_open()
    {
        using var server = new GaltaroClientTests.LoopbackServer((request, _) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("GET", "/entity/current/5") => (200, """{"id":5,"fileAs":"Acme Supply Co."}"""),
            ("GET", "/purchaseorder") => (200, """{"items":[{"id":9001,"total":467.04}],"page":1,"pageSize":50,"totalCount":1,"grandTotal":467.04}"""),
            _ => (404, string.Empty),
        });
        var client = await ClientAsync(server);
        var record = new CurrentEntityService(client);
        await record.SetCurrentEntityAsync(5);
        await using var list = new PurchaseOrdersModel(client, record);
        Assert.Single((await list.PurchaseOrders)!);

        // Closing the current record must clear the list and the grand total together.
        await record.ResetSessionAsync();

        Assert.Empty((await list.PurchaseOrders)!);
        // Zero is formatted with the current culture's currency, so the check does not depend on
        // the machine's culture.
        Assert.Equal(0m.ToString("C"), await list.GrandTotalDisplay);
    }

    [Fact]
    public async Task The_add_packing_slip_rows_button_makes_a_slip_under_its_order_that_the_slip_editor_opens()
    {
        static string ShellFile(string relative, [CallerFilePath] string here = "")
            => File.ReadAllText(Path.Combine(Path.GetDirectoryName(here)!, "..", "..", "..", "src", "Galtaro.Shell", relative));
        // Within the AddPackingSlipNodeTemplate DataTemplate, takes the Click handler of its first
        // Button; the tempered pattern stops at the template's closing tag, and Singleline lets it
        // span lines.
        var handler = Regex.Match(ShellFile("Presentation/PurchaseOrders/PurchaseOrdersControl.xaml"),
            @"x:Key=""AddPackingSlipNodeTemplate"">(?:(?!</DataTemplate>).)*?<Button[^>]*?Click=""(\w+)""", RegexOptions.Singleline).Groups[1].Value;
        // The handler must be a private instance method of the control; an empty name from a
        // failed match finds nothing and fails here.
        Assert.NotNull(typeof(PurchaseOrdersControl).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance));

        // The same slip JSON answers both the create and the load, one item under order 9002.
        var slip = JsonNode.Parse("""{"id":9106,"purchaseOrderId":9002,"statusId":1,"statusName":"Open","total":112.00,"items":[{"id":91061,"quantity":1}]}""")!;
        using var server = new GaltaroClientTests.LoopbackServer((request, body) => (request.HttpMethod, request.Url!.AbsolutePath) switch
        {
            ("POST", "/purchaseorder/9002/packingslips") => (200, slip.ToJsonString()),
            ("GET", "/purchaseorder/packingslips/9106") => (200, slip.ToJsonString()),
            _ => (404, string.Empty),
        });
        var client = await ClientAsync(server);
        var editor = new PurchaseOrderPackingSlipEditorModel(client);

        // The id returned by the create call is what the editor loads.
        var created = await client.GaltaroTenant.PurchaseOrder.CreatePackingSlipAsync(9002);
        await editor.LoadPackingSlipAsync(created.Id);

        var opened = (await editor.PackingSlip)!;
        Assert.Equal((9106, 9002), (opened.Id, opened.PurchaseOrderId));
        Assert.Single(opened.Items);
        Assert.Null(await editor.LastError);
    }
}
