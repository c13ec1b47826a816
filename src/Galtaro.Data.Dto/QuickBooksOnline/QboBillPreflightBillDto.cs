/*
 * Carries one packing slip's bill with its vendor and item readiness flags, accounting status,
 * detail lines and an optional shipping problem, which defaults to null.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboBillPreflightBillDto(
    int PackingSlipId,
    string VendorName,
    int VendorId,
    DateTime BillDate,
    decimal Total,
    string BillIdentifier,
    string? AccountingId,
    int AccountingStatusId,
    string AccountingStatusMessage,
    bool VendorReady,
    bool ItemsReady,
    IReadOnlyList<QboBillPreflightDetailDto> Details,
    string? ShippingProblem = null);
