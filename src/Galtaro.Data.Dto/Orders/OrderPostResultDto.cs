namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Result returned by POST /api/orders. Named for what the endpoint is actually
/// called; it is not a post-to-accounting operation.
/// </summary>
public class OrderPostResultDto
{
    public bool Success { get; set; }

    /// <summary>
    /// Nullable; check for null before reading, whatever Success says.
    /// </summary>
    public OrderInformationDto? Order { get; set; }

    /// <summary>
    /// Starts empty rather than null, so callers can iterate it without a check.
    /// </summary>
    public List<string> Errors { get; set; } = [];

    /// <summary>
    /// True when the submitted order's status conflicts with a newer one already saved
    /// in the database (stale tab).
    /// </summary>
    public bool StatusConflict { get; set; }

    /// <summary>
    /// True only when this status conflict came from a client-selected status that can
    /// be overridden through the explicit override endpoint.
    /// </summary>
    public bool Overridable { get; set; }

    /// <summary>
    /// True when the caller has permission to use the explicit status-change override
    /// endpoint for this result.
    /// </summary>
    public bool CanOverride { get; set; }
}
