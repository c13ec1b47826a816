/*
 * Drives the Tenant Admin model through the harness from TenantAdminJobTests, whose constructor
 * takes a lambda that answers each server request and whose Calls list can be checked afterwards.
 * The first two tests differ only in that answer and the selected entity; the quote test needs no
 * harness and works on an in-memory catalog.
 */
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Tenants.Enums;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.TenantAdmin;

// The rules the Tenant Admin section rests on: what each action does with no entity selected, how a failed
// server call is answered, and how a saved subscription quote totals its lines.
public class TenantAdminRuleTests
{
    [Fact]
    public async Task With_no_entity_selected_each_action_answers_in_its_own_way_without_calling_the_server()
    {
        // Entity id 0 means nothing is selected; the null answer should never be used, as the last
        // assertion shows.
        using var h = await new TenantAdminJobTests.Harness((_, _, _) => null).StartAsync(entityId: 0);
        var model = h.Model();

        Assert.Null(await model.TenantInfo);
        Assert.Equal("No entity is currently selected.", (await model.TakeOfflineAsync("x", "y")).Warning);
        Assert.Equal("No entity is currently selected.", (await model.BringOnlineAsync()).Warning);
        Assert.Empty((await model.OnboardAsync([1])).Items);
        Assert.Equal((false, SandboxStatusEnum.None), ((await model.GetSandboxStatusAsync()).Exists, (await model.GetSandboxStatusAsync()).Status));
        Assert.Null(await model.RequestSandboxProvisionAsync(8));
        Assert.Null(await model.RequestSandboxDeleteAsync());
        // Among these actions, backup alone throws instead of returning an empty or warning
        // result.
        await Assert.ThrowsAsync<InvalidOperationException>(() => model.BackupToBlobAsync());
        // A recorded request whose path contains tenant-admin would mean one of the guards above
        // let a call through.
        Assert.DoesNotContain(h.Calls, c => c.Contains("tenant-admin"));
    }

    [Fact]
    public async Task A_failed_load_reads_as_nothing_but_a_failed_change_is_reported()
    {
        // Every request gets status 500, so each call below meets a server failure.
        using var h = await new TenantAdminJobTests.Harness((_, _, _) => (500, "\"down\"")).StartAsync();
        var model = h.Model();

        Assert.Null(await model.TenantInfo);
        Assert.False((await model.GetSandboxStatusAsync()).Exists);
        Assert.Empty(await model.GetCandidatesAsync());
        Assert.Null(await model.GetCapabilityEditorAsync(CapabilityEnum.SMS));
        // Reads above give null or empty on failure, but writes like these must raise an exception
        // of some type.
        await Assert.ThrowsAnyAsync<Exception>(() => model.SetCapabilityAsync(CapabilityEnum.SMS, "{}"));
        await Assert.ThrowsAnyAsync<Exception>(() => model.RemoveCapabilityAsync(CapabilityEnum.SMS));
    }

    [Fact]
    public void A_saved_quote_lists_the_plan_first_raises_a_quantity_to_its_minimum_falls_back_to_the_default_tier_and_flags_an_unpriced_line()
    {
        // Plan: minimum 3, one tier up to 10 units; esign defaults to tier 1 at 30 flat; custom's
        // only tier has a label and no price.
        var catalog = new SubscriptionCatalogDto
        {
            Plan = new() { Key = "users", MinQuantity = 3, Tiers = { new() { UpTo = 10, FlatPrice = 10, UnitPrice = 2 } } },
            AddOns =
            {
                new() { Key = "esign", Mode = SubscriptionPricingMode.Tier, DefaultTier = 1, Tiers = { new() { FlatPrice = 0 }, new() { FlatPrice = 30 } } },
                new() { Key = "custom", Mode = SubscriptionPricingMode.Tier, DefaultTier = 0, Tiers = { new() { Label = "Ask us" } } },
            },
        };

        // ESIGN is upper case and listed before the plan, yet line order follows the catalog;
        // custom is not selected but still gets a line.
        var quote = SubscriptionSnapshot.Build(catalog, [new() { Key = "ESIGN", TierIndex = 9 }, new() { Key = "users", Quantity = 1 }]);

        Assert.Equal(["users", "esign", "custom"], quote.Lines.Select(l => l.Key));
        Assert.Equal((3m, 16m), (quote.Lines[0].Quantity!.Value, quote.Lines[0].Monthly));   // 1 user raised to 3: 10 + 2 x 3
        Assert.Equal((1, 30m), (quote.Lines[1].TierIndex!.Value, quote.Lines[1].Monthly));   // tier 9 does not exist: the default
        Assert.Equal((46m, true), (quote.MonthlyTotal, quote.IsIncomplete));                  // the custom line has no price
    }
}
