/*
 * Checks the pure rules behind the battery plan screens, with no server involved. It covers
 * EntityBatteryPlansModel's static filter, sort and renew-candidate builders over BatteryPlanRow
 * lists, ShipmentRow's month shifting inside a pickable range, and AutoRenewRow's card expiry,
 * account choice and result handling. A second class checks how RenewalNoticeResultsDialog turns a
 * list of notice results into summary sentences. Wherever a rule compares against the current
 * date, the dates are built relative to today so the tests hold on any day they run.
 */
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Payments;
using PetContainment.Presentation.BatteryPlanProcess;
using PetContainment.Presentation.EntityBatteryPlans;

namespace Galtaro.Tests.PetContainment;

// The rules the battery plan screens rest on: which plans the entity's list shows and in what order, which plans may
// renew a plan, how far a shipment may move, and when an auto-renew card counts as expired.
public class BatteryPlanRulesTests
{
    /// <summary>
    /// Read once when the class loads. The active/inactive split and card expiry are judged against
    /// it.
    /// </summary>
    private static readonly DateOnly Today = DateOnly.FromDateTime(DateTime.Today);

    /// <summary>
    /// Wraps a list DTO in the row type the model works on. renewedBy defaults to 0 for plans that
    /// are not marked as renewed.
    /// </summary>
    private static BatteryPlanRow Plan(int id, int petId, string pet, DateOnly start, DateOnly end, int renewedBy = 0) =>
        new(new BatteryPlanListItemDto { Id = id, PetId = petId, PetName = pet, StartDate = start, EndDate = end, RenewedByPlanId = renewedBy });

    [Fact]
    public void The_list_filters_on_the_end_date_and_sorts_by_start_or_by_pet()
    {
        // The three plans ended yesterday, end today, and end next year. They are listed out of
        // order so a correct sort differs from the input.
        var ended = Plan(1, 10, "Pepper", Today.AddYears(-2), Today.AddDays(-1));
        var endsToday = Plan(2, 11, "biscuit", Today.AddYears(-1), Today);
        var later = Plan(3, 10, "Pepper", Today.AddMonths(-1), Today.AddYears(1));
        BatteryPlanRow[] all = [later, ended, endsToday];

        // A plan ending today still counts as active. Active therefore returns plans 2 and 3,
        // ordered by start (a year ago, then a month ago), and Inactive returns only plan 1.
        Assert.Equal([2, 3], EntityBatteryPlansModel.ApplyFilterAndSort(all, PlanFilter.Active, PlanSort.StartDate).Select(p => p.Id));
        Assert.Equal([1], EntityBatteryPlansModel.ApplyFilterAndSort(all, PlanFilter.Inactive, PlanSort.StartDate).Select(p => p.Id));
        // By pet name without regard to case, then by start date.
        Assert.Equal([2, 1, 3], EntityBatteryPlansModel.ApplyFilterAndSort(all, PlanFilter.All, PlanSort.Pet).Select(p => p.Id));
    }

    [Fact]
    public void A_plan_is_renewed_only_by_a_later_plan_of_the_same_pet_and_a_plan_already_renewing_another_is_not_available()
    {
        var first = Plan(1, 10, "Pepper", new DateOnly(2024, 1, 1), new DateOnly(2024, 12, 31), renewedBy: 3);
        var second = Plan(2, 10, "Pepper", new DateOnly(2025, 1, 1), new DateOnly(2025, 12, 31));
        var third = Plan(3, 10, "Pepper", new DateOnly(2026, 1, 1), new DateOnly(2026, 12, 31));
        var otherPet = Plan(4, 11, "Biscuit", new DateOnly(2026, 1, 1), new DateOnly(2026, 12, 31));
        BatteryPlanRow[] all = [third, otherPet, second, first];

        // Candidates for renewing plan 2: plan 1 starts earlier and plan 4 belongs to another pet.
        // That leaves only the "none" entry (id 0) and plan 3.
        var candidates = EntityBatteryPlansModel.BuildRenewCandidates(second, all);

        Assert.Equal([0, 3], candidates.Select(c => c.PlanId));
        Assert.Equal("(none)", candidates[0].IdLabel);
        Assert.False(candidates[1].IsAvailable); // plan 3 already renews plan 1
        // An unavailable candidate stays in the list, dimmed to 0.4 opacity.
        Assert.Equal(0.4, candidates[1].RowOpacity);
        // Plan 3 is the pet's latest plan, so only the "none" entry is offered.
        Assert.Equal([0], EntityBatteryPlansModel.BuildRenewCandidates(third, all).Select(c => c.PlanId));
    }

