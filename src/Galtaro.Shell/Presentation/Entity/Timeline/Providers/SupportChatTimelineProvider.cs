using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.Timeline.Providers;

/// <summary>
/// Bucket routing for Support chats on a contact's Timeline — the message
/// icon's target.
/// </summary>
public sealed class SupportChatTimelineProvider : ITimelineCategoryProvider
{
    /// <summary>
    /// The key "messages" is the bucket the message icon routes to; Label is the text shown for it.
    /// </summary>
    public string Key => "messages";
    public string TemplateKey => "support";
    public string Label => "Messages";
    public string IconGlyph => "\uE8BD"; // Message

    /// <summary>
    /// Every SupportTicket item goes to this bucket regardless of its other fields.
    /// </summary>
    public bool Matches(EntityTimelineItemDto dto) => dto.ItemType == TimelineItemType.SupportTicket;
}
