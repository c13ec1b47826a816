namespace QuickBooksOnline.Presentation.Connection;

// Per-company QuickBooks Online connection status, plan capabilities and connect/disconnect.

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Navigation;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

public sealed partial class ConnectionControl : UserControl
{
    // Spinner poll cadence + ceiling for the inline spinner that runs across the authorize hop.
    // The spinner runs until the round-trip actually completes, even when a login/consent screen
    // appears. 5 minutes is the ceiling, used as a safety net against abandoned flows.
    const int AuthPollIntervalMs = 2000;
    const int AuthPollTimeoutMs = 300000;

    private readonly IQboCompanyContext _companyContext;

    public ConnectionControl()
    {
        this.InitializeComponent();
        this.DataContext = ServiceLocator.GetRequiredService<ConnectionViewModel>();
        _companyContext = ServiceLocator.GetRequiredService<IQboCompanyContext>();
        this.Loaded += OnLoaded;
        this.Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Unsubscribe first because Loaded can fire again without a matching new control; without
        // it a reload would attach the handler twice and apply capabilities twice per change.
        _companyContext.CapabilitiesChanged -= OnCapabilitiesChanged;
        _companyContext.CapabilitiesChanged += OnCapabilitiesChanged;
        ApplyCapabilities();
    }

    private void OnUnloaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Detached here so the shared company context does not keep this control alive after it
        // leaves the tree.
        _companyContext.CapabilitiesChanged -= OnCapabilitiesChanged;
    }

    private void OnCapabilitiesChanged(object sender, System.EventArgs e)
    {
        // The event may be raised off the UI thread, so the visual tree is only touched through
        // the dispatcher.
        this.DispatcherQueue.TryEnqueue(ApplyCapabilities);
    }

    private void ApplyCapabilities()
    {
        // Shown on every apply so the plan section appears as soon as capabilities are first read;
        // it starts collapsed in the markup.
        PlanPanel.Visibility = Visibility.Visible;

        var capabilities = _companyContext.Capabilities;
        // Not loaded yet shows the loading row; loaded but null means the plan could not be read,
        // which is a different message.
        if (!_companyContext.CapabilitiesLoaded)
        {
            PlanLoadingRow.Visibility = Visibility.Visible;
            PlanUnavailableText.Visibility = Visibility.Collapsed;
            PlanDetailPanel.Visibility = Visibility.Collapsed;
            return;
        }

        PlanLoadingRow.Visibility = Visibility.Collapsed;

        if (capabilities is null)
        {
            PlanUnavailableText.Visibility = Visibility.Visible;
            PlanDetailPanel.Visibility = Visibility.Collapsed;
            return;
        }

        PlanUnavailableText.Visibility = Visibility.Collapsed;
        PlanDetailPanel.Visibility = Visibility.Visible;

        PlanText.Text = string.IsNullOrWhiteSpace(capabilities.OfferingSku)
            ? "Not reported by QuickBooks"
            : capabilities.OfferingSku;

        SubscriptionStatusRow.Visibility = string.IsNullOrWhiteSpace(capabilities.SubscriptionStatus)
            ? Visibility.Collapsed
            : Visibility.Visible;
        // Empty text keeps the row's text blank when the status is null; the row itself is
        // collapsed in that case.
        SubscriptionStatusText.Text = capabilities.SubscriptionStatus ?? string.Empty;

        InventorySupportText.Text = capabilities.SupportsInventory
            ? "Supported — inventory products are sent as QuickBooks inventory items"
            : "Not supported — inventory products are sent as non-inventory items";

        BillSupportText.Text = capabilities.SupportsBills
            ? "Supported"
            : "Not supported — this plan has no accounts payable";
    }

    private async void ConnectButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (DataContext is not ConnectionViewModel vm) return;

        // Flip IsAuthorizing on around the whole hop so the spinner is visible the entire time,
        // including while the browser has the user on a consent screen. The try/finally guards every
        // exit path (no URL, BeginAuthorizeAsync throw, polling failure) so the spinner can't get stuck.
        await vm.Model.IsAuthorizing.SetAsync(true);

        try
        {
            var authUrl = await vm.Model.BeginAuthorizeAsync();
            // No URL means authorization could not start; the finally still clears IsAuthorizing.
            if (string.IsNullOrWhiteSpace(authUrl)) return;

            try { await Windows.System.Launcher.LaunchUriAsync(new System.Uri(authUrl)); }
            catch { /* launcher refused — polling will still pick up the change */ }

            // Polling runs even if the browser did not open, since the connection may be completed
            // another way.
            await PollForConnectionAsync(vm);
        }
        finally
        {
            await vm.Model.IsAuthorizing.SetAsync(false);
        }
    }

    private async void DisconnectButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (DataContext is not ConnectionViewModel vm) return;
        await vm.Model.DisconnectAsync();
    }

    // Refreshes the connection state every interval until connected or the ceiling passes.
    private static async Task PollForConnectionAsync(ConnectionViewModel vm)
    {
        // Wall-clock deadline checked before each wait, so the loop ends within one interval after
        // the ceiling: at most 150 polls of 2000 ms within 300000 ms. Leaving it ends the spinner
        // without signalling a timeout.
        var deadline = System.DateTime.UtcNow.AddMilliseconds(AuthPollTimeoutMs);
        while (System.DateTime.UtcNow < deadline)
        {
            await Task.Delay(AuthPollIntervalMs);
            await vm.Model.RefreshAsync();
            // Stops as soon as a refresh reports connected; a poll that never sees the connection
            // runs until the deadline.
            if (await vm.Model.IsConnected) break;
        }
    }
}
