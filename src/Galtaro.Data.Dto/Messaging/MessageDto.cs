/*
 * Represents one message of a thread for display, together with the template, trigger, contact and
 * user details attached to it. Read-only properties derive a failed-delivery flag, a readable
 * error reason and a relative date label from the stored fields. The unread markers and these
 * derived values are kept out of JSON. Equality is written by hand so that attachments compare
 * item by item, and the hash uses a subset of the fields that equality compares.
 */
using System.Globalization;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Data.Dto.Messaging;

public record MessageDto
{
    public int Id { get; set; }
    public ChannelKindEnum Kind { get; set; }
    public int MessageThreadId { get; set; }
    public string? Body { get; set; }
    public string? Direction { get; set; }
    public string? FromNumber { get; set; }
    public string? ToNumber { get; set; }
    public string? Status { get; set; }
    public DateTimeOffset? DateCreated { get; set; }
    public int? TemplateId { get; set; }
    public string? TemplateName { get; set; }
    public int? TriggerId { get; set; }
    public int? EventId { get; set; }
    public string? TriggerName { get; set; }
    public string? ContactName { get; set; }
    public string? UserName { get; set; }
    public int? UserId { get; set; }
    public bool IsRead { get; set; }

    /// <summary>
    /// Case-insensitive match on either failure status; a null Status yields false, so ErrorReason
    /// stays null.
    /// </summary>
    [JsonIgnore]
    public bool IsUnDelivered => string.Equals(Status, "undelivered", StringComparison.OrdinalIgnoreCase)
                              || string.Equals(Status, "failed", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// The error code on the failed send, or null when none was reported.
    /// </summary>
    public int? ErrorCode { get; set; }

    /// <summary>
    /// A human-friendly description of <see cref="ErrorCode"/> for undelivered messages; otherwise null.
    /// </summary>
    [JsonIgnore]
    public string? ErrorReason => IsUnDelivered
        ? SmsErrorCodes.Describe(ErrorCode)
        : null;
    /// <summary>
    /// The constructor sets this list, but equality and hashing still allow for a null assigned
    /// later.
    /// </summary>
    public List<MessageAttachmentDto> MediaLinks { get; set; }
    public EmailMessageDto? Email { get; set; }

    [JsonIgnore]
    public bool IsFirstUnread { get; set; }

    /// <summary>
    /// True for messages in the thread's unread zone. The first of those
    /// is <see cref="IsFirstUnread"/>.
    /// </summary>
    [JsonIgnore]
    public bool IsInUnreadZone { get; set; }

    /// <summary>
    /// Matching EqualityContract keeps a derived record from equalling a base instance. Only
    /// Subject and IsTrimmed are compared for Email, and two null Emails count as equal, so
    /// messages differing in other email fields still compare equal.
    /// </summary>
    public virtual bool Equals(MessageDto? other)
    {
        if (ReferenceEquals(null, other)) return false;
        if (ReferenceEquals(this, other)) return true;
        if (EqualityContract != other.EqualityContract) return false;

        return Id == other.Id &&
               Kind == other.Kind &&
               MessageThreadId == other.MessageThreadId &&
               Body == other.Body &&
               Direction == other.Direction &&
               FromNumber == other.FromNumber &&
               ToNumber == other.ToNumber &&
               Status == other.Status &&
               DateCreated == other.DateCreated &&
               TemplateId == other.TemplateId &&
               TemplateName == other.TemplateName &&
               TriggerId == other.TriggerId &&
               EventId == other.EventId &&
               TriggerName == other.TriggerName &&
               ContactName == other.ContactName &&
               UserName == other.UserName &&
               UserId == other.UserId &&
               IsRead == other.IsRead &&
               IsFirstUnread == other.IsFirstUnread &&
               IsInUnreadZone == other.IsInUnreadZone &&
               Email?.Subject == other.Email?.Subject &&
               Email?.IsTrimmed == other.Email?.IsTrimmed &&
               MediaLinksEqual(MediaLinks, other.MediaLinks);
    }

    /// <summary>
    /// Order-sensitive comparison using each attachment's record equality (Id, MediaUrl,
    /// MediaType); two null lists are equal, while null and non-null are not.
    /// </summary>
    private static bool MediaLinksEqual(List<MessageAttachmentDto>? a, List<MessageAttachmentDto>? b)
    {
        if (ReferenceEquals(a, b)) return true;
        if (a is null || b is null) return false;
        if (a.Count != b.Count) return false;

        for (var i = 0; i < a.Count; i++)
        {
            if (!Equals(a[i], b[i])) return false;
        }

        return true;
    }

    /// <summary>
    /// Each hashed value is also compared in Equals, so equal messages always hash alike;
    /// attachment contents affect equality but not the hash.
    /// </summary>
    public override int GetHashCode()
    {
        /* Only the shallow fields are hashed; the media link list
           contributes its count. */
        var h = new HashCode();
        h.Add(Id);
        h.Add(MessageThreadId);
        h.Add(Status);
        h.Add(Body);
        h.Add(IsRead);
        h.Add(IsFirstUnread);
        h.Add(IsInUnreadZone);
        h.Add(MediaLinks?.Count ?? 0);
        return h.ToHashCode();
    }

    [JsonIgnore] // Exclude from serialization
    public string DisplayDate
    {
        get
        {
            // A missing DateCreated counts as now, so it shows as "Today".
            var messageDate = (DateCreated ?? DateTimeOffset.Now).ToLocalTime();
            var today = DateTimeOffset.Now.Date;
            // Counts calendar days rather than elapsed hours: a message sent at 11:50pm and viewed
            // at 12:10am gives 1, which becomes "Yesterday".
            var daysDifference = (today - messageDate.Date).Days;

            var time = messageDate.ToString("h:mmtt", CultureInfo.CurrentCulture).ToLowerInvariant();
            // A message from 3 days ago shows the weekday name, such as "Monday 2:05pm". A future
            // date gives a negative count and falls through to the full date form.
            return daysDifference switch
            {
                0 => $"Today {time}",
                1 => $"Yesterday {time}",
                >= 2 and <= 7 => $"{messageDate:dddd} {time}",
                _ => $"{messageDate:MM/dd/yyyy} {time}"
            };
        }
    }

    /// <summary>
    /// New messages default to the SMS channel with no attachments.
    /// </summary>
    public MessageDto()
    {
        Kind = ChannelKindEnum.Sms;
        MediaLinks = new List<MessageAttachmentDto>();
    }
}
