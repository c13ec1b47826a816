namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A QBO tax agency record.
/// </summary>
public record QboTaxAgencyDto(string? Id, string? Name);
