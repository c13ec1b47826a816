namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// Create/update shape for an email channel. Settings are plaintext; secrets go in <see cref="Secrets"/>.
/// </summary>
public sealed class EmailChannelUpsertDto
{
    /// <summary>Authored ref — required on create, immutable after.</summary>
    public string? Name { get; set; }

    /// <summary>Friendly label shown in the UI.</summary>
    public string? DisplayName { get; set; }

    /// <summary>The presented From address.</summary>
    public string Address { get; set; } = string.Empty;

    /// <summary>Delivery provider.</summary>
    public EmailProviderEnum ProviderType { get; set; }

    /// <summary>
    /// Sending <see cref="EmailStreamEnum">stream</see> for the channel — its transport.
    /// </summary>
    public EmailStreamEnum Stream { get; set; } = EmailStreamEnum.Transactional;

    /// <summary>Personal channels restricted to this user; <c>null</c> for shared.</summary>
    public int? OwnerUserId { get; set; }

    /// <summary>Whether this channel may carry unattended sends, not just person-initiated ones.</summary>
    public bool AllowAutomatedMail { get; set; }

    /// <summary>Per-user daily cap on unattended automated sends; <c>null</c> for no cap.</summary>
    public int? DailyCap { get; set; }

    /// <summary>Max unattended automated sends per hour across the company; <c>null</c> for no pacing.</summary>
    public int? PacingPerHour { get; set; }

    /// <summary>User ids who monitor this shared channel. <c>null</c> when not set; an explicit list otherwise (empty = nobody).</summary>
    public List<int>? MonitorUserIds { get; set; }

    /// <summary>
    /// Plaintext provider settings (host/port/tenant/region).
    /// Never put secrets here — use <see cref="Secrets"/>.
    /// </summary>
    public Dictionary<string, string> Settings { get; set; } = [];

    /// <summary>
    /// Secret settings (password, client secret, refresh token, app password).
    /// </summary>
    public Dictionary<string, string> Secrets { get; set; } = [];

    /// <summary>Addresses to Bcc on every send.</summary>
    public List<string> DefaultBcc { get; set; } = [];
}
