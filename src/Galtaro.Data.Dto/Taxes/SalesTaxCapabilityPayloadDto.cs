/*
 * Sales tax capability payload: an optional country and a list of company ids.
 */
namespace Galtaro.Data.Dto.Taxes;

public class SalesTaxCapabilityPayloadDto
{
    public string? Country { get; set; }
    public List<int> ZipLookupCompanyIds { get; set; } = new();
}
