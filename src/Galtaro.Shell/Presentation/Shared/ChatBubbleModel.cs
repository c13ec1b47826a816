using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// One chat/correspondence message as rendered in a conversation list —
/// the common shape behind both a live <see cref="MessageDto"/> and a
/// parked <see cref="EntityTimelineItemDto"/>.
/// </summary>
public sealed record ChatBubbleModel
{
    public bool IsOutgoing { get; init; }
    public string Body { get; init; }
    public bool HasError { get; init; }
    public string DisplayDate { get; init; }
    public string Status { get; init; }
    public string UserName { get; init; }
    /// <summary>
    /// 0 when the source carries no user id.
    /// </summary>
    public int UserId { get; init; }
    public string TemplateName { get; init; }
    public string ContactName { get; init; }
    public string ContactNumber { get; init; }
    /// <summary>
    /// Defaults to empty, so a bubble built without media can be enumerated directly.
    /// </summary>
    public IReadOnlyList<MessageAttachmentDto> Media { get; init; } = Array.Empty<MessageAttachmentDto>();

    /// <summary>
    /// The avatar name of an incoming bubble's sender (the assistant's "Xander"); null for none.
    /// </summary>
    public string? IncomingAvatarName { get; init; }
    /// <summary>Whether the bubble offers a replay of the step it reports.</summary>
    public bool ShowReplay { get; init; }
    public bool ReplayEnabled { get; init; }
    public string? ReplayToolTip { get; init; }

    /// <summary>
    /// Sender line shown above an incoming message — contact name and
    /// number, joined by a dot, skipping whichever is blank; empty when
    /// neither is known.
    /// </summary>
    public string ContactLine => string.Join(" · ", new[] { ContactName, ContactNumber }.Where(part => !string.IsNullOrWhiteSpace(part)));

    /// <summary>
    /// The API models message direction as a string, not a bool; anything
    /// reading "outbound..." counts as outgoing.
    /// </summary>
    public static bool IsOutgoingDirection(string direction) => direction?.StartsWith("outbound", StringComparison.OrdinalIgnoreCase) == true;

    /// <summary>
    /// Maps a live message. Status is kept only for outgoing messages. Contact fields stay null, so
    /// ContactLine is empty.
    /// </summary>
    public static ChatBubbleModel From(MessageDto message)
    {
        var isOutgoing = IsOutgoingDirection(message.Direction);

        return new ChatBubbleModel
        {
            IsOutgoing = isOutgoing,
            Body = message.Body,
            HasError = message.IsUnDelivered,
            DisplayDate = message.DisplayDate,
            Status = isOutgoing ? message.Status : null,
            UserName = message.UserName,
            UserId = message.UserId ?? 0,
            TemplateName = message.TemplateName,

            // entity-timeline specific; live messages have no contact
            ContactName = null,
            ContactNumber = null,

            Media = (IReadOnlyList<MessageAttachmentDto>)message.MediaLinks ?? Array.Empty<MessageAttachmentDto>(),
        };
    }

    /// <summary>
    /// Maps a saved timeline entry. An unset timestamp (DateTime.MinValue) gives no date rather
    /// than a year-one date; any other timestamp uses the current culture's short "g" format. A
    /// null undelivered flag counts as delivered, and null media becomes an empty list. Status and
    /// staff name are kept only when outgoing, and contact name only when incoming; the contact
    /// number is kept either way.
    /// </summary>
    public static ChatBubbleModel From(EntityTimelineItemDto item) => new()
    {
        IsOutgoing = IsOutgoingDirection(item.MessageDirection),
        Body = item.MessageBody,
        HasError = item.IsUndelivered == true,
        DisplayDate = item.Timestamp > DateTime.MinValue ? item.Timestamp.ToString("g") : null,
        Status = IsOutgoingDirection(item.MessageDirection) ? item.MessageStatus : null,
        UserName = IsOutgoingDirection(item.MessageDirection) ? item.UserName : null,
        UserId = item.UserId ?? 0,
        TemplateName = item.TemplateName,

        // who sent it, and from which number — shown above an incoming bubble
        ContactName = IsOutgoingDirection(item.MessageDirection) ? null : item.ContactName,
        ContactNumber = item.ThreadContactNumber,

        Media = item.MessageMedia ?? new List<MessageAttachmentDto>(),
    };
}
