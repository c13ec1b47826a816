/*
 * Tree node carrying only a purchase order id; the selector renders it with
 * AddPackingSlipTemplate.
 */
namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed class AddPackingSlipNode : PurchaseOrderTreeNode
{
    public AddPackingSlipNode(int purchaseOrderId)
    {
        PurchaseOrderId = purchaseOrderId;
    }

    public int PurchaseOrderId { get; }
}
