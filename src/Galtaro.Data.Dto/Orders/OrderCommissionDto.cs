namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Employee commission row on a specific order, as rendered by the Commissions
/// page. Subset of the <c>OrderCommission</c> entity, serialized by the
/// Velrerix.GetOrderCommissions proc; an empty order returns an empty list, not 404.
///
/// DERIVED FIELDS (populated by the proc, not stored):
///   ProductSku,
///   CommissionName, CommissionTypeName, OrderRoleName,
///   EmployeeName,
///   Rate,  RateKind, Amount.
///
/// Amount computation:
///   Flat:       Amount = Commission.Amount                     RateKind = "Flat"
///   Percentage: Amount = OrderItem.Amount × Commission.Multiplier
///                                                             RateKind = "Percentage"
/// </summary>
public class OrderCommissionDto
{
    /// <summary>
    /// RateKind is matched as text, so consumers must compare exactly "Flat" or "Percentage".
    /// </summary>
    public int Id { get; set; }
    public int OrderId { get; set; }
    /// <summary>
    /// Amount is derived from this line's OrderItem: at a rate of 0.03 on a 1200.00 item, Amount is
    /// 36.00; a Flat rate of 50.00 gives 50.00.
    /// </summary>
    public int OrderItemId { get; set; }
    public int EmployeeId { get; set; }

    // Denormalized lookups (server-resolved):
    public string? EmployeeName { get; set; }
    public string? ProductSku { get; set; }
    public string? CommissionName { get; set; }
    public string? CommissionTypeName { get; set; }
    public string? OrderRoleName { get; set; }

    /// <summary>Flat: dollar per unit. Percentage: decimal fraction (0.03 = 3%). Null if neither applies.</summary>
    public decimal? Rate { get; set; }

    /// <summary>"Flat" or "Percentage". Drives how the Rate chip renders + how Amount is derived.</summary>
    public string? RateKind { get; set; }

    /// <summary>Resolved dollar value of the commission on the current order line.</summary>
    public decimal Amount { get; set; }
}
