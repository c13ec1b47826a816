using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// The designer report gallery: the catalog slugs grouped by category plus the
/// slugs that are gated for the current user.
/// </summary>
[NotMapped]
public sealed record ReportDesignerGalleryDto
{
    public IReadOnlyList<ReportCategoryDto> Categories { get; init; } = [];

    /// <summary>
    /// Codes listed here are locked for the current user even though they may also appear under
    /// Categories; the list defaults to empty rather than null.
    /// </summary>
    public IReadOnlyList<string> GatedReportCodes { get; init; } = [];
}

/// <summary>
/// A named mailbox: a To/Cc/Bcc entry. <see cref="Name"/> is optional.
/// </summary>
[NotMapped]
public sealed record EmailRecipientDto
{
    public string? Name { get; init; }

    public string Email { get; init; } = string.Empty;

    public override string ToString() =>
        string.IsNullOrWhiteSpace(Name) ? Email : $"{Name} <{Email}>";
}

/// <summary>
/// The Send Email dialog's default values: subject, body, initial To/Cc/Bcc and
/// the recipient choice lists. <see cref="From"/> is the stored sender address;
/// <see cref="NoSenderMessage"/> and <see cref="Reconnect"/> describe a missing sender.
/// </summary>
[NotMapped]
public sealed record ReportEmailDraft
{
    public string Subject { get; init; } = string.Empty;

    public string Body { get; init; } = string.Empty;

    public IReadOnlyList<EmailRecipientDto> To { get; init; } = [];

    public IReadOnlyList<EmailRecipientDto> Cc { get; init; } = [];

    public IReadOnlyList<EmailRecipientDto> Bcc { get; init; } = [];

    public IReadOnlyList<EmailRecipientDto> AddressBook { get; init; } = [];

    public IReadOnlyList<EmailRecipientDto> Employees { get; init; } = [];

    public string? From { get; init; }

    public string? NoSenderMessage { get; init; }

    /// <summary>
    /// Set together with NoSenderMessage when no sender is stored; From is then expected to be
    /// null.
    /// </summary>
    public ReportEmailReconnectDto? Reconnect { get; init; }

    /// <summary>
    /// Kept apart from Cc and Bcc, which hold the dialog's initial values, while these hold the
    /// standing defaults.
    /// </summary>
    public IReadOnlyList<EmailRecipientDto> DefaultCc { get; init; } = [];

    public IReadOnlyList<EmailRecipientDto> DefaultBcc { get; init; } = [];

    public string AttachmentName { get; init; } = string.Empty;
}

/// <summary>One send: to, optional cc/bcc, subject and body, and the report's
/// parameter values.</summary>
[NotMapped]
public sealed record ReportEmailSendRequest
{
    public IReadOnlyList<EmailRecipientDto> To { get; init; } = [];

    public IReadOnlyList<EmailRecipientDto> Cc { get; init; } = [];

    public IReadOnlyList<EmailRecipientDto> Bcc { get; init; } = [];

    public string Subject { get; init; } = string.Empty;

    public string Body { get; init; } = string.Empty;

    /// <summary>Parameter/entity values for report variables.</summary>
    public Dictionary<string, string> Parameters { get; init; } = [];

    /// <summary>
    /// Both ids are nullable, so a request may target no particular entity or company.
    /// </summary>
    public int? EntityId { get; init; }

    public int? CompanyId { get; init; }

    /// <summary>PDF file name.</summary>
    public string AttachmentName { get; init; } = string.Empty;
}

/// <summary>The user's own email signature.</summary>
[NotMapped]
public sealed record EmailSignatureDto
{
    /// <summary>The signature's text.</summary>
    public string? Text { get; init; }
}

/// <summary>Send outcome. On a missing mailbox <see cref="Reconnect"/> is set and
/// <see cref="Sent"/> false, so the client names it and can retry.</summary>
[NotMapped]
public sealed record ReportEmailResult
{
    /// <summary>
    /// False with Reconnect set means the mailbox was missing; Message carries the text to show.
    /// </summary>
    public bool Sent { get; init; }

    public string? Message { get; init; }

    public ReportEmailReconnectDto? Reconnect { get; init; }
}
