namespace Galtaro.Data.Dto.Reporting;

// Boundary shape for the report email-status summary's
// needs-reconnecting lookup.
public sealed record ReportEmailReconnectDto
{
    public int ChannelId { get; init; }
    /// <summary>
    /// Defaults to an empty string, so a reply built without an address never carries null.
    /// </summary>
    public string Address { get; init; } = string.Empty;
    public bool SignIn { get; init; }
    public bool CanReconnect { get; init; }
}
