namespace PetContainment.Presentation.BatteryPlanProcess;

using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.PetContainment;

/// <summary>The "Due to Auto-Renew" backlog banner: the prior months that still have
/// unprocessed auto-renewals. <see cref="None"/> hides it; otherwise it names the pending
/// months and the earliest jump target.</summary>
public sealed record AutoRenewBacklog(bool IsOpen, string Message, string JumpLabel, DateOnly EarliestDate)
{
    /// <summary>The banner hidden.</summary>
    public static AutoRenewBacklog None { get; } = new(false, string.Empty, string.Empty, default);

    /// <summary>Derives the banner from the pending months. An empty list hides the banner;
    /// the earliest month is the jump target, the rest summarised in the message.</summary>
    public static AutoRenewBacklog From(IReadOnlyList<AutoRenewBacklogMonthDto> months)
    {
        // A null list is treated like an empty one and hides the banner.
        if (months is null || months.Count == 0)
        {
            return None;
        }

        // OrderBy finds the smallest date without reordering the caller's list; First cannot throw
        // because the list is non-empty here.
        var earliest = months.OrderBy(m => m.ProcessDate).First().ProcessDate;
        var total = months.Sum(m => m.PlanCount);
        // Singular and plural wording is picked separately for months and plans, e.g. one month
        // holding 3 plans reads "1 prior month has 3 unprocessed auto-renewals".
        var monthWord = months.Count == 1 ? "1 prior month has" : $"{months.Count} prior months have";
        var planWord = total == 1 ? "1 unprocessed auto-renewal" : $"{total} unprocessed auto-renewals";
        // The breakdown keeps the list's own order, not date order, so months appear as the caller
        // supplied them; only the jump target is sorted.
        var breakdown = string.Join(", ", months.Select(m => $"{m.ProcessDate:MMM yyyy}: {m.PlanCount}"));

        return new AutoRenewBacklog(
            IsOpen: true,
            Message: $"{monthWord} {planWord} ({breakdown}).",
            JumpLabel: $"Go to {earliest:MMM yyyy}",
            EarliestDate: earliest);
    }
}
