using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// MultiplierText shows Multiplier as a percent with at most two decimals, in the current culture:
/// 0.025 gives "2.5%", 0.1 gives "10%", and null gives an empty string.
/// </summary>
public class CommissionDto : IHasIntId
{
    public int Id { get; set; }
    public string? Name { get; set; }

    public int CommissionTypeId { get; set; }
    public string? CommissionTypeName { get; set; }

    public int OrderRoleId { get; set; }
    public string? OrderRoleName { get; set; }

    public int PurchaseOrderProductId { get; set; }
    public string? PurchaseOrderProductName { get; set; }

    /// <summary>
    /// For Percentage commissions: whether the commission applies to all SKUs,
    /// or only to upsell line items (anything outside PurchaseOrderProduct).
    /// </summary>
    public bool IncludeUpsell { get; set; }

    /// <summary>
    /// Percentage rate as a decimal (e.g., 0.025 = 2.5%). Null for Flat rows.
    /// </summary>
    public decimal? Multiplier { get; set; }

    // Display-only — derived from Multiplier and not serialized.
    [JsonIgnore]
    public string MultiplierText => Multiplier.HasValue
        ? (Multiplier.Value * 100m).ToString("0.##") + "%"
        : string.Empty;
}
