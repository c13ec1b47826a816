namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Verdict for one linked invoice, and the raw facts behind it.
/// </summary>
public record QboInvoiceLinkRowDto(
    int OrderId,
    string? AccountingId,
    DateTime? SentUtc,
    QboInvoiceLinkVerdict Verdict,
    string? QboDocNumber,
    string? QboCustomerName,
    string? GaltaroCustomerName,
    string Explanation
);
