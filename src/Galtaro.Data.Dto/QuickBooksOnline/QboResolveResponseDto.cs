/*
 * Positional result record with a success flag, an accounting id string and an error message.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboResolveResponseDto(bool Success, string AccountingId, string ErrorMessage);
