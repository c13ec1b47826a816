/*
 * Empty abstract base that both packing slip node types derive from.
 */
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public abstract class PurchaseOrderTreeNode
{
    protected PurchaseOrderTreeNode()
    {
    }
}
