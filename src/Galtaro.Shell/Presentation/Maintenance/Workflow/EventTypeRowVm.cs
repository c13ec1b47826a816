using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Presentation.Maintenance.Workflow;

// Flat row view-model for the Event Type maintenance grid. The DTO's nullable navigation
// name (Category.Name) and colours are pre-flattened here into grid-friendly scalars.
// A reference to the original DTO is kept so the row's current state stays available.
//
// DurationText is pre-formatted so the duration column always has a string value.
public sealed class EventTypeRowVm
{
    /// <summary>
    /// Properties read through the stored DTO on each access, so changes to it show in the row.
    /// </summary>
    public EventTypeRowVm(EventTypeDto dto)
    {
        Dto = dto;
    }

    public EventTypeDto Dto { get; }

    public int Id => Dto.Id;

    public string Name => Dto.Name;

    /// <summary>
    /// Example: a default of 30 minutes reads "30 min".
    /// </summary>
    public string DurationText => $"{Dto.DefaultDurationMinutes} min";

    /// <summary>
    /// Blank rather than null when the event type has no category, so the category column always
    /// gets a string and never shows a null.
    /// </summary>
    public string CategoryName => Dto.Category?.Name ?? string.Empty;

    // Resolved ARGB colours for the preview-swatch column; null when no colour is resolved.
    public int? BackColorInt => EventTypeColorHex.ToArgb(Dto.BackColor);

    /// <summary>
    /// Same rule as the back colour: null when no bar colour is resolved.
    /// </summary>
    public int? BarColorInt => EventTypeColorHex.ToArgb(Dto.BarColor);
}
