namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// A filter the order-form upsell footer can browse upsell products by
/// (ProductFilter).
/// </summary>
public class UpsellFilterDto
{
    /// <summary>
    /// Id and name of one product filter; FilterName defaults to empty.
    /// </summary>
    public int FilterId { get; set; }

    public string FilterName { get; set; } = string.Empty;
}
