namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// Battery fulfillment counted by SKU, delivery and send method.
/// </summary>
public class FulfillmentSummaryRowDto
{
    public string Sku { get; set; } = string.Empty;
    public string? DeliveryMethod { get; set; }
    public string? SendMethod { get; set; }
    public int Quantity { get; set; }
}
