/*
 * Each test builds a client on a loopback server and calls the client methods those screens use.
 * Payment methods go through the shared Records responder, seeded with one method. Merges and the
 * key settings use inline route switches that answer with fixed JSON or echo what was saved. Each
 * test therefore checks the client's round trip of requests and replies.
 */
using System.Text.Json.Nodes;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Tests.Maintenance;

// The three gated Maintenance screens' jobs through the API client calls their screens make, against a
// loopback server: Payment Methods (list, switch a method off and save, list again), Merge Records
// (preview, commit, past merges, undo) and Google Maps (save a key, read it back masked, test the saved key).
[Collection("ServiceLocator")]
public class GatedMaintenanceScreensTests
{
    [Fact]
    public async Task A_payment_method_switched_off_is_saved_and_listed_inactive()
    {
        var records = new MaintenanceJobTests.Records();
        // Seeds the list that the Records responder serves for this route, so the first list call
        // finds exactly one method.
        records.List("lookup-admin/payment-methods").Add(JsonNode.Parse("""{"id":2,"name":"Check","paymentTypeId":1,"sortOrder":2}""")!.AsObject());
        using var server = new GaltaroClientTests.LoopbackServer(records.Respond);
        var client = await MaintenanceJobTests.ClientAsync(server);

        var check = (await client.GaltaroTenant.LookupAdmin.ListPaymentMethodsAsync()).Single();
        // Only IsInactive changes; the assertion shows that the id and name survive both the save
        // and the second list.
        check.IsInactive = true;
        await client.GaltaroTenant.LookupAdmin.UpsertPaymentMethodAsync(check);

        var listed = (await client.GaltaroTenant.LookupAdmin.ListPaymentMethodsAsync()).Single();
        Assert.Equal((2, "Check", true), (listed.Id, listed.Name, listed.IsInactive));
    }

    [Fact]
    public async Task A_previewed_merge_commits_lists_and_undoes()
    {
        var calls = new List<string>();
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
        {
            // Recording each call lets the switch match on the newest one through calls[^1].
            calls.Add($"{request.HttpMethod} {request.Url!.AbsolutePath.Trim('/')}");
            // The assertion expects status 0 to be read as EntityMergeStatus.Done, and id 9 is the
            // id the undo route takes.
            const string merge = """{"id":9,"sourceEntityId":4,"targetEntityId":3,"sourceName":"Rivera, J.","targetName":"Rivera, Jordan","status":0,"mergeTime":"2026-12-01T10:00:00","tables":[{"label":"Orders","moved":2}]}""";
            return calls[^1] switch
            {
                "POST entity/merge/preview" => (200, """{"sourceEntityId":4,"targetEntityId":3,"sourceName":"Rivera, J.","targetName":"Rivera, Jordan","tables":[{"label":"Orders","moved":2}],"warnings":[],"blockers":[]}"""),
                "POST entity/merge" => (200, merge),
                "GET entity/merge" => (200, $"[{merge}]"),
                "POST entity/merge/9/undo" => (200, """{"undone":true,"conflicts":[]}"""),
                _ => (404, ""),
            };
        });
        var client = await MaintenanceJobTests.ClientAsync(server);
        var request = new EntityMergeRequest { SourceEntityId = 4, TargetEntityId = 3 };

        var preview = await client.GaltaroTenant.Entity.PreviewMergeAsync(request);
        // The preview reply lists no warnings and no blockers, and CanMerge is expected to be true
        // from it.
        Assert.True(preview.CanMerge);
        var done = await client.GaltaroTenant.Entity.MergeAsync(request);
        var history = await client.GaltaroTenant.Entity.ListMergesAsync();
        // done.Id is 9, so this request posts to entity/merge/9/undo.
        var undo = await client.GaltaroTenant.Entity.UndoMergeAsync(done.Id);

        Assert.Equal((9, EntityMergeStatus.Done, 2), (history.Single().Id, history.Single().Status, done.Tables.Single().Moved));
        Assert.True(undo.Undone);
    }

    [Fact]
    public async Task A_saved_google_key_comes_back_masked_and_the_test_without_a_key_tests_the_saved_one()
    {
        // saved keeps the last PUT body so that a later GET can answer from it, and tested keeps
        // the key-test body for the final assertion.
        string? saved = null, tested = null;
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
            (request.HttpMethod, request.Url!.AbsolutePath.Trim('/')) switch
            {
                ("PUT", "geography/key-settings") => (200, Masked(saved = body)),
                ("GET", "geography/key-settings") => (200, Masked(saved ?? "{}")),
                ("POST", "geography/key-test") => (200, (tested = body) is not null ? """{"apis":[{"name":"Geocoding API","state":"Ok"}],"allWorking":true}""" : ""),
                _ => (404, ""),
            });
        // Answers with only the last four characters of a non-empty apiKey, so
        // "AIzaExampleKey1234" comes back as "••••1234"; a missing or empty key gets "{}".
        static string Masked(string body) =>
            JsonNode.Parse(body)?["apiKey"]?.GetValue<string>() is { Length: > 0 } key
                ? $$"""{"hasApiKey":true,"apiKeyMasked":"••••{{key[^4..]}}","accountEmail":"maps@demo.test"}"""
                : "{}";
        var client = await MaintenanceJobTests.ClientAsync(server);

        await client.GaltaroTenant.Geography.SaveKeySettingsAsync(new GoogleMapsKeySettingsDto { ApiKey = "AIzaExampleKey1234", AccountEmail = "maps@demo.test" });
        var read = await client.GaltaroTenant.Geography.GetKeySettingsAsync();
        // A null key goes out as an empty apiKey string, as the second assertion checks, and the
        // key-test route answers that every API is working.
        var result = await client.GaltaroTenant.Geography.TestKeyAsync(null);

        Assert.Equal((true, "••••1234"), (read!.HasApiKey, read.ApiKeyMasked));
        Assert.Equal("", JsonNode.Parse(tested!)!["apiKey"]!.GetValue<string>());
        Assert.True(result!.AllWorking);
    }
}
