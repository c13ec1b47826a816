using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// The shape the tenant's subscription view renders: the catalog stepped through the tenant's
/// picks, each line with its price.
/// </summary>
public sealed class TenantSubscriptionDto
{
    public List<SubscriptionLineDto> Lines { get; set; } = new();

    /// <summary>One-time cost, charged once.</summary>
    public decimal SetupTotal { get; set; }

    /// <summary>Recurring cost, charged every cycle.</summary>
    public decimal MonthlyTotal { get; set; }
    /// <summary>
    /// Set when any line is unpriced or out of range; such lines still add their zero amounts to
    /// the totals.
    /// </summary>
    public bool IsIncomplete { get; set; }

    /// <summary>When the picks were last saved.</summary>
    public DateTime? SavedAt { get; set; }

    /// <summary>The user who last saved the picks.</summary>
    public int? SavedByUserId { get; set; }
}

/// <summary>
/// One priced row of <see cref="TenantSubscriptionDto"/>.
/// </summary>
public sealed class SubscriptionLineDto
{
    public string Key { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;

    /// <summary>Present for linear items - the quantity the tenant chose.</summary>
    public decimal? Quantity { get; set; }
    public string? UnitLabel { get; set; }

    /// <summary>Present for tiered items - the tier the tenant chose.</summary>
    public int? TierIndex { get; set; }
    public string? TierLabel { get; set; }

    /// <summary>Units charged at a tier's unit rate; shown with <see cref="AverageUnitPrice"/>.</summary>
    public decimal? Units { get; set; }
    public decimal? AverageUnitPrice { get; set; }

    public decimal Monthly { get; set; }
    public decimal Setup { get; set; }
    /// <summary>
    /// Defaults to true so a line not yet priced is not shown as unknown.
    /// </summary>
    public bool PriceKnown { get; set; } = true;
    /// <summary>
    /// Quantity exceeded every tier's UpTo.
    /// </summary>
    public bool OutOfRange { get; set; }
}
