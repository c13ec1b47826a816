/*
 * Projects a purchase order list item into display strings for the list view, and uses the order
 * id as the row's int key.
 */
using Uno.Extensions.Equality;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Lightweight projection of <see cref="PurchaseOrderListItemDto"/> with display
/// strings for the list view.
/// </summary>
public sealed partial record PurchaseOrderListRow(PurchaseOrderListItemDto Dto)
    : IKeyEquatable<PurchaseOrderListRow>, IKeyed<int>
{
    public int Id => Dto.Id;

    public string Display => $"#{Dto.Id}";

    public int StatusId => Dto.PurchaseOrderStatusId;

    public string StatusLabel => Dto.PurchaseOrderStatusName;

    public string TypeName => Dto.PurchaseOrderTypeName;

    public int ItemCount => Dto.ItemCount;

    public int PackingSlipCount => Dto.PackingSlipCount;

    public decimal Total => Dto.Total;

    /// <summary>
    /// Uses the current culture's currency format, e.g. 1234.5 shows as $1,234.50 under en-US.
    /// </summary>
    public string TotalDisplay => Dto.Total.ToString("C");

    /// <summary>
    /// Uses the current culture's short date pattern.
    /// </summary>
    public string DateDisplay => Dto.PurchaseOrderDate.ToString("d");
}
