using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.PaymentSend;

// IQboSectionGrids for the Send Payments view: the pieces declare the interface and call
// ReloadGridsFromModelAsync on load, but no piece implements it.
public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    public async Task ReloadGridsFromModelAsync()
    {
        // The customers step keeps a snapshot of its rows, so it is refilled from the model.
        await BindCustomersAsync();
    }
}
