/*
 * Positional record pairing a customer id and an optional accounting id with two flags,
 * NeedsCreate and NeedsUpdate.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerSyncStateDto(
    int CustomerId,
    string? AccountingId,
    bool NeedsCreate,
    bool NeedsUpdate);
