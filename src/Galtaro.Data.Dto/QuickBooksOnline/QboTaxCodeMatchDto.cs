namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// The QuickBooks Online tax code one Galtaro tax code matches, if any.
/// </summary>
public record QboTaxCodeMatchDto(int TaxCodeCompanyId, string? QboTaxCodeId, string? QboTaxCodeName);
