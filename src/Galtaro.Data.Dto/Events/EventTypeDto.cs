using System.Collections.Generic;

namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Wire surface for <c>Galtaro.Data.Models.Events.EventType</c>.
/// </summary>
public class EventTypeDto : IHasIntId
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public int SortOrder { get; set; }

    /// <summary>
    /// In minutes; for example, 90 means a default length of one and a half hours.
    /// </summary>
    public int DefaultDurationMinutes { get; set; }

    public string? BarColor { get; set; }

    public string? BackColor { get; set; }

    public EventCategoryDto? Category { get; set; }

    /// <summary>
    /// These bool? flags stay null when omitted, so null here means not supplied rather than false.
    /// </summary>
    public bool? ShowOnMap { get; set; }

    public bool? IsActive { get; set; }

    public bool? UsesSlotPicker { get; set; }

    /// <summary>
    /// Sorted ascending, matching the source table's Id ORDER BY.
    /// </summary>
    public List<int>? RequiredSkillIds { get; set; }

    public bool? LockToResource { get; set; }

    public bool? IsIdle { get; set; }

    /// <summary>
    /// Order-type reference; null when unset.
    /// </summary>
    public int? OrderTypeId { get; set; }
}
