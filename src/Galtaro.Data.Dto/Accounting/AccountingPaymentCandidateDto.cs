/*
 * Holds one payment tied to an order: customer, date, amount, accounting status with message, and
 * an accounting id that may be null.
 */
namespace Galtaro.Data.Dto.Accounting;

public record AccountingPaymentCandidateDto(
    int PaymentId,
    int OrderId,
    string CustomerName,
    DateTime PaymentDate,
    decimal Amount,
    int AccountingStatusId,
    string AccountingStatusMessage,
    string? AccountingId);
