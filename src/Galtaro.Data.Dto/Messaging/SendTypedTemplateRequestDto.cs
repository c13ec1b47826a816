using System.Collections.Generic;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// A broadcast of one template to many recipients.
///
/// Each recipient carries its own content, so a recipient and its data can never drift apart.
/// ProviderKey says explicitly which provider the send goes out through.
/// </summary>
public class SendTypedTemplateRequestDto
{
    public int TemplateId { get; set; }

    public int FromSmsNumber { get; set; }

    /// <summary>
    /// Marked required, so an object initializer must set ProviderKey; no default provider is
    /// assumed.
    /// </summary>
    public required ProviderKey ProviderKey { get; set; }

    /// <summary>
    /// Template source for a template that is not a saved row.
    /// </summary>
    public string TemplateBody { get; set; } = string.Empty;

    /// <summary>
    /// Recipients start as an empty list, not null.
    /// </summary>
    public List<SendTemplateRecipientDto> Recipients { get; set; } = [];
}
