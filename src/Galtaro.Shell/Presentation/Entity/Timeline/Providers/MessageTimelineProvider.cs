using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Timeline.Providers;

/// <summary>
/// Bucket routing for sent and received messages on an entity's Timeline.
/// </summary>
public sealed class MessageTimelineProvider : ITimelineCategoryProvider
{
    public string Key => "messages";
    public string TemplateKey => "messages";
    public string Label => "Messages";
    public string IconGlyph => "\uE8BD"; // Message

    public bool Matches(EntityTimelineItemDto dto)
        => dto.OrderId is null && dto.ItemType == TimelineItemType.MessageInfo;
}
