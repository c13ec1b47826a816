using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.PetContainment.Search;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;

namespace PetContainment.Presentation.AdvancedSearch;

/// <summary>
/// The Pets area of Advanced Search: criteria → Search posts the request (area "pet") → the hub's ready notice for
/// that token → the rows are fetched by token and shown; an owner opens that entity.
/// </summary>
public sealed partial class PetSearchAreaControl : UserControl
{
    /// <summary>How long to wait for the hub's ready notice before reporting a timeout.</summary>
    private static readonly TimeSpan DoorbellTimeout = TimeSpan.FromSeconds(45);

    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private readonly ICacheLookup? _lookup;
    private readonly ICurrentEntityService? _currentEntity;
    private string? _pendingToken;
    /// <summary>Ready notices that arrived while the enqueue was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();
    private CancellationTokenSource? _timeoutCts;

    public PetSearchAreaControl()
    {
        InitializeComponent();
        // The area's own view model (own criteria, own results).
        DataContext = ServiceLocator.GetRequiredService<AdvancedPetSearchViewModel>();
        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();
        _lookup = ServiceLocator.GetService<ICacheLookup>();
        _currentEntity = ServiceLocator.GetService<ICurrentEntityService>();
        Loaded += OnAttached;
        Unloaded += OnDetached;
    }

    private AdvancedPetSearchModel? Model => (DataContext as AdvancedPetSearchViewModel)?.Model;

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            _hub.AdvancedSearchReady -= OnSearchReady;
            _hub.AdvancedSearchReady += OnSearchReady;
        }
        // A search still pending from before an unmount gets its timeout back, as a notice missed while detached never comes.
        if (_pendingToken is not null && _timeoutCts is null)
        {
            StartTimeout(_pendingToken);
        }
    }

    private void OnDetached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            _hub.AdvancedSearchReady -= OnSearchReady;
        }
        CancelTimeout();
    }

    private async void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is { } model)
        {
            await model.ClearAsync();
        }
        CancelTimeout();
        _pendingToken = null;
        SearchButton.IsEnabled = true;
        ResultsList.ItemsSource = null;
        ShowStatus("Enter criteria and choose Search.", busy: false);
    }

    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        var request = await model.PrepareSearchAsync();
        CriteriaExpander.IsExpanded = false;
        if (_client is null)
        {
            ShowStatus("Search is unavailable. Please reopen the blade.", busy: false);
            return;
        }

        CancelTimeout();
        ResultsList.ItemsSource = null;
        ShowStatus("Searching…", busy: true);
        // One search at a time: re-enabled by the ready notice, a failure, the timeout or Clear.
        SearchButton.IsEnabled = false;
        _earlyNotices.Clear();
        try
        {
            var token = await _client.GaltaroTenant.Search.PostAsync("pet", request);
            if (string.IsNullOrWhiteSpace(token?.Token))
            {
                SearchFailed("Couldn't start the search. Please try again.");
                return;
            }
            _pendingToken = token.Token;
            StartTimeout(_pendingToken);
            // A quick search can ring before the token came back; its notice is handled now.
            if (_earlyNotices.Remove(_pendingToken, out AdvancedSearchReadyDto? early))
            {
                OnSearchReady(this, early);
            }
        }
        catch (Exception)
        {
            SearchFailed("Couldn't start the search. Please try again.");
        }
    }

    /// <summary>
    /// Hub notices can arrive off the UI thread; only the notice of the pending search is used, or kept when it
    /// arrives while the post still awaits its token.
    /// </summary>
    private void OnSearchReady(object? sender, AdvancedSearchReadyDto payload) =>
        DispatcherQueue?.TryEnqueue(async () =>
        {
            if (_pendingToken is null || !string.Equals(payload.Token, _pendingToken, StringComparison.Ordinal))
            {
                if (_pendingToken is null && !SearchButton.IsEnabled && payload.Token is not null)
                {
                    _earlyNotices[payload.Token] = payload;
                }
                return;
            }

            CancelTimeout();
            var token = _pendingToken;
            _pendingToken = null;
            SearchButton.IsEnabled = true;
            if (!payload.Success)
            {
                ShowStatus("The search failed on the server. Please try again.", busy: false);
                return;
            }

            try
            {
                var result = await _client!.GaltaroTenant.Search.GetResultAsync<AdvancedPetSearchResultDto>(token);
                ShowResult(result);
            }
            catch (Exception)
            {
                ShowStatus("Couldn't load the results. Please try again.", busy: false);
            }
        });

    private void ShowResult(AdvancedPetSearchResultDto? result)
    {
        var rows = (result?.Rows ?? []).Select(r => PetSearchRow.From(r, ResolveName)).ToList();
        if (rows.Count == 0)
        {
            ShowStatus("No pets match these criteria.", busy: false);
            return;
        }

        ResultsHeader.Text = $"Pets ({result!.TotalCount:N0})";
        ResultsList.ItemsSource = rows;
        ResultsStatusPanel.Visibility = Visibility.Collapsed;
        SearchSpinner.IsActive = false;
        ResultsPanel.Visibility = Visibility.Visible;
    }

    /// <summary>Names of lookup ids from the cached lookups; "#id" when not cached, blank for no id.</summary>
    private string ResolveName(string resourceKey, int id)
    {
        if (id <= 0)
        {
            return string.Empty;
        }
        return _lookup is not null && _lookup.TryGetName(resourceKey, id, out var name) && !string.IsNullOrWhiteSpace(name)
            ? name!
            : $"#{id}";
    }

    private void Owner_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is PetSearchRow row && row.EntityId > 0)
        {
            _currentEntity?.RequestGoToEntity(row.EntityId);
        }
    }

    private void SearchFailed(string message)
    {
        _pendingToken = null;
        SearchButton.IsEnabled = true;
        ShowStatus(message, busy: false);
    }

    private void ShowStatus(string message, bool busy)
    {
        ResultsPanel.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        SearchSpinner.IsActive = busy;
        ResultsStatus.Text = message;
    }

    private void StartTimeout(string token)
    {
        _timeoutCts = new CancellationTokenSource();
        var ct = _timeoutCts.Token;
        _ = Task.Run(async () =>
        {
            try
            {
                await Task.Delay(DoorbellTimeout, ct);
            }
            catch (TaskCanceledException)
            {
                return;
            }

            DispatcherQueue?.TryEnqueue(() =>
            {
                // A ready notice, Clear or a new search may have replaced the token meanwhile.
                if (!string.Equals(_pendingToken, token, StringComparison.Ordinal))
                {
                    return;
                }
                SearchFailed("Search timed out — the server may be busy or restarted. Please try again.");
            });
        });
    }

    private void CancelTimeout()
    {
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();
        _timeoutCts = null;
    }
}
