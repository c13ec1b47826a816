using System.Collections.Generic;
using Galtaro.Components.Scheduler.Rendering;

namespace Galtaro.Components.Scheduler.Interaction;

/// <summary>
/// One lane band of the planner layout.
/// </summary>
/// <param name="Top">Band top edge in the owner's overlay space.</param>
/// <param name="Height">Band height.</param>
/// <param name="RowCount">Sublanes the band holds.</param>
/// <param name="ResourceId">Owning resource; null for a band without a resource.</param>
/// <param name="Layout">The event layout of this band.</param>
internal sealed record PlannerLaneBand(
    double Top,
    double Height,
    int RowCount,
    object? ResourceId,
    IReadOnlyList<EventLayout> Layout);
