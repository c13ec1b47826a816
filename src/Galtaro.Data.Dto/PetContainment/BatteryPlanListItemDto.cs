namespace Galtaro.Data.Dto.PetContainment;

public class BatteryPlanListItemDto
{
    public int Id { get; set; }
    public int OrderId { get; set; }
    public int PetId { get; set; }
    public string PetName { get; set; } = string.Empty;
    public int RenewedByPlanId { get; set; }

    /// <summary>Lifecycle status within the replacement chain: identifies the current plan and
    /// classifies superseded ones as skipped, the last plan at expiry as expired.</summary>
    public BatteryPlanStatus Status { get; set; }
    public DateOnly StartDate { get; set; }
    public DateOnly EndDate { get; set; }
    public int BatteryRenewMethodId { get; set; }
    /// <summary>
    /// Each Name field is nullable display text for the Id beside it; a missing name arrives as
    /// null.
    /// </summary>
    public string? RenewMethodName { get; set; }
    public int BatteryDeliveryMethodId { get; set; }
    public string? DeliveryMethodName { get; set; }
    public int RenewWithProductBatteryPlanId { get; set; }
    public string? RenewWithName { get; set; }
}
