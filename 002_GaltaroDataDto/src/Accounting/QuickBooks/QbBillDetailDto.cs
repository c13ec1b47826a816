namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// One line of a QuickBooks Desktop bill.
/// </summary>
public class QbBillDetailDto
{
    public string? ItemFullName { get; set; }
    public string? Description { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? Cost { get; set; }
}
