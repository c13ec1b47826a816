/*
 * Confirms with the user before telling the bound view model's model to post shipments, and posts
 * nothing when no FulfillmentViewModel is bound or the dialog is cancelled.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Helpers;

namespace PetContainment.Presentation.BatteryPlanProcess
{
    public sealed partial class FulfillmentControl : UserControl
    {
        public FulfillmentControl()
        {
            this.InitializeComponent();
        }

        private async void Post_Click(object sender, RoutedEventArgs e)
        {
            // Without a FulfillmentViewModel there is no model to post through, so the click does
            // nothing.
            if (DataContext is not FulfillmentViewModel viewModel)
            {
                return;
            }

            // Making Close the default button means pressing Enter cancels. Setting XamlRoot
            // places the dialog in this control's window.
            var dialog = new ContentDialog
            {
                Title = "Post shipments?",
                Content = "This ships all unsent batteries scheduled this period for the selected companies and creates inventory-adjustment orders. This cannot be undone.",
                PrimaryButtonText = "Post",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot
            };
            ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            // Any result other than the Post button stops here.
            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            await viewModel.Model.PostAsync();
        }
    }
}
