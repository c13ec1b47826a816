namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// What the send pipeline reports back.
/// </summary>
public sealed class EmailSendResultDto
{
    /// <summary>How the pipeline disposed the message.</summary>
    public EmailSendOutcomeEnum Outcome { get; set; }

    /// <summary>The MessageId row; <c>0</c> when there is none.</summary>
    public int MessageId { get; set; }

    /// <summary>The channel that resolved for the send (0 when no channel could resolve).</summary>
    public int ChannelId { get; set; }

    /// <summary>Provider identifier for correlation.</summary>
    public string? ProviderMessageId { get; set; }

    /// <summary>Failure text when <see cref="Outcome"/> is <see cref="EmailSendOutcomeEnum.Failed"/>.</summary>
    public string? Error { get; set; }

    /// <summary>When a deferred send is expected out, if one was stamped.</summary>
    public DateTime? ScheduledTime { get; set; }

    /// <summary>
    /// True when the failure was the provider rejecting the account's credentials.
    /// </summary>
    public bool AuthFailed { get; set; }
}
