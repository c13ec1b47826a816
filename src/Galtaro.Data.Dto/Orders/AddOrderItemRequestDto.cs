namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Request for <c>Velrerix.AddOrderItem</c>, adding a new line to an existing order.
/// Used by Add Items <em>and</em> Quick Sale (Quick Sale reuses the same
/// proc against the CASH CUSTOMER's ad-hoc order rather than ringing up
/// against a customer — see QuickSaleViewModel.AddItem).
/// </summary>
public class AddOrderItemRequestDto
{
    public int ProductId { get; set; }
    /// <summary>
    /// IsIncoming and IsOutgoing are independent flags; nothing here stops both, or neither, from
    /// being set.
    /// </summary>
    public bool IsIncoming { get; set; }
    public bool IsOutgoing { get; set; }
    public int OrderId { get; set; }
}
