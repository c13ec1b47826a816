/*
 * A single battery plan with its pet, date range, renew, delivery and renew-with ids, and its
 * scheduled shipment list.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class BatteryPlanDetailDto
{
    public int Id { get; set; }
    public int PetId { get; set; }
    public string PetName { get; set; } = string.Empty;
    /// <summary>
    /// Non-nullable, so a plan not yet renewed still carries an integer here.
    /// </summary>
    public int RenewedByPlanId { get; set; }
    public DateOnly StartDate { get; set; }
    public DateOnly EndDate { get; set; }
    public int BatteryRenewMethodId { get; set; }
    public int BatteryDeliveryMethodId { get; set; }
    public int RenewWithProductBatteryPlanId { get; set; }
    public List<ScheduledShipmentDto> Shipments { get; set; } = new();
}
