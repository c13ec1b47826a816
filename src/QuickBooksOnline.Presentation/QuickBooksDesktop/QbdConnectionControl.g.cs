namespace QuickBooksOnline.Presentation.QuickBooksDesktop
{
    /// <summary>
    /// Connection section for the QuickBooks Desktop data source. Desktop has no account to connect — the sync
    /// talks to whichever company file is open in QuickBooks on this machine — so this section just probes that
    /// QuickBooks is running and which company file is open. Read-only.
    /// </summary>
    public sealed partial class QbdConnectionControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public QbdConnectionControl()
        {

            this.InitializeComponent();

            this.Loaded += async (_, _) => await this.ProbeAsync();
        }
        private async void TestButton_Click(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => await this.ProbeAsync();

        private async global::System.Threading.Tasks.Task ProbeAsync()
        {
            this.ConnectedPanel.Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed;
            this.NotConnectedPanel.Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed;

            if (!QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd.QbdOps.IsSupported)
            {
                this.NotConnectedText.Text = "QuickBooks Desktop sync is only available in the Windows desktop app.";
                this.NotConnectedPanel.Visibility = global::Microsoft.UI.Xaml.Visibility.Visible;
                this.TestButton.IsEnabled = false;
                return;
            }

            this.BusyRing.IsActive = true;
            this.TestButton.IsEnabled = false;
            try
            {
                var companyName = await QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd.QbdOps.GetOpenCompanyNameAsync();
                this.OpenCompanyText.Text = string.IsNullOrWhiteSpace(companyName)
                    ? "QuickBooks is running. (Couldn't read the open company name.)"
                    : $"Open company file: {companyName}";
                this.ConnectedPanel.Visibility = global::Microsoft.UI.Xaml.Visibility.Visible;
            }
            catch (global::System.Exception ex)
            {
                this.NotConnectedText.Text = ex.Message + " Make sure QuickBooks Desktop is running with a company file open, and that you've granted GaltaroCRM access when QuickBooks prompts.";
                this.NotConnectedPanel.Visibility = global::Microsoft.UI.Xaml.Visibility.Visible;
            }
            finally
            {
                this.BusyRing.IsActive = false;
                this.TestButton.IsEnabled = true;
            }
        }
    }
}
