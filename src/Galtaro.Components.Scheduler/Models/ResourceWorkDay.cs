using System;

namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// A resource's working hours on one specific calendar date, supplied by the host as a
/// shading input.
/// </summary>
public sealed class ResourceWorkDay
{
    /// <summary>The resource this entry belongs to (matches <c>ResourceModel.Id</c> by value).</summary>
    public required object ResourceId { get; init; }

    /// <summary>The calendar date the entry applies to (time of day ignored).</summary>
    public required DateTime Date { get; init; }

    /// <summary>The resource does not work this date — the whole column is non-working.</summary>
    public bool IsOff { get; init; }

    /// <summary>Working-day start as a time of day. Used only when <see cref="IsOff"/> is false.</summary>
    public TimeSpan Start { get; init; }

    /// <summary>Working-day end; an inverted span (end at or before start) falls back to the global hours.</summary>
    public TimeSpan End { get; init; }

    /// <summary>An individual date override rather than the resource's weekly schedule.</summary>
    public bool IsOverride { get; init; }
}
