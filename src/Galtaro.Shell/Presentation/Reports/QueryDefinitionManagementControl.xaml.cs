using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Areas.Reporting;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Querying;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Master–detail management layout over the query definition registry (see
/// QueryDefinitionManagementControl.xaml). The master lists all definitions with a search box
/// and an [add] button; selecting a row, or the add button, opens its editor as a tab in the
/// detail-side <see cref="TabView"/>.
/// </summary>
public sealed partial class QueryDefinitionManagementControl : UserControl
{
    private const string NewTabHeader = "New query";

    /// <summary>
    /// Keyed case-insensitively so keys that differ only in case map to the same tab, matching how
    /// the list and search compare keys.
    /// </summary>
    private readonly Dictionary<string, TabViewItem> _openTabs = new(StringComparer.OrdinalIgnoreCase);
    private readonly IGaltaroClient _client;

    private List<RegistryRow> _all = new();
    private bool _suppressSelection;
    private int _newCount;
    private bool _loaded;
    private string? _pendingOpenKey;

    public QueryDefinitionManagementControl()
    {
        InitializeComponent();
        // Prefers the navigation region's container and falls back to the global one when the
        // control is not hosted in a region.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();
        MasterDetail.BackToMasterRequested += (_, _) => SelectRow(null);
        Loaded += OnLoaded;
    }

    /// <summary>Raised when the user chooses to open a report that uses the displayed definition.</summary>
    public event EventHandler<string>? OpenReportRequested;

    private QueryDefinitionsArea Api => _client.GaltaroTenant.QueryDefinitions;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // One-shot: only the first Loaded performs the initial fetch.
        Loaded -= OnLoaded;
        _loaded = true;
        await RefreshListAsync();

        // Deep-link: a pending key opens straight into the detail panel once the list is loaded.
        if (_pendingOpenKey is { } key)
        {
            _pendingOpenKey = null;
            await OpenTabAsync(key);
        }
    }

    /// <summary>Opens the definition tab tagged <paramref name="queryKey"/>, deferred until the control has loaded.</summary>
    public async Task OpenAsync(string queryKey)
    {
        // Before the first Loaded the list and tabs are not ready; only the latest requested key
        // is kept and OnLoaded opens it after the initial fetch.
        if (!_loaded)
        {
            _pendingOpenKey = queryKey;
            return;
        }

        // Clearing the search makes the target row visible so SelectRow can highlight it once the
        // tab opens.
        SearchBox.Text = string.Empty;
        await OpenTabAsync(queryKey);
    }

    private async Task RefreshListAsync()
    {
        ListSpinner.IsActive = true;
        ListSpinner.Visibility = Visibility.Visible;
        ErrorBar.IsOpen = false;

        try
        {
            var entries = await Api.GetRegistryAsync();
            _all = entries.Select(e => new RegistryRow(e)).ToList();
            ApplyFilter();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            ListSpinner.IsActive = false;
            ListSpinner.Visibility = Visibility.Collapsed;
        }
    }

    // --- master list -------------------------------------------------------------

    private IEnumerable<RegistryRow> FilteredItems()
    {
        var term = (SearchBox.Text ?? string.Empty).Trim();
        return term.Length == 0
            ? _all
            : _all.Where(d => d.Entry.Key.Contains(term, StringComparison.OrdinalIgnoreCase)
                           || (d.Entry.DisplayName ?? string.Empty).Contains(term, StringComparison.OrdinalIgnoreCase)
                           || (d.Entry.Description ?? string.Empty).Contains(term, StringComparison.OrdinalIgnoreCase));
    }

    private void ApplyFilter()
    {
        var filtered = FilteredItems()
            .OrderBy(d => d.Entry.DisplayName ?? d.Entry.Key, StringComparer.OrdinalIgnoreCase)
            .ToList();

        // Replacing ItemsSource clears the selection and raises SelectionChanged; the flag stops
        // that from being taken as a user pick that would open a tab.
        _suppressSelection = true;
        DefinitionsList.ItemsSource = filtered;
        _suppressSelection = false;

        EmptyLabel.Visibility = filtered.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        // Keep the master row in step with the detail panel's current tab; when no tab is
        // selected this clears the stale row.
        SelectRow(EditorTabs.SelectedItem is TabViewItem { Tag: string k } ? k : null);
    }

    private void SelectRow(string? key)
    {
        // Programmatic selection must not re-enter DefinitionsList_SelectionChanged, or syncing
        // the row to the current tab would reopen or refocus tabs.
        _suppressSelection = true;
        DefinitionsList.SelectedItem = key is null
            ? null
            : (DefinitionsList.ItemsSource as IEnumerable<RegistryRow>)?
                .FirstOrDefault(d => string.Equals(d.Entry.Key, key, StringComparison.OrdinalIgnoreCase));
        _suppressSelection = false;
    }

    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e) => ApplyFilter();

    private async void DefinitionsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection || DefinitionsList.SelectedItem is not RegistryRow row)
        {
            return;
        }

        await OpenTabAsync(row.Entry.Key);
    }

    // --- detail tabs -------------------------------------------------------------

    private async Task OpenTabAsync(string key)
    {
        ErrorBar.IsOpen = false;

        // Already open → switch to it.
        if (_openTabs.TryGetValue(key, out var existing))
        {
            EditorTabs.SelectedItem = existing;
            MasterDetail.ShowDetail(true);
            return;
        }

        // Open immediately with a busy pane rather than a silent stall while the definition fetches.
        MasterDetail.ShowDetail(true);
        MasterDetail.SetBusy(true);
        QueryDefinition definition;
        try
        {
            definition = await Api.GetAsync(key);
        }
        catch (Exception ex)
        {
            ShowError($"Could not open '{key}': {ex.Message}");

            // No tabs open → hide the empty detail pane again.
            if (EditorTabs.TabItems.Count == 0)
            {
                MasterDetail.ShowDetail(false);
            }

            return;
        }
        finally
        {
            // Runs on both success and failure so the busy overlay never stays up.
            MasterDetail.SetBusy(false);
        }

        // Re-check after the await — the definition may have been opened in another tab
        // meanwhile — so one key never gets two tabs.
        if (_openTabs.TryGetValue(key, out existing))
        {
            EditorTabs.SelectedItem = existing;
            return;
        }

        await AddTabAsync(key, NameFor(key, definition), definition);
    }

    private async void AddButton_Click(object sender, RoutedEventArgs e)
    {
        ErrorBar.IsOpen = false;
        MasterDetail.ShowDetail(true);
        await AddTabAsync($"\u0001new:{++_newCount}", NewTabHeader, null);
    }

    /// <summary>
    /// Opens a tab under <paramref name="tabKey"/> hosting a fresh editor and loads the
    /// definition into it (null → the editor's create state).
    /// </summary>
    private async Task AddTabAsync(string tabKey, string header, QueryDefinition? definition)
    {
        var editor = new QueryDefinitionEditorControl();
        editor.OpenReportRequested += OnOpenReportRequested;
        editor.Saved += OnEditorSaved;
        editor.Deleted += OnEditorDeleted;
        editor.Cancelled += OnEditorCancelled;

        var tab = new TabViewItem
        {
            Header = header,
            IconSource = new SymbolIconSource { Symbol = Symbol.Document },
            Content = editor,
            Tag = tabKey,
        };

        _openTabs[tabKey] = tab;
        EditorTabs.TabItems.Add(tab);
        EditorTabs.SelectedItem = tab;

        // A load failure leaves the tab open and shows the error rather than removing the tab.
        try
        {
            await editor.LoadAsync(definition);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    /// <summary>
    /// Prefers the fetched definition's name, then the cached registry row's name, then the raw
    /// key.
    /// </summary>
    private string NameFor(string key, QueryDefinition? definition = null)
        => !string.IsNullOrWhiteSpace(definition?.DisplayName)
            ? definition!.DisplayName!
            : _all.FirstOrDefault(d => string.Equals(d.Entry.Key, key, StringComparison.OrdinalIgnoreCase))?.DisplayName
              ?? key;

    /// <summary>
    /// Matched by content because the editor does not know its own tab key, which can change after
    /// a save.
    /// </summary>
    private TabViewItem? TabOf(object? editor)
        => _openTabs.Values.FirstOrDefault(t => t.Content == editor);

    private void EditorTabs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        => SelectRow(EditorTabs.SelectedItem is TabViewItem { Tag: string key } ? key : null);

    private async void EditorTabs_TabCloseRequested(TabView sender, TabViewTabCloseRequestedEventArgs args)
    {
        // The prompt appears only when the editor reports unsaved changes; declining leaves the
        // tab open.
        if (args.Tab.Content is QueryDefinitionEditorControl { HasUnsavedChanges: true } &&
            !await ConfirmDiscardAsync(args.Tab.Header as string ?? "this query"))
        {
            return;
        }

        CloseTab(args.Tab);
    }

    private async Task<bool> ConfirmDiscardAsync(string name)
    {
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "Discard changes?",
            Content = $"{name} has changes that have not been saved.",
            PrimaryButtonText = "Discard",
            CloseButtonText = "Keep editing",
            DefaultButton = ContentDialogButton.Close,
        };

        // Applies the app-wide dialog style when the resource exists; otherwise the platform
        // default is used.
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var style) && style is Style dialogStyle)
        {
            dialog.Style = dialogStyle;
        }

        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    private void CloseTab(TabViewItem tab)
    {
        // Unsubscribing ensures a closed editor can no longer re-key, refresh or close tabs
        // through these handlers.
        if (tab.Content is QueryDefinitionEditorControl editor)
        {
            editor.OpenReportRequested -= OnOpenReportRequested;
            editor.Saved -= OnEditorSaved;
            editor.Deleted -= OnEditorDeleted;
            editor.Cancelled -= OnEditorCancelled;
        }

        if (tab.Tag is string key)
        {
            _openTabs.Remove(key);
        }

        EditorTabs.TabItems.Remove(tab);

        // No tabs left → hide the detail panel (and clear the stale row highlight).
        if (EditorTabs.TabItems.Count == 0)
        {
            SelectRow(null);
            MasterDetail.ShowDetail(false);
        }
    }

    // --- editor events -----------------------------------------------------------

    private void OnOpenReportRequested(object? sender, string reportCode) => OpenReportRequested?.Invoke(this, reportCode);

    private async void OnEditorSaved(object? sender, string key)
    {
        // Saving a new definition gives its sender tab a real key.
        if (TabOf(sender) is { Tag: string oldKey } tab && !string.Equals(oldKey, key, StringComparison.OrdinalIgnoreCase))
        {
            _openTabs.Remove(oldKey);
            _openTabs[key] = tab;
            tab.Tag = key;
        }

        await RefreshListAsync();

        // Looked up again after the refresh because the list, and so the display name NameFor
        // reads, only updates once RefreshListAsync completes; the tab may also have closed in the
        // meantime.
        if (_openTabs.TryGetValue(key, out var t))
        {
            // No definition is passed, so the header comes from the refreshed registry row,
            // falling back to the key.
            t.Header = NameFor(key);
        }
    }

    private async void OnEditorDeleted(object? sender, string key)
    {
        if (TabOf(sender) is { } tab)
        {
            CloseTab(tab);
        }

        await RefreshListAsync();
    }

    private void OnEditorCancelled(object? sender, EventArgs e)
    {
        if (TabOf(sender) is { } tab)
        {
            CloseTab(tab);
        }
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    private sealed class RegistryRow
    {
        public RegistryRow(QueryRegistryEntry entry) => Entry = entry;

        public QueryRegistryEntry Entry { get; }

        // Friendly name falls back to the key when no display name is set.
        public string DisplayName => string.IsNullOrWhiteSpace(Entry.DisplayName) ? Entry.Key : Entry.DisplayName!;

        /// <summary>
        /// Pluralises on the count, e.g. 1 gives "key · 1 set" and 3 gives "key · 3 sets".
        /// </summary>
        public string Subtitle => $"{Entry.Key} · {Entry.SetCount} set{(Entry.SetCount == 1 ? string.Empty : "s")}";
    }
}
