/*
 * Holds one packing slip list row, with a line count in place of the lines and nullable ship and
 * receive dates.
 */
namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// A packing slip as listed.
/// </summary>
public class PurchaseOrderPackingSlipListItemDto
{
    public int Id { get; set; }
    public int PurchaseOrderId { get; set; }
    public int StatusId { get; set; }
    public string? StatusName { get; set; }
    public DateOnly? DateShipped { get; set; }
    public DateOnly? DateReceived { get; set; }
    public int ItemCount { get; set; }
    /// <summary>
    /// Carried as given, not derived here.
    /// </summary>
    public decimal Total { get; set; }
}
