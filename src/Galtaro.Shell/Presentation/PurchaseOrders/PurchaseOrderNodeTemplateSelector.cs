/*
 * Picks a data template for each tree node by its runtime type, so packing slip and add-slip nodes
 * get their own templates and every other item, including null, gets PurchaseOrderTemplate.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed class PurchaseOrderNodeTemplateSelector : DataTemplateSelector
{
    public DataTemplate? PurchaseOrderTemplate
    {
        get; set;
    }
    public DataTemplate? PackingSlipTemplate
    {
        get; set;
    }
    public DataTemplate? AddPackingSlipTemplate
    {
        get; set;
    }

    protected override DataTemplate? SelectTemplateCore(object item)
    {
        return item switch
        {
            PackingSlipNode      => PackingSlipTemplate,
            AddPackingSlipNode   => AddPackingSlipTemplate,
            _                    => PurchaseOrderTemplate
        };
    }

    /// <summary>
    /// Ignores the container and reuses the type mapping, so both overloads return the same
    /// template.
    /// </summary>
    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
    {
        return SelectTemplateCore(item);
    }
}
