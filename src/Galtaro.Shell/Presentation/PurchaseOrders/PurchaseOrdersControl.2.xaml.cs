using System.Runtime.CompilerServices;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Localization;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Code-behind for the Purchase Orders page.
/// Two-pane master/detail view that swaps between the purchase order
/// editor and the packing slip editor.
/// </summary>
public sealed partial class PurchaseOrdersControl : UserControl
{
    /// <summary>
    /// InitializeComponent must run before any named element (MasterDetail, PurchaseOrdersList, the
    /// editors) is touched, since it creates them from the XAML.
    /// </summary>
    public PurchaseOrdersControl()
    {
        InitializeComponent();
    }
}
