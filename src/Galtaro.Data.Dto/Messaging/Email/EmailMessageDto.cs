namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// A message as the email module moves it end to end: composed by a caller, handed to the provider,
/// and surfaced again from inbound polling.
/// </summary>
public sealed class EmailMessageDto
{
    /// <summary>The presented sender — address plus optional display name.</summary>
    public EmailAddressDto From { get; set; } = new(string.Empty);

    /// <summary>Primary recipients.</summary>
    public List<EmailAddressDto> To { get; set; } = [];

    /// <summary>Carbon-copy recipients.</summary>
    public List<EmailAddressDto> Cc { get; set; } = [];

    /// <summary>Blind-carbon-copy recipients.</summary>
    public List<EmailAddressDto> Bcc { get; set; } = [];

    /// <summary>Subject line as composed.</summary>
    public string? Subject { get; set; }

    /// <summary>Optional Reply-To address; allowed to differ from <see cref="From"/>.</summary>
    public string? ReplyTo { get; set; }

    /// <summary>HTML body as composed by the caller.</summary>
    public string? HtmlBody { get; set; }

    /// <summary>Plain-text body.</summary>
    public string? TextBody { get; set; }

    /// <summary>True when the HTML was trimmed.</summary>
    public bool IsTrimmed { get; set; }

    /// <summary>True for machine-generated mail.</summary>
    public bool IsAutomated { get; set; }

    /// <summary>Delivery priority.</summary>
    public EmailPriorityEnum Priority { get; set; }

    /// <summary>Defer time for a scheduled send; <c>null</c> otherwise.</summary>
    public DateTime? ScheduledTime { get; set; }

    /// <summary>
    /// The RFC 822 Message-ID; <c>null</c> until one has been stamped.
    /// </summary>
    public string? InternetMessageId { get; set; }

    /// <summary>
    /// The provider's identifier for the stored/sent message.
    /// </summary>
    public string? ProviderMessageId { get; set; }
}
