using System.Collections.Generic;

namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Result of a category colour cascade. Carries the refreshed event types so
/// the client can update its cache without an extra fetch, plus the pre-apply
/// colours so an immediately following undo can restore them.
/// </summary>
public class EventTypeColorApplyResultDto
{
    /// <summary>Event types whose colour changed, post-apply.</summary>
    public List<EventTypeDto> EventTypes { get; set; } = new();

    /// <summary>Pre-apply colours; apply these to undo.</summary>
    public List<EventColorAssignmentDto> Undo { get; set; } = new();
}
