/*
 * Battery send method lookup, grouped under a delivery method, with an optional inventory-adjust
 * flag.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

public class SendMethodDto : IHasIntId
{
    public int Id { get; set; }
    public int DeliveryMethodId { get; set; }
    public string Name { get; set; } = string.Empty;
    public bool? AdjustInventory { get; set; }
}
