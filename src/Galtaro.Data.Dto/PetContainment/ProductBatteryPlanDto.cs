/*
 * Battery plan product: a name, how many shipments it contains, and months between shipments.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

public class ProductBatteryPlanDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int NumberOfShipments { get; set; }
    public int ShipmentFrequencyMonths { get; set; }
}
