/*
 * Immutable positional record pairing a customer id with a success flag, an optional accounting id
 * and an optional message.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerResolveResultDto(
    int CustomerId,
    bool Success,
    string? AccountingId,
    string? Message);
