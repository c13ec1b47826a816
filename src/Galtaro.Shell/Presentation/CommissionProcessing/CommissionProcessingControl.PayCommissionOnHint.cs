/*
 * Moves a StackPanel into a grid column and gives it a tooltip naming the tenant setting behind
 * it.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.CommissionProcessing;

public sealed partial class CommissionProcessingControl : UserControl, IClosableControl
{
    private static void ApplyPayCommissionOnHint(StackPanel panel)
    {
        // Grid column indexes are zero-based, so 2 puts the panel in the third column.
        Grid.SetColumn(panel, 2);
        ToolTipService.SetToolTip(panel, "Tenant setting: Settings ▸ Commissions ▸ Pay Commission On");
    }
}