    [Fact]
    public void A_shipment_moves_by_whole_months_within_the_plan_counting_its_first_month_whole()
    {
        // The schedule sits on the first of the month while the pickable range starts mid-month.
        // Because the first month counts whole, that month is still in range.
        var shipment = new ShipmentRow(new ScheduledShipmentDto { ScheduleDate = new DateOnly(2026, 3, 1) },
            minPickable: new DateOnly(2026, 3, 15), maxPickable: new DateOnly(2026, 8, 31));

        // Shifts add whole months and stay on the first: +1 lands a month later, and +5 reaches
        // the range's last month.
        Assert.Equal(new DateOnly(2026, 4, 1), shipment.Shifted(1));
        Assert.Equal(new DateOnly(2026, 8, 1), shipment.Shifted(5));
        Assert.Null(shipment.Shifted(6));  // September is past the plan's end
        Assert.Null(shipment.Shifted(-1)); // February is before the plan's first month
    }

    [Fact]
    public void An_auto_renew_card_is_good_through_the_last_day_of_its_month_and_only_a_charge_unticks_the_row()
    {
        // The card expires today, which tests the boundary: a card stays good through the last day
        // of its expiry month.
        var row = new AutoRenewRow(new AutoRenewEligibleDto
        {
            EntityId = 3, Name = "Rivera, Jordan", DefaultPaymentAccountId = 501, CardMasked = "************4242", CardExpiration = Today,
            Plans = [new AutoRenewPlanDto { PlanId = 401 }],
        });
        Assert.False(row.IsExpired); // a card expiring today is not yet expired
        Assert.Equal(501, row.ChosenAccountId);

        var lastMonth = Today.AddMonths(-1);
        // The keyed card uses last month and a two-digit year, so its expiry has already passed.
        // It is applied as one-time (updateDefault false), and the row then has no chosen saved
        // account.
        row.ApplyNewCard(new PaymentProcessCreditCardKeyed { CreditCardNumber = "4111111111111111", Month = lastMonth.Month, Year = lastMonth.Year % 100 }, updateDefault: false);
        Assert.True(row.IsExpired);
        Assert.Null(row.ChosenAccountId);
        // The expected text is built as first of the expiry month, plus one month, minus one day.
        // That gives the month's last day, shown as MM/yy after the last four digits.
        Assert.Equal($"**1111 · exp {new DateOnly(lastMonth.Year, lastMonth.Month, 1).AddMonths(1).AddDays(-1):MM/yy}", row.Account);
        Assert.Equal("new · one-time", row.ModeBadge);

        // A declined charge leaves the row selected; only Charged clears it.
        row.ApplyResult(new AutoRenewResultLineDto { EntityId = 3, OrderId = 9, Outcome = AutoRenewOutcome.Declined });
        Assert.True(row.IsSelected);
        Assert.Equal("Declined · order #9", row.Result);
        row.ApplyResult(new AutoRenewResultLineDto { EntityId = 3, OrderId = 10, Outcome = AutoRenewOutcome.Charged });
        Assert.False(row.IsSelected);
    }
}

// How a renewal-notice run is summed up: live (texted / not texted with reasons) and closed (carrier delivery, renewals).
public class RenewalNoticeSummaryTests
{
    /// <summary>
    /// Sets only the fields the summaries read.
    /// </summary>
    private static RenewalNoticeResultDto R(RenewalNoticeOutcome outcome, RenewalNoticeDelivery? delivery = null, bool renewed = false) =>
        new() { Outcome = outcome, Delivery = delivery, Renewed = renewed };

    [Fact]
    public void A_run_is_summed_up_by_outcome_and_a_closed_run_by_delivery_and_renewals()
    {
        RenewalNoticeResultDto[] results =
        [
            R(RenewalNoticeOutcome.Sent, RenewalNoticeDelivery.Delivered, renewed: true),
            R(RenewalNoticeOutcome.Sent, RenewalNoticeDelivery.Undelivered),
            R(RenewalNoticeOutcome.NoMobile),
            R(RenewalNoticeOutcome.OptedOut),
        ];

        // The live summary counts by outcome and lists each not-texted reason with its count. With
        // only sent results, the not-texted part is left out.
        Assert.Equal("2 texted, 2 not texted (1 no mobile, 1 opted out).", RenewalNoticeResultsDialog.Summarize(results));
        Assert.Equal("1 texted.", RenewalNoticeResultsDialog.Summarize([results[0]]));
        // The closed summary splits texted results by delivery, lumps the rest together as not
        // texted, and adds the renewed count. An empty list gives a fixed sentence.
        Assert.Equal("4 customers: 1 delivered, 1 undelivered, 2 not texted. 1 renewed.", RenewalNoticeResultsDialog.SummarizeHistory(results));
        Assert.Equal("No customers.", RenewalNoticeResultsDialog.SummarizeHistory([]));
    }
}
