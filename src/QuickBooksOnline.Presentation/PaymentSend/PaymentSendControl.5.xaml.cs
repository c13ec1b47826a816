using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.PaymentSend;

public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PaymentSendControl"/> class.
    /// </summary>
    /// <param name="viewModel">The pre-wired view model for this control.</param>
    public PaymentSendControl(PaymentSendModel viewModel)
    {
        this.InitializeComponent();
        this.ViewModel = viewModel;
        // Loaded can fire again when the control is re-added to the visual tree, so the customers
        // step is re-selected each time unless the model reports no connection.
        this.Loaded += async (_, _) => await this.OnLoadAsync(viewModel);
    }

    private async ValueTask OnLoadAsync(PaymentSendModel model)
    {
        // With no connection the step selector is left unselected, so neither step is activated.
        if (model.NotConnected)
        {
            return;
        }

        if (this.CustomersStepItem is not null)
        {
            this.CustomersStepItem.IsSelected = true;
        }
    }
}
