namespace Galtaro.Data.Dto.Taxes;

/// <summary>
/// The ship-to address a tax code is resolved for.
/// </summary>
public class TaxCodeResolveAddressDto
{
}
