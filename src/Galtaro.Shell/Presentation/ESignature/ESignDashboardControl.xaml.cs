using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.ESignature;

/// <summary>
/// The e-signatures dashboard ("eSignDashboard" under Processing): the tenant's signature requests,
/// one server page at a time, reloaded when the hub reports a request's status changed.
/// </summary>
public sealed partial class ESignDashboardControl : UserControl
{
    private const int PageSize = 50;

    private readonly IGaltaroClient _client;
    private readonly IHubService? _hub;
    private bool _pagerReady;

    public ESignDashboardControl()
    {
        InitializeComponent();

        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
        _hub = services.GetService<IHubService>();

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            _hub.SignatureRequestsChanged -= OnSignatureRequestsChanged;
            _hub.SignatureRequestsChanged += OnSignatureRequestsChanged;
        }

        if (!_pagerReady)
        {
            _pagerReady = true;
            Pager.DefaultPageSize = PageSize;
            Pager.PageSize = PageSize;
            Pager.RegisterPropertyChangedCallback(PagingControl.CurrentPageProperty, (_, _) => _ = LoadAsync());
        }

        await LoadAsync();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            _hub.SignatureRequestsChanged -= OnSignatureRequestsChanged;
        }
    }

    private void OnSignatureRequestsChanged(object? sender, SignatureRequestsChangedPayload payload)
        => DispatcherQueue.TryEnqueue(async () => await LoadAsync());

    private async void RefreshButton_Click(object sender, RoutedEventArgs e) => await LoadAsync();

    private async Task LoadAsync()
    {
        Spinner.IsActive = true;
        ErrorBar.IsOpen = false;
        try
        {
            var page = (int)(Pager.CurrentPage == 0 ? 1u : Pager.CurrentPage);
            var result = await _client.GaltaroTenant.ESignature.GetSignatureRequestsAsync(page, PageSize);
            var rows = result?.Items?.ToList() ?? [];
            RequestsList.ItemsSource = rows;
            Pager.TotalItemCount = (uint)Math.Max(0, result?.TotalCount ?? 0);
            EmptyText.Visibility = rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }
        catch (Exception ex)
        {
            ErrorBar.Message = "Couldn't load the signature requests: " + ex.Message;
            ErrorBar.IsOpen = true;
        }
        finally
        {
            Spinner.IsActive = false;
        }
    }
}
