/*
 * Bill sent to QuickBooks Desktop, linked to its Galtaro purchase order, vendor entity and
 * company, with its line details and an optional problem text.
 */
namespace Galtaro.Data.Dto.Accounting.QuickBooks;

/// <summary>
/// A bill to write to QuickBooks Desktop.
/// </summary>
public class QbBillDto
{
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public string? AccountsPayable { get; set; }
    public string? BillIdentifier { get; set; }
    public DateOnly? DueDate { get; set; }
    public int EntityId { get; set; }
    public string? VendorAccountingId { get; set; }
    public decimal Total { get; set; }
    public DateOnly? BillDate { get; set; }
    public string Name { get; set; } = string.Empty;
    public int PurchaseOrderId { get; set; }
    public QbBatchDto? Batch { get; set; }
    /// <summary>
    /// Starts as an empty list, so a new bill has no lines rather than null.
    /// </summary>
    public List<QbBillDetailDto> Details { get; set; } = new();
    public string? Problem { get; set; }
    public string? ClassFullName { get; set; }
}
