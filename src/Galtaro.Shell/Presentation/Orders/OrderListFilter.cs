namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// The filters of the entity's order list: an order-date range, the order type and status, and a
/// search text (all optional). The list reloads from page 1 when it changes.
/// </summary>
public sealed record OrderListFilter(
    DateOnly? From,
    DateOnly? To,
    int? TypeId,
    int? StatusId,
    string? Search)
{
    /// <summary>No filter: every order of the entity.</summary>
    public static OrderListFilter None { get; } = new(null, null, null, null, null);
}
