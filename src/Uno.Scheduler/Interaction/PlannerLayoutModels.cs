using System;
using System.Collections.Generic;
using Uno.Scheduler.Rendering;

namespace Uno.Scheduler.Interaction;

/// <summary>
/// The physical vertical band occupied by one lane. Row indices are independent per band so a resource with
/// two events can be tall while the neighbouring resource with one event stays compact.
/// </summary>
internal sealed record PlannerLaneBand(
    double Top,
    double Height,
    int RowCount,
    object? ResourceId,
    IReadOnlyList<EventLayout> Layout);

/// <summary>
/// One header cell in Timeline mode. TimeColumn is the unit shared by headers, event rects, drag previews,
/// and empty-cell create hit testing.
/// </summary>
internal sealed record TimeColumn(int Index, DateTime Day, object? ResourceId);
