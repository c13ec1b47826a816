/*
 * Positional record of a QBO tax code's non-nullable Id, Name and Description strings plus its
 * Active and TaxGroup flags.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboTaxCodeResponseDto(string Id, string Name, bool Active, string Description, bool TaxGroup);
