using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// One report exposed to authorized users. Tags use <see cref="ReportContextTags"/> values
/// when a report belongs to a contextual group of a selected record.
/// </summary>
public sealed record ReportCatalogItem
{
    public string ReportCode { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string? Description { get; init; }

    public string? Answers { get; init; }

    public string? ReportKey { get; init; }

    public string? Group { get; init; }

    /// <summary>
    /// Defaults to empty, so Matches returns false instead of failing.
    /// </summary>
    public IReadOnlyList<string> Tags { get; init; } = Array.Empty<string>();

    public ReportRenderEngine RenderEngine { get; init; }
}

/// <summary>Fixed contextual tag names from the report workspace design.</summary>
public static class ReportContextTags
{
    public const string Event = "Event";
    public const string Order = "Order";
    public const string Entity = "Entity";
    /// <summary>
    /// The inner space is part of the tag, because only the ends of a tag are trimmed when
    /// matching.
    /// </summary>
    public const string BatteryPlan = "Battery Plan";

    /// <summary>Maps an imported report group to one accepted contextual tag when the group is contextual.</summary>
    public static string? ForLegacyGroup(string? group) => group?.Trim().ToLowerInvariant() switch
    {
        "events" or "event tiles" or "event processing" or "dispatch" => Event,
        "orders" or "transactions" => Order,
        "entities" => Entity,
        "efence" or "battery plan" => BatteryPlan,
        _ => null,
    };

    /// <summary>
    /// Each tag is trimmed and compared case-insensitively, so " battery plan " matches
    /// BatteryPlan. The context itself is not trimmed. A null tag list returns false.
    /// </summary>
    public static bool Matches(IEnumerable<string> tags, string context) =>
        tags is not null && tags.Any(t => string.Equals(t?.Trim(), context, StringComparison.OrdinalIgnoreCase));
}
