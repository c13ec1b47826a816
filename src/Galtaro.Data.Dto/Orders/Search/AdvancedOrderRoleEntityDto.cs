namespace Galtaro.Data.Dto.Orders.Search;

/// <summary>
/// An order-role party projected for the advanced search grid (Order Entity join).
/// Carries only what the grid's role columns and role filter need.
/// </summary>
public class AdvancedOrderRoleEntityDto
{
    public int OrderRoleId { get; set; }

    public int EntityId { get; set; }

    /// <summary>
    /// Nullable display name; a party row may come back without one.
    /// </summary>
    public string? FileAs { get; set; }
}
