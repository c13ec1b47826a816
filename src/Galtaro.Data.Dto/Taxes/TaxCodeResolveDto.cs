namespace Galtaro.Data.Dto.Taxes;

/// <summary>
/// Asks for the sales tax code matching a 'Ship To' destination.
/// </summary>
public class TaxCodeResolveRequestDto
{
    /// <summary>
    /// Entity whose ship-to destination is to be rated.
    /// </summary>
    public int EntityId { get; set; }

    public TaxCodeResolveAddressDto? ShipTo { get; set; }

    /// <summary>
    /// Set for requests made as part of a batch.
    /// </summary>
    public bool Batch { get; set; }
}

public class TaxCodeResolveResultDto
{
    /// <summary>The resolved sales tax code, or null when the destination could not be rated.</summary>
    public int? TaxCodeId { get; set; }
}
