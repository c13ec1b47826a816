/*
 * Immutable record holding an order's header, accounting status, three readiness flags and payment
 * figures, plus its line records as a read-only list.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline
{
    /// <summary>
    /// Total is taken as passed in; nothing here checks it against the sum of the Details line
    /// totals.
    /// </summary>
    public record QboInvoicePreflightInvoiceDto(
        int OrderId,
        string CustomerName,
        int CustomerId,
        System.DateTime OrderDate,
        decimal Total,
        string AccountingId,
        int AccountingStatusId,
        string AccountingStatusMessage,
        int TaxCodeId,
        string TaxCodeName,
        bool CustomerReady,
        bool ItemsReady,
        bool TaxCodeReady,
        decimal AmountPaid,
        bool HasAdvancePayments,
        System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.QuickBooksOnline.QboInvoicePreflightDetailDto> Details
    );
}
