/*
 * Immutable response record whose only value is the integer Updated.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSetTaxAgencyResponseDto(int Updated);
