namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// One option the client proposes. Carries no price and no label.
/// Key + one of Quantity / TierIndex is the whole contract.
/// </summary>
public sealed class SubscriptionPickDto
{
    /// <summary>
    /// Matched to catalog item keys case-insensitively by the snapshot builder.
    /// </summary>
    public string Key { get; set; } = string.Empty;
    /// <summary>
    /// Read for quantity-priced items; TierIndex is read for tier-priced items.
    /// </summary>
    public decimal? Quantity { get; set; }
    public int? TierIndex { get; set; }
}

/// <summary>
/// The full picks list, saved wholesale.
/// </summary>
public sealed class SaveTenantSubscriptionRequestDto
{
    public List<SubscriptionPickDto> Picks { get; set; } = new();
}
