/*
 * Holds one order as an invoice: customer, date, total, accounting status with message, and an
 * accounting id that may be null.
 */
namespace Galtaro.Data.Dto.Accounting;

public record AccountingInvoiceCandidateDto(
    int OrderId,
    string CustomerName,
    DateTime OrderDate,
    decimal Total,
    int AccountingStatusId,
    string AccountingStatusMessage,
    string? AccountingId);
