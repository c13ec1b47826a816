using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.BillSend;

// Handlers of the Bill Send view's header buttons (Refresh, Send to QuickBooks), which BillSendControl.Setup.cs
// wires, and the items step's reload after a load.
public sealed partial class BillSendControl : UserControl
{
    private async void Refresh_Click(object sender, RoutedEventArgs e)
    {
        await Invoke(m => m.RefreshAsync());
        await ReloadItemsFromModelAsync();
    }

    /// <summary>
    /// The items step keeps a snapshot of the rows, so it is reloaded from the refreshed model (after this
    /// Refresh, and after the accounting shell's load).
    /// </summary>
    internal async Task ReloadItemsFromModelAsync()
    {
        if (DataContext is BillSendViewModel vm)
        {
            ItemsSection.ReloadItems(await vm.Model.ItemRows);
        }
    }

    private void SendBills_Click(object sender, RoutedEventArgs e) => SendAllWithScrollAndStatusAsync();
}
