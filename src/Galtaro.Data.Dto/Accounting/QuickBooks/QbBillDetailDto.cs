namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// One line of a QuickBooks Desktop bill.
/// </summary>
public class QbBillDetailDto
{
    public string? ItemFullName { get; set; }
    // The Galtaro product_company_id the line was built from, read by the desktop list writer.
    public int ProductCompanyId { get; set; }
    public string? Description { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? Cost { get; set; }
}
