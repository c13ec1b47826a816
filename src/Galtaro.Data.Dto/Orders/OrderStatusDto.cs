using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Order status reference data. The statuses themselves are the fixed
/// OrderStatusEnum constants - this DTO carries the id/name pair the client-side
/// plumbing (query filters, combo entries) expects, sourced from that enum.
/// </summary>
public class OrderStatusDto : IHasIntId
{
    public int Id { get; set; }

    /// <summary>
    /// Defaults to empty, so an entry without a name renders as empty text.
    /// </summary>
    public string Name { get; set; } = string.Empty;
}
