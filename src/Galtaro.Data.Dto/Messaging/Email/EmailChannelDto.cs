namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// Read shape for a channel in the admin/settings UI — never carries secrets, only a
/// <see cref="HasSecrets"/> flag so the client knows a password/key is already stored.
/// </summary>
public sealed class EmailChannelDto
{
    /// <summary>Primary key.</summary>
    public int Id { get; set; }

    /// <summary>Authored ref (e.g. <c>corp-nominative</c>); server-assigned for a new channel.</summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>Friendly label shown in the UI.</summary>
    public string? DisplayName { get; set; }

    /// <summary>The presented From address.</summary>
    public string Address { get; set; } = string.Empty;

    /// <summary>Delivery provider.</summary>
    public EmailProviderEnum ProviderType { get; set; }

    /// <summary>
    /// Sending <see cref="EmailStreamEnum">stream</see> the channel sends on — its transport.
    /// </summary>
    public EmailStreamEnum Stream { get; set; } = EmailStreamEnum.Transactional;

    /// <summary>Whether the channel is for the whole company or reserved for one user's mail.</summary>
    public EmailChannelPurposeEnum Purpose { get; set; }

    /// <summary>The personal user; <c>null</c> for a shared channel.</summary>
    public int? OwnerUserId { get; set; }

    /// <summary>The personal user's display name, when there is one.</summary>
    public string? OwnerUserName { get; set; }

    /// <summary>True for a channel any signed-in user may send from.</summary>
    public bool IsShared => OwnerUserId is null;

    /// <summary>
    /// Provider settings (host/port/tenant/region). Never contains secrets; <see cref="HasSecrets"/>
    /// says whether some are stored.
    /// </summary>
    public Dictionary<string, string> Settings { get; set; } = [];

    /// <summary>True when secrets are stored — the UI shows "set"/"edit" rather than a blank.</summary>
    public bool HasSecrets { get; set; }

    /// <summary>Whether this channel may carry unattended sends, not just person-initiated ones.</summary>
    public bool AllowAutomatedMail { get; set; }

    /// <summary>Whether the channel has been verified.</summary>
    public bool IsVerified { get; set; }

    /// <summary>Delivery '<see cref="EmailChannelHealthEnum"/>'.</summary>
    public EmailChannelHealthEnum HealthStatus { get; set; }

    /// <summary>Health explanation, when there is one.</summary>
    public string? HealthMessage { get; set; }

    /// <summary>Last successful sync time, when applicable.</summary>
    public DateTime? LastSyncTime { get; set; }

    /// <summary>Most recent successful send, or <c>null</c> if never used.</summary>
    public DateTime? LastSendTime { get; set; }

    /// <summary>Per-user daily cap on unattended automated sends, or <c>null</c> for no cap.</summary>
    public int? DailyCap { get; set; }

    /// <summary>The '<see cref="EmailChannelDailyCapPresetEnum"/>' the picker last chose; <c>null</c> until a picker wrote one.</summary>
    public int? DailyCapPreset { get; set; }

    /// <summary>Max unattended automated sends per hour across the company, or <c>null</c> for no pacing.</summary>
    public int? PacingPerHour { get; set; }

    /// <summary>Address(es) also copied on every send.</summary>
    public List<string> DefaultBcc { get; set; } = [];

    /// <summary>
    /// Whether the channel is send-only: no inbox, sender-only in the channel dropdown.
    /// </summary>
    public bool SendOnly { get; set; }

    /// <summary>Whether the channel can be sent from.</summary>
    public bool CanSend { get; set; }

    /// <summary>Whether the channel's inbox can be polled.</summary>
    public bool CanReceive { get; set; }

    /// <summary>Whether the channel supports backfill.</summary>
    public bool CanBackfill { get; set; }

    /// <summary>Messages this channel sent in its current quota day.</summary>
    public int SentToday { get; set; }

    /// <summary>Messages on the channel.</summary>
    public int NumMessages { get; set; }

    /// <summary>Unread messages on the channel.</summary>
    public int NumUnread { get; set; }

    /// <summary>User ids who monitor this shared channel; empty when it's personal.</summary>
    public List<int> MonitorUserIds { get; set; } = [];

    /// <summary>Whether this is the system transactional channel.</summary>
    public bool IsSystemDefault { get; set; }

    /// <summary>Whether this is the signed-in user's own default channel for their personal side.</summary>
    public bool IsUserDefault { get; set; }
}
