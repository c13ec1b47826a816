using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Timeline.Providers;

/// <summary>
/// Bucket routing for appointments (event starts and their checkpoints) on an entity's Timeline.
/// </summary>
public sealed class EventTimelineProvider : ITimelineCategoryProvider
{
    public string Key => "events";
    public string TemplateKey => "events";
    public string Label => "Events";
    public string IconGlyph => "\uE787"; // Calendar

    /// <summary>
    /// Event starts and checkpoints; an item that carries an order is the order bucket's.
    /// </summary>
    public bool Matches(EntityTimelineItemDto dto)
        => dto.OrderId is null
           && dto.ItemType is TimelineItemType.EventStart or TimelineItemType.Checkpoint;
}
