/*
 * Compact battery plan row: its date range and how many shipments it has.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class PetBatteryPlanSummaryDto
{
    public int Id { get; set; }
    public DateOnly StartDate { get; set; }
    public DateOnly EndDate { get; set; }
    public int ShipmentCount { get; set; }
}
