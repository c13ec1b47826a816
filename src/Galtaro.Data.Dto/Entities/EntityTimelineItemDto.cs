/*
 * Flat timeline row whose fields can describe an event, a message, a support ticket or an order;
 * ItemType holds the row's kind, and the fields for each kind are nullable. The members marked
 * JsonIgnore compute display values from these fields each time they are read, and
 * System.Text.Json leaves them out when serializing.
 */
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Data.Dto.Entities;

public class EntityTimelineItemDto
{
    /// <summary>
    /// Caps how many participants VisibleEventParticipants returns; any participants beyond it are
    /// counted in the overflow text and listed in the tooltip.
    /// </summary>
    public const int VisibleParticipantLimit = 4;

    public TimelineItemType ItemType { get; set; }

    public string Title { get; set; } = string.Empty;

    public DateTime Timestamp { get; set; }

    public string? Subtitle { get; set; }

    public string? Notes { get; set; }

    public int? EventId { get; set; }
    public string? EventTypeName { get; set; }
    public string? EventTypeBackColor { get; set; }
    public string? EventStatusName { get; set; }
    public string? EventMemo { get; set; }
    public bool? IsComplete { get; set; }
    public bool? IsLocked { get; set; }
    public bool? IsCancelled { get; set; }
    public bool? IsTentative { get; set; }
    public DateTime? EventEndDate { get; set; }

    /// <summary>
    /// True if any of the four nullable flags is exactly true; a null flag counts as not set.
    /// </summary>
    [JsonIgnore]
    public bool HasEventStatusFlags => IsComplete == true
        || IsCancelled == true
        || IsTentative == true
        || IsLocked == true;

    public int? MessageId { get; set; }
    public int? MessageThreadId { get; set; }
    public string? MessageDirection { get; set; }
    public string? MessageStatus { get; set; }
    public string? MessageBody { get; set; }
    public string? FromNumber { get; set; }
    public string? ToNumber { get; set; }
    public string? ThreadContactNumber { get; set; }
    public string? UserName { get; set; }
    public string? ContactName { get; set; }
    public int? UserId { get; set; }
    public string? TemplateName { get; set; }
    public bool? IsUndelivered { get; set; }
    public List<MessageAttachmentDto>? MessageMedia { get; set; }

    public int? SupportTicketId { get; set; }

    public int? OrderId { get; set; }
    public string? OrderTypeName { get; set; }
    public string? OrderMemo { get; set; }
    public decimal? OrderTotal { get; set; }
    public decimal? OrderBalance { get; set; }

    public List<TimelineEventParticipantDto>? EventParticipants { get; set; }

    [JsonIgnore]
    public bool HasEventParticipants => EventParticipants != null && EventParticipants.Count > 0;

    /// <summary>
    /// Builds a new list on each read: with 6 participants it holds the first 4, and with a null
    /// list it is empty.
    /// </summary>
    [JsonIgnore]
    public IReadOnlyList<TimelineEventParticipantDto> VisibleEventParticipants =>
        EventParticipants?.Take(VisibleParticipantLimit).ToList() ?? [];

    /// <summary>
    /// With 6 participants this yields "+2 more"; with 4 or fewer, or a null list, it is an empty
    /// string.
    /// </summary>
    [JsonIgnore]
    public string EventParticipantsOverflowText =>
        EventParticipants != null && EventParticipants.Count > VisibleParticipantLimit
            ? $"+{EventParticipants.Count - VisibleParticipantLimit} more"
            : string.Empty;

    /// <summary>
    /// Joins the labels of the participants past the limit, one per line; with 6 participants these
    /// are the fifth and sixth labels.
    /// </summary>
    [JsonIgnore]
    public string EventParticipantsOverflowTooltip =>
        EventParticipants != null && EventParticipants.Count > VisibleParticipantLimit
            ? string.Join(Environment.NewLine, EventParticipants.Skip(VisibleParticipantLimit).Select(x => x.Label))
            : string.Empty;
}

public class TimelineEventParticipantDto
{
    public int EntityId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? RoleName { get; set; }

    /// <summary>
    /// Returns Name alone when RoleName is null, empty or whitespace; otherwise it adds RoleName
    /// after a middle dot.
    /// </summary>
    [JsonIgnore]
    public string Label => string.IsNullOrWhiteSpace(RoleName) ? Name : $"{Name} · {RoleName}";
}
