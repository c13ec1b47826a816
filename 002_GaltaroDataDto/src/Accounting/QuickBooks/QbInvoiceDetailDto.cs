namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// One line of a QuickBooks Desktop invoice.
/// </summary>
public class QbInvoiceDetailDto
{
    public string? ItemFullName { get; set; }
}
