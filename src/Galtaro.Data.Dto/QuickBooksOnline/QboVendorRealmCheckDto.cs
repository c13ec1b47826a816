namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Describes the result of checking a local Vendor against the connected
/// QuickBooks Online realm.
/// </summary>
/// <param name="VendorId">
/// The local vendor id. Used as the per-row correlation key on the client.
/// </param>
/// <param name="QboVendorId">
/// The QBO <c>Vendor.Id</c> the local vendor is linked to.
/// </param>
/// <param name="PreviousAccountingId">
/// The accounting id the vendor was previously linked to, or <c>null</c>
/// when there is none.
/// </param>
public record QboVendorRealmCheckDto(
    int VendorId,
    string QboVendorId,
    string? PreviousAccountingId = null
);
