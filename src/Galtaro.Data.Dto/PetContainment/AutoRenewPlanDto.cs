namespace Galtaro.Data.Dto.PetContainment;

public class AutoRenewPlanDto
{
    public int PlanId { get; set; }
    public string PetName { get; set; } = string.Empty;
    public int DeliveryMethodId { get; set; }
    /// <summary>
    /// DateOnly, so the new start date carries no time of day or time zone.
    /// </summary>
    public DateOnly NewStartDate { get; set; }
    /// <summary>The plan's current model (SKU), carried forward to the renewal order item.</summary>
    public int ProductId { get; set; }
    public string Sku { get; set; } = string.Empty;
    /// <summary>The plan's current unit price, charged as the renewal item price.</summary>
    public decimal Price { get; set; }
}
