namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// An invoice to write to QuickBooks Desktop.
/// </summary>
public class QbInvoiceDto
{
    public int Id { get; set; }
    // The customer and tax code the invoice was built from (Galtaro ids), read by the desktop list writer.
    public int EntityId { get; set; }
    public int TaxCodeCompanyId { get; set; }
    public string CustomerFullName { get; set; } = string.Empty;
    public DateTime? TransactionDate { get; set; }
    public string? RefNumber { get; set; }
    public string? TaxCodeName { get; set; }
    public List<QbInvoiceDetailDto> Details { get; set; } = new();
}
