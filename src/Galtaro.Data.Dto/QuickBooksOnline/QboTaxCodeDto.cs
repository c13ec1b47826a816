namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>Summary of a QuickBooks tax code.</summary>
public record QboTaxCodeDto(
    string Id,
    string Name,
    bool Active,
    bool TaxGroup,
    string Description);
