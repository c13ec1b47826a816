/*
 * Battery product lookup row identified by Id and shown by Symbol.
 */
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Data.Dto.PetContainment;

public class ProductBatteryDto : IHasIntId
{
    public int Id { get; set; }
    public string Symbol { get; set; } = string.Empty;
}
