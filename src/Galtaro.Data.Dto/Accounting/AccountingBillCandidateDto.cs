/*
 * Holds one packing slip as a bill: vendor, date, total, accounting status with message, and an
 * accounting id that may be null.
 */
namespace Galtaro.Data.Dto.Accounting;

public record AccountingBillCandidateDto(
    int PackingSlipId,
    string VendorName,
    DateTime BillDate,
    decimal Total,
    int AccountingStatusId,
    string AccountingStatusMessage,
    string? AccountingId);
