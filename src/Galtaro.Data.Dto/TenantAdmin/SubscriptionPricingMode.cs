namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// Whether an entitlement is priced by quantity or by tier.
/// </summary>
[System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter<SubscriptionPricingMode>))]
public enum SubscriptionPricingMode
{
    /// <summary>
    /// Priced by quantity.
    /// </summary>
    Quantity = 0,

    /// <summary>
    /// Priced by tier.
    /// </summary>
    Tier = 1,
}
