namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// A status reported by an external provider for an opportunity.
/// </summary>
public class OpportunityExternalStatusDto
{
    public string Status { get; set; } = string.Empty;
    /// <summary>
    /// NotificationId is optional; Status defaults to empty rather than null.
    /// </summary>
    public string? NotificationId { get; set; }
}
