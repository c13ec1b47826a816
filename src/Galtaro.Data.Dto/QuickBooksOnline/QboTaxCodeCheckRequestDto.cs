namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Tax codes to check in QuickBooks Online.
/// </summary>
public record QboTaxCodeCheckRequestDto(int CompanyId, IReadOnlyList<int> TaxCodeCompanyIds);
