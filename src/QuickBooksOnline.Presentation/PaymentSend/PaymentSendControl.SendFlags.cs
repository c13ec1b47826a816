using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;

namespace QuickBooksOnline.Presentation.PaymentSend;

public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    /// <summary>
    /// "Send off marked payments" — sets the PaymentSend flag on every
    /// payment currently shown by the filter.
    /// </summary>
    public async void OnSendOffMarkedPaymentsClicked(object sender, RoutedEventArgs e)
        => await SetSendOnShownAsync(send: true);

    /// <summary>
    /// "Unsend this selection" — asks for confirmation, then clears the
    /// PaymentSend flag on every payment currently shown by the filter.
    /// </summary>
    public async void OnUnsendThisSelectionClicked(object sender, RoutedEventArgs e)
        => await SetSendOnShownAsync(send: false);

    /// <summary>
    /// Shared handler for the two payment-send buttons. Resolves the viewmodel
    /// from DataContext, reads the filtered feed once, asks for confirmation
    /// when clearing the flag, then calls the model method that stores the
    /// new flag. The on-screen list refreshes from the model, not from
    /// anything this method does locally.
    /// </summary>
    private async Task SetSendOnShownAsync(bool send)
    {
        // Without a PaymentSendViewModel as DataContext the click is ignored.
        var vm = DataContext as PaymentSendViewModel;
        if (vm is null)
        {
            return;
        }

        // The filtered feed is awaited once, so the count confirmed and the rows flagged come from
        // the same snapshot even if the filter changes during the dialog.
        var bindableRows = await vm.Model.FilteredPaymentRows;
        // A null or empty feed returns before any dialog, so nothing is confirmed or saved when no
        // payments are shown.
        if (bindableRows is null || bindableRows.Count == 0)
        {
            return;
        }

        // Only clearing the flag needs confirmation.
        if (!send)
        {
            var ok = await Shared.QboConfirm.SendOffAllShownAsync(this, bindableRows.Count, "payment");
            if (!ok)
            {
                return;
            }
        }

        // No local list update follows; the shown rows refresh from the model after it stores the
        // flag.
        await vm.Model.SetPaymentSendFlagAsync(bindableRows, send);
    }
}
