namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// What a caller asks the send pipeline to deliver.
/// </summary>
public sealed class EmailSendRequestDto
{
    /// <summary>Channel to send from; <c>0</c> means resolve one.</summary>
    public int ChannelId { get; set; }

    /// <summary>To recipients.</summary>
    public List<EmailAddressDto> To { get; set; } = [];

    /// <summary>Cc recipients.</summary>
    public List<EmailAddressDto> Cc { get; set; } = [];

    /// <summary>Bcc recipients.</summary>
    public List<EmailAddressDto> Bcc { get; set; } = [];

    /// <summary>Subject line as composed.</summary>
    public string Subject { get; set; } = string.Empty;

    /// <summary>HTML body.</summary>
    public string? HtmlBody { get; set; }

    /// <summary>Plain-text body.</summary>
    public string? TextBody { get; set; }

    /// <summary>Attachments to compose as MIME parts.</summary>
    public List<EmailAttachmentDto> Attachments { get; set; } = [];

    /// <summary>Delivery priority.</summary>
    public EmailPriorityEnum Priority { get; set; } = EmailPriorityEnum.Transactional;

    /// <summary>
    /// Sending <see cref="EmailStreamEnum">stream</see> to send on; defaults to
    /// <see cref="EmailStreamEnum.Transactional"/>.
    /// </summary>
    public EmailStreamEnum Stream { get; set; } = EmailStreamEnum.Transactional;

    /// <summary>
    /// Machine-generated mail, as opposed to person-initiated mail.
    /// </summary>
    public bool IsAutomated { get; set; }

    /// <summary>Skips the channel's default Bcc addresses for this send.</summary>
    public bool SkipDefaultBcc { get; set; }

    /// <summary>Linked entity for attribution (0 = none).</summary>
    public int EntityId { get; set; }

    /// <summary>Thread parent: the MessageId this send replies to.</summary>
    public int? InReplyToMessageId { get; set; }

    /// <summary>The email template this was built from, if any.</summary>
    public int? TemplateId { get; set; }

    /// <summary>The trigger that fired the send, if any.</summary>
    public int? TriggerId { get; set; }

    /// <summary>The calendar event this send is for, if any.</summary>
    public int? EventId { get; set; }
}
