/*
 * Groups e-signature connection settings; only BaseUrl and ApiKey default to empty strings, while
 * every other value is nullable and left unset.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ESignature;

public class ESignatureCapabilityPayloadDto
{
    public string BaseUrl { get; set; } = string.Empty;

    public string ApiKey { get; set; } = string.Empty;

    public string? TeamUrl { get; set; }

    public int? DefaultTemplateId { get; set; }

    public string? WebhookSecret { get; set; }

    public string? PortalUserEmail { get; set; }

    public string? PortalUserPassword { get; set; }

    /// <summary>
    /// Null, not an empty list, when unset.
    /// </summary>
    public List<string>? NotificationEmails { get; set; }
}
