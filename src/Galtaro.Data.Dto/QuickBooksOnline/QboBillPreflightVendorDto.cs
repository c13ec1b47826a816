/*
 * Immutable per-vendor record; AccountingId may be null, and two flags mark create or update.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboBillPreflightVendorDto(
    int VendorId,
    string Name,
    string? AccountingId,
    bool NeedsCreate,
    bool NeedsUpdate);
