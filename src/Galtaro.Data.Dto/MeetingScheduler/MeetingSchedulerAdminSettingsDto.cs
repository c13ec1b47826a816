namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// Admin settings for the tenant booking page. Provider secrets are write-only here: the server
/// returns only whether they are set and never returns plaintext.
/// </summary>
public class MeetingSchedulerAdminSettingsDto
{
    /// <summary>True when a Teams client secret is configured.</summary>
    public bool TeamsHasSecret { get; set; }

    /// <summary>Write-only Teams client secret. Blank means keep the stored secret.</summary>
    public string? TeamsClientSecret { get; set; }

    /// <summary>True when a Zoom client secret is configured.</summary>
    public bool ZoomHasSecret { get; set; }

    /// <summary>Write-only Zoom client secret. Blank means keep the stored secret.</summary>
    public string? ZoomClientSecret { get; set; }

    /// <summary>True when a Google Meet service-account key is configured.</summary>
    public bool GoogleMeetHasKey { get; set; }

    /// <summary>
    /// Write-only Google Meet service-account JSON key. Blank means keep the stored key.
    /// </summary>
    public string? GoogleMeetServiceAccountJson { get; set; }

    /// <summary>
    /// The tenant's hosted booking-page URL, for the admin page's "open it yourself" link.
    /// </summary>
    public string? BookingPageUrl { get; set; }

    /// <summary>The non-secret booking-page settings and tenant option ids.</summary>
    public MeetingSchedulerCapabilityPayloadDto Settings { get; set; } = new();
}
