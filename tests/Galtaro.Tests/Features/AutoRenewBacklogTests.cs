/*
 * Builds the auto-renew banner from a list of pending months, checks its open flag, jump target,
 * label and message, and then checks that an empty list leaves it closed.
 */
using System.Globalization;
using Galtaro.Data.Dto.PetContainment;
using PetContainment.Presentation.BatteryPlanProcess;

namespace Galtaro.Tests.Features;

// The battery plan run's "due to auto-renew" banner (PetContainment.Presentation AutoRenewBacklog.From).
public class AutoRenewBacklogTests
{
    [Fact]
    public void Pending_months_open_the_banner_with_the_earliest_month_as_the_jump_target()
    {
        // Fixes the culture so the abbreviated month names in the label and message come out in
        // English.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        // November is listed before September, so the earliest date has to be found rather than
        // taken first; the message keeps the given order and adds 2 + 1 = 3 plans.
        var months = new List<AutoRenewBacklogMonthDto>
        {
            new() { ProcessDate = new DateOnly(2026, 11, 1), PlanCount = 2 },
            new() { ProcessDate = new DateOnly(2026, 9, 1), PlanCount = 1 },
        };

        var banner = AutoRenewBacklog.From(months);

        Assert.True(banner.IsOpen);
        Assert.Equal(new DateOnly(2026, 9, 1), banner.EarliestDate);
        Assert.Equal("Go to Sep 2026", banner.JumpLabel);
        Assert.Equal("2 prior months have 3 unprocessed auto-renewals (Nov 2026: 2, Sep 2026: 1).", banner.Message);
        Assert.False(AutoRenewBacklog.From([]).IsOpen);
    }
}
