namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Outcome of a soft <c>Velrerix.DeleteOrder</c> call. Mirrors the proc's
/// <c>{Deleted, Reason}</c> shape, plus a flag for the last-battery soft
/// guard so the caller can prompt before retrying with force=true.
/// </summary>
public class OrderDeleteResultDto
{
    /// <summary>
    /// Check RequiresBatteryReturnConfirmation before retrying with force=true; a Reason alone
    /// carries no retry hint.
    /// </summary>
    public bool Deleted { get; set; }
    public string? Reason { get; set; }

    /// <summary>True when the proc refused because deleting this order would
    /// leave a used battery disabled with no open replacement.</summary>
    public bool RequiresBatteryReturnConfirmation { get; set; }
    public int SentBatteryCount { get; set; }
    /// <summary>
    /// Nullable, so a missing return order is null rather than zero.
    /// </summary>
    public int? BatteryReturnOrderId { get; set; }
}
