using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.BillSend;

// Handlers of the Bill Send view's header buttons (Refresh, Send to QuickBooks), which its code-behind
// pieces wire (BillSendControl.3.xaml.cs) but no piece defines.
public sealed partial class BillSendControl : UserControl
{
    private async void Refresh_Click(object sender, RoutedEventArgs e)
    {
        await Invoke(m => m.RefreshAsync());
        if (DataContext is BillSendViewModel vm)
        {
            // The items step keeps a snapshot of the rows, so it is reloaded from the refreshed model.
            ItemsSection.ReloadItems(await vm.Model.ItemRows);
        }
    }

    private void SendBills_Click(object sender, RoutedEventArgs e) => SendAllWithScrollAndStatusAsync();
}
