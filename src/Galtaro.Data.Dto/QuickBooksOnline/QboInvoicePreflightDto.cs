namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Live QuickBooks reference data for the multi-select setup checks.
/// </summary>
public record QboInvoicePreflightDto(
    IReadOnlyList<QboInvoicePreflightCustomerDto> Customers,
    IReadOnlyList<QboPreflightItemDto> Items,
    IReadOnlyList<QboInvoicePreflightTaxCodeDto> TaxCodes,
    IReadOnlyList<QboInvoicePreflightInvoiceDto> Invoices,
    int HiddenZeroValueCount = 0
);
