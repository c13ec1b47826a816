using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.PaymentSend;

// IQboSectionGrids for the Send Payments view: the grid reload that the view calls on load, on refresh and for a
// new batch or load size, and the accounting shell after its load.
public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    public async Task ReloadGridsFromModelAsync()
    {
        // The customers step keeps a snapshot of its rows, so it is refilled from the model.
        await BindCustomersAsync();
    }
}
