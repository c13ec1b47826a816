using System.Collections.Generic;

namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// One recipient of a broadcast template send. The recipient's personal data (name, amounts, links)
/// lives in <see cref="Data"/> and is merged onto the template body.
/// </summary>
public class SendTemplateRecipientDto
{
    /// <summary>Contact (client) this recipient resolves to, if any.</summary>
    public int? EntityId { get; set; }

    /// <summary>Display name of the recipient.</summary>
    public string? ContactName { get; set; }

    /// <summary>Phone number for this recipient.</summary>
    public string To { get; set; } = string.Empty;

    /// <summary>Per-recipient template substitutions, e.g. name, amount_due, payment_link.</summary>
    public Dictionary<string, object> Data { get; set; } = [];
}
