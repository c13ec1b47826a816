/*
 * Handles loading by refreshing the bill model, unless bills are unsupported, then refilling the
 * items section from the model's item rows.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using QuickBooksOnline.Presentation.Shared;
using Uno.Extensions.Reactive;
namespace QuickBooksOnline.Presentation.BillSend;

public sealed partial class BillSendControl : UserControl
{
    async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // A null Capabilities does not match this pattern, so loading continues.
        if (_companyContext.Capabilities is { SupportsBills: false })
        {
            return;
        }
        await Invoke(m => m.RefreshAsync(global::System.Threading.CancellationToken.None));
        if (DataContext is BillSendViewModel vm)
        {
            // Runs after the refresh completes, and only when the DataContext is a
            // BillSendViewModel.
            ItemsSection.ReloadItems(await vm.Model.ItemRows);
        }
    }
}
