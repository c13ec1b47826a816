namespace Galtaro.Data.Dto.NorsaTra;

/// <summary>
/// Defaults to zero, the unset value, when the payload omits the category.
/// </summary>
public class NorsaTraCapabilityPayloadDto
{
    // The category the deposit lands in. 0 = unset.
    public int DepositedCategoryId { get; set; }
}
