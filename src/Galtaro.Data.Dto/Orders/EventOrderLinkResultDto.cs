namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Result of <c>Velrerix.LinkOrderToEvent</c>. On success, <see cref="Success"/> is
/// <c>true</c>; on any refusal (already linked, no capacity, no sellable qty), it
/// flips to <c>false</c> and <see cref="Message"/> carries the human-readable
/// reason — web surfaces it to the operator as a toast/alert verbatim. The
/// <see cref="EntityId"/> field is the work Entity created when linking
/// succeeded (or a pre-existing one when the link was already in place); 0 when
/// no entity exists yet (refusal path).
/// </summary>
public class EventOrderLinkResultDto
{
    public bool Success { get; set; }
    public string? Message { get; set; }
    /// <summary>
    /// An already-linked order can return a non-zero EntityId on refusal, so check Success, not
    /// EntityId, for the outcome.
    /// </summary>
    public int EntityId { get; set; }
}
