/*
 * Loads the designer query list and the report catalog once, on the first Loaded event. It then
 * filters the catalog by search text and audience, groups it by category into cards spread over up
 * to four columns, and lists recently edited reports beside or below the gallery depending on
 * width. A report chosen from a tile, a recent link or OpenReportAsync opens a ReportEditorControl
 * in a tab keyed by report code; the first such open also loads the tenant and company gate pools.
 * Editor events come back here: saves and deletes update the in-memory catalog and redraw it,
 * layout requests show the designer overlay, and query requests are raised again to the host.
 * Calls to OpenReportAsync made before the catalog is ready are held and replayed at the end of
 * OnLoaded.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions;
using Galtaro.Api.Client.Areas.Reporting;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Reporting;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Admin report catalog: browse and search the reports by category and audience,
/// see who edited what recently, and create a report or onboard one from Legacy.
/// Opening a report hosts a <see cref="ReportEditorControl"/> in a tab here; a layout
/// edit request from its toolbar hosts <see cref="ReportDesignerHostControl"/>.
/// </summary>
public sealed partial class ReportManagementControl : UserControl
{
    /// <summary>
    /// Resolved from the service locator in the constructor. When the client, its tenant area or
    /// Reporting is null, every loader returns early and the catalog stays empty.
    /// </summary>
    private readonly IGaltaroClient? _client;
    /// <summary>
    /// Set only after a gallery response arrives and never reset. Until then, active reports have
    /// no known audience and the Ungated and Some dealers options stay disabled.
    /// </summary>
    private bool _gatesLoaded;
    /// <summary>
    /// Full catalog, sorted by name ignoring case. It feeds filtering, the recent list and tab
    /// headers, and the save and delete handlers keep it current.
    /// </summary>
    private List<ReportMetadata> _all = new();
    /// <summary>
    /// Result of the last ApplyFilter; RenderColumns and the density toggle both read it.
    /// </summary>
    private List<ReportGroupVm> _groups = new();
    /// <summary>
    /// Local-settings key for the description toggle; a missing or non-bool value reads as true.
    /// </summary>
    private const string DensityPrefKey = "ReportsDesigner.ShowDescriptions";
    /// <summary>
    /// Column count is the gallery width divided by this, clamped to 1..MaxColumns.
    /// </summary>
    private const double TargetColumnWidth = 300;
    private const int MaxColumns = 4;
    /// <summary>
    /// At or above this width the recent panel gets its own column. For example, at 1000 the
    /// gallery keeps 1000 - 260 - 28 = 712, which gives 2 columns.
    /// </summary>
    private const double SideBySideWidth = 820;
    private const double SideColumnWidth = 260;
    private const double SideColumnGap = 28;
    private List<ReportCategoryDto> _categories = new();
    /// <summary>
    /// Report codes that carry a gate, compared ignoring case; AudienceOf checks membership here.
    /// </summary>
    private HashSet<string> _gated = new(StringComparer.OrdinalIgnoreCase);
    private ReportAudience? _audience;   // null = "All reports" (no restriction)
    private bool _sideBySide;
    private bool _showDescriptions = true;
    /// <summary>
    /// Starts at 1, so any render before the first SizeChanged uses a single column.
    /// </summary>
    private int _columnCount = 1;
    /// <summary>
    /// Handed to every new editor through Configure, along with the two gate pools below as they
    /// stand at that moment.
    /// </summary>
    private List<DataQueryDescriptor> _queries = new();
    private List<TenantGateOption> _tenantPool = new();
    private List<CompanyGateOption> _companyPool = new();
    /// <summary>
    /// Open editor tabs by report code, ignoring case, so codes that differ only in case share one
    /// tab.
    /// </summary>
    private readonly Dictionary<string, TabViewItem> _openTabs = new(StringComparer.OrdinalIgnoreCase);

    public ReportManagementControl()
    {
        // Must run first, because the lines after it use named elements such as FilterHost,
        // DensityToggle and GalleryRoot.
        InitializeComponent();
        _client = ServiceLocator.ServiceProvider.GetService<IGaltaroClient>();
        FilterHost.FilterApplied += OnFilterApplied;
        FilterHost.FilterCancelled += OnFilterCancelled;
        _showDescriptions = LoadDensityPref();
        // If this raises DensityToggle_Changed, _groups is still empty, so the handler only writes
        // the same value back.
        DensityToggle.IsChecked = _showDescriptions;
        // _sideBySide is still false here, so the recent panel starts under the tiles until a wide
        // enough SizeChanged arrives.
        PlaceRecentPanel();
        Loaded += OnLoaded;
    }

    private bool _gatePoolsLoaded;   // tenants/companies load once, on the first editor open
    private bool _queriesLoaded;

    /// <summary>
    /// Loaded can fire again when the control is re-added to the visual tree; the _initialized
    /// guard makes the loading run only once.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_initialized) return;
        _initialized = true;
        // Queries are awaited before the catalog so they are in place when a pending editor is
        // configured.
        await LoadQueriesAsync();
        await LoadCatalogAsync();
        // Set even when the catalog load failed or there is no client, so a held open request
        // still runs.
        _catalogReady = true;
        // Only one held code exists; it is cleared before navigating so it is not replayed.
        if (_pendingOpenCode is { } code)
        {
            _pendingOpenCode = null;
            await NavigateToEditorAsync(code);
        }
    }

    private bool _initialized;

    /// <summary>
    /// Opens the editor on a specific catalog code. If the control hasn't loaded yet,
    /// the code waits for <see cref="OnLoaded"/>'s catalog load and then opens exactly
    /// as a grid click would.
    /// </summary>
    public async System.Threading.Tasks.Task OpenReportAsync(string reportCode)
    {
        // Before the catalog is ready the code is only stored and the task completes at once. A
        // later call overwrites an earlier one, so only the last requested report opens.
        if (!_catalogReady)
        {
            _pendingOpenCode = reportCode;
            return;
        }
        await NavigateToEditorAsync(reportCode);
    }

    private bool _catalogReady;
    private string? _pendingOpenCode;

    private async System.Threading.Tasks.Task LoadQueriesAsync()
    {
        // After one successful load the list is not fetched again. A failure leaves the flag false
        // and _queries unchanged.
        if (_queriesLoaded) return;
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null) return;
        try
        {
            var queries = await reporting.GetDesignerQueriesAsync();
            // A null response counts as an empty list and still marks the queries as loaded.
            _queries = queries ?? new();
            _queriesLoaded = true;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Runs on first load and again after the new-report and onboarding dialogs, replacing _all
    /// completely each time.
    /// </summary>
    private async System.Threading.Tasks.Task LoadCatalogAsync()
    {
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null) return;
        // The spinner covers both requests; the finally hides it even when a request throws.
        ShowListSpinner(true);
        try
        {
            // The gallery request starts before the catalog is awaited so the two run at the same
            // time. It is awaited before ApplyFilter so audience data is ready for the first
            // render.
            var galleryTask = LoadGalleryInfoAsync(reporting);
            var catalog = await reporting.GetDesignerCatalogAsync();
            // A null catalog becomes an empty list.
            _all = (catalog ?? new List<ReportMetadata>())
                .OrderBy(m => m.Name, StringComparer.OrdinalIgnoreCase).ToList();
            await galleryTask;
            // Re-applies the current search text and audience to the fresh catalog. If an
            // exception occurs first, this is skipped and the old _all stays on screen.
            ApplyFilter(SearchBox.Text);
        }
        catch (Exception)
        {
        }
        finally
        {
            ShowListSpinner(false);
        }
    }

    /// <summary>
    /// Refreshes the categories and the gated set; it runs on first load and after each save.
    /// </summary>
    private async System.Threading.Tasks.Task LoadGalleryInfoAsync(ReportingArea reporting)
    {
        try
        {
            var gallery = await reporting.GetDesignerGalleryAsync();
            // A null gallery keeps the previous categories and gates, and the loaded flag stays as
            // it was.
            if (gallery is null) return;
            _categories = gallery.Categories.ToList();
            // Replaced as a whole, so a code dropped from the response is no longer treated as
            // gated.
            _gated = new HashSet<string>(gallery.GatedReportCodes, StringComparer.OrdinalIgnoreCase);
            _gatesLoaded = true;
        }
        catch (Exception)
        {
        }
        finally
        {
            // Always settle the audience chips — even when the gallery call failed.
            UngatedOption.IsEnabled = _gatesLoaded;
            SomeDealersOption.IsEnabled = _gatesLoaded;
        }
    }

    // Gate state only exists for published (active) reports. With gate data still
    // loading, an Active report's audience is unknown — exclude it from the
    // restricted chips rather than mislabel it as Ungated; non-active reports are
    // known Off regardless.
    private ReportAudience? AudienceOf(ReportMetadata m)
    {
        // Returning null means the report never equals a chosen audience. It is therefore hidden
        // under any specific audience but still shown under All reports.
        if (m.IsActive && !_gatesLoaded)
            return null;
        return ReportLanding.AudienceFor(m.IsActive, _gated.Contains(m.ReportCode));
    }

    /// <summary>
    /// Every keystroke filters the catalog again and redraws both the columns and the recent list.
    /// </summary>
    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e) => ApplyFilter(SearchBox.Text);

    /// <summary>
    /// Restricts the catalog to one audience. "All reports" clears the restriction;
    /// the Ungated and Some dealers options need the gates to have loaded.
    /// </summary>
    private void AudienceFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Reads the Tag of the chosen item. A missing tag, or any tag that Enum.TryParse rejects,
        // clears the restriction to null.
        var tag = ((sender as ComboBox)?.SelectedItem as ComboBoxItem)?.Tag as string;
        _audience = Enum.TryParse<ReportAudience>(tag, out var a) ? a : null;
        // Before the first Loaded the choice is only stored, and the catalog load in OnLoaded
        // applies it later.
        if (_initialized) ApplyFilter(SearchBox.Text);
    }

    private void ApplyFilter(string? term)
    {
        // A report passes when it matches the admin search and, if an audience is chosen,
        // AudienceOf returns that same audience.
        var filtered = _all.Where(m =>
            ReportLanding.MatchesForAdmin(m, term) && (!_audience.HasValue || AudienceOf(m) == _audience.Value));
        _groups = BuildGroups(filtered);
        // The empty label shows when no group survives filtering.
        EmptyLabel.Visibility = _groups.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        RenderColumns();
        // The recent list is built from _all, so it ignores both the search text and the audience.
        RenderRecent();
    }

    // Groups the filtered reports by category (ReportLanding) into tile view models.
    private List<ReportGroupVm> BuildGroups(IEnumerable<ReportMetadata> items)
    {
        // One entry per report code; the first occurrence wins.
        var byCode = new Dictionary<string, ReportMetadata>(StringComparer.OrdinalIgnoreCase);
        foreach (var m in items)
            byCode.TryAdd(m.ReportCode, m);
        // Each grouped catalog item is mapped back to its full metadata through byCode. A tile
        // gets an audience label only when the audience is known, and its ShowDescription starts
        // from the current toggle.
        return ReportLanding.Group(byCode.Values.Select(ReportLanding.AsCatalogItem), _categories)
            .Select(g => new ReportGroupVm(
                g.Category.Name,
                g.Reports.Select(r => byCode[r.ReportCode]).Select(m => new ReportTileVm(
                    m.ReportCode, m.Name, m.Description, m.Answers,
                    AudienceOf(m) is { } a ? ReportLanding.AudienceLabel(a) : null)
                { ShowDescription = _showDescriptions }).ToList(),
                g.Glyph,
                g.Category.Description))
            .ToList();
    }

    private void RenderRecent()
    {
        // The panel is rebuilt from scratch on every filter pass.
        RecentPanel.Children.Clear();
        // Takes at most 10 entries from the full catalog.
        var recent = ReportLanding.RecentlyEdited(_all, 10);
        RecentPanel.Children.Add(new TextBlock
        {
            Text = "Recently edited",
            Style = Resource<Style>("GaltaroListSectionHeaderTextStyle"),
            Margin = new Thickness(0, 0, 0, 4)
        });
        // With no recent edits, only the header and an explanatory caption are shown.
        if (recent.Count == 0)
        {
            RecentPanel.Children.Add(new TextBlock
            {
                Text = "Reports saved or onboarded here show up with who changed them and when.",
                Style = Resource<Style>("GaltaroCaptionTextStyle"),
                TextWrapping = TextWrapping.Wrap
            });
            return;
        }
        foreach (var m in recent)
        {
            // Copied to a local so the click handler opens this entry's report.
            var code = m.ReportCode;
            var link = new HyperlinkButton
            {
                Padding = new Thickness(0),
                HorizontalAlignment = HorizontalAlignment.Left,
                Content = new TextBlock { Text = m.Name, TextWrapping = TextWrapping.Wrap },
            };
            AutomationProperties.SetName(link, m.Name);
            // Each link gets an automation id built from its report code, so it stays the same
            // across redraws.
            AutomationProperties.SetAutomationId(link, $"ReportRecentEdit_{m.ReportCode}");
            link.Click += async (_, __) => await NavigateToEditorAsync(code);
            // Converted to local time and formatted with the current culture as month
            // abbreviation, day and 12-hour time.
            var whenLocal = m.ModifiedUtc!.Value.ToLocalTime();
            var when = whenLocal.ToString("MMM d, h:mm tt", System.Globalization.CultureInfo.CurrentCulture);
            // With no editor name only the time is shown; otherwise the line reads "name · time".
            var detail = string.IsNullOrWhiteSpace(m.ModifiedBy) ? when : $"{m.ModifiedBy} · {when}";
            RecentPanel.Children.Add(new StackPanel
            {
                Spacing = 0,
                Margin = new Thickness(0, 0, 0, 6),
                Children =
                {
                    link,
                    new TextBlock
                    {
                        Text = detail,
                        Style = Resource<Style>("GaltaroCaptionTextStyle"),
                        TextWrapping = TextWrapping.Wrap
                    }
                }
            });
        }
    }

    /// <summary>
    /// A missing key, or a value of another type, yields null, so the element keeps its default
    /// style.
    /// </summary>
    private static T? Resource<T>(string key) where T : class
        => Application.Current.Resources.TryGetValue(key, out var value) ? value as T : null;

    /// <summary>
    /// From <see cref="SideBySideWidth"/> up, <see cref="RecentPanel"/> sits in a side
    /// column beside the gallery; below it, it falls back under the tiles.
    /// </summary>
    private void GalleryScroller_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // For example, a width of 700 is narrow, so the gallery keeps all 700 and gets 700/300,
        // which is 2 columns.
        var wide = e.NewSize.Width >= SideBySideWidth;
        var gallery = wide ? e.NewSize.Width - SideColumnWidth - SideColumnGap : e.NewSize.Width;
        var columns = ColumnsFor(gallery);
        // Returns early when neither the column count nor the layout mode changed, because
        // RenderColumns rebuilds every card.
        if (columns == _columnCount && wide == _sideBySide) return;
        _columnCount = columns;
        // The recent panel moves only when the width crosses SideBySideWidth.
        if (wide != _sideBySide)
        {
            _sideBySide = wide;
            PlaceRecentPanel();
        }
        RenderColumns();
    }

    private void PlaceRecentPanel()
    {
        // When narrow, column 1 collapses to zero width and the panel moves to row 1 of column 0,
        // with a 24-unit row gap.
        GalleryRoot.ColumnDefinitions[1].Width = new GridLength(_sideBySide ? SideColumnWidth : 0);
        GalleryRoot.ColumnSpacing = _sideBySide ? SideColumnGap : 0;
        GalleryRoot.RowSpacing = _sideBySide ? 0 : 24;
        Grid.SetColumn(RecentPanel, _sideBySide ? 1 : 0);
        Grid.SetRow(RecentPanel, _sideBySide ? 0 : 1);
    }

    private static int ColumnsFor(double width)
    {
        // A zero or negative width, as before layout, gives 1 column.
        if (width <= 0) return 1;
        // For example, 712/300 = 2.37 gives 2, 1500/300 = 5 is clamped to 4, and 250/300 truncates
        // to 0 and is raised to 1.
        return Math.Clamp((int)(width / TargetColumnWidth), 1, MaxColumns);
    }

    /// <summary>
    /// Balances whole groups (category header + its tiles) across the current number
    /// of columns — each group goes to the shortest column so far, with a fixed header
    /// cost folded into the height estimate.
    /// </summary>
    private void RenderColumns()
    {
        // All cards are recreated on each render; the old ones are dropped along with their
        // ReportSelected handlers.
        ColumnHost.ColumnDefinitions.Clear();
        ColumnHost.Children.Clear();
        if (_groups.Count == 0) return;
        // There are never more columns than groups, so 3 groups at a 4-column width give 3
        // columns.
        var columns = Math.Clamp(_columnCount, 1, _groups.Count);
        ColumnHost.ColumnSpacing = 16;
        var hosts = new StackPanel[columns];
        var heights = new int[columns];
        for (var i = 0; i < columns; i++)
        {
            ColumnHost.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var host = new StackPanel { Spacing = 20 };
            Grid.SetColumn(host, i);
            ColumnHost.Children.Add(host);
            hosts[i] = host;
        }
        foreach (var group in _groups)
        {
            // On a tie, the group goes to the lowest-index column.
            var target = 0;
            for (var i = 1; i < columns; i++)
                if (heights[i] < heights[target]) target = i;
            var card = new ReportGroupCard { DataContext = group };
            card.ReportSelected += OnReportSelected;
            hosts[target].Children.Add(card);
            // Estimated height is the tile count plus 2 for the header. Groups of 5, 1 and 3 tiles
            // in 2 columns go to column 0 (7), then column 1 (3), then column 1 again since 3 < 7
            // (8).
            heights[target] += group.Reports.Count + 2;
        }
    }

    // Opening a report hosts its editor in a tab.
    private async void OnReportSelected(object? sender, string reportCode)
        => await NavigateToEditorAsync(reportCode);

    private async System.Threading.Tasks.Task NavigateToEditorAsync(string reportCode)
    {
        // Blank codes are ignored.
        if (string.IsNullOrWhiteSpace(reportCode)) return;
        if (_openTabs.TryGetValue(reportCode, out var existing))
        {
            EditorTabs.SelectedItem = existing;
            MasterDetail.ShowDetail(true);
            return;
        }
        // The detail pane shows a busy state while the gate pools load; the finally clears it even
        // if loading throws.
        MasterDetail.ShowDetail(true);
        MasterDetail.SetBusy(true);
        try
        {
            await EnsureGatePoolsAsync();
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
        // The editor gets whatever pools exist now, which are empty lists if the pool load failed.
        var editor = new ReportEditorControl();
        editor.Configure(_queries, _tenantPool, _companyPool);
        editor.EditLayoutRequested += OnEditLayoutRequested;
        editor.EditQueryRequested += OnEditQueryRequested;
        editor.Saved += OnReportSaved;
        editor.Deleted += OnReportDeleted;
        editor.CloseRequested += OnChildCloseRequested;
        editor.Open(reportCode);

        var tab = new TabViewItem
        {
            Header = NameFor(reportCode),
            IconSource = new SymbolIconSource { Symbol = Symbol.Document },
            Content = editor,
            Tag = reportCode
        };
        _openTabs[reportCode] = tab;
        EditorTabs.TabItems.Add(tab);
        EditorTabs.SelectedItem = tab;
    }

    private void OnChildCloseRequested(object? sender, EventArgs e)
    {
        // Finds the tab whose content is the sending editor and closes the first match.
        foreach (var kv in _openTabs)
            if (ReferenceEquals((kv.Value as TabViewItem)!.Content, sender))
            { CloseTab(kv.Value); return; }
    }

    /// <summary>
    /// Looks up the name ignoring case; an unknown code returns the code itself.
    /// </summary>
    private string NameFor(string reportCode)
        => _all.FirstOrDefault(m => string.Equals(m.ReportCode, reportCode, StringComparison.OrdinalIgnoreCase))?.Name ?? reportCode;

    private void EditorTabs_TabCloseRequested(TabView sender, TabViewTabCloseRequestedEventArgs args) => CloseTab(args.Tab);

    /// <summary>
    /// Detaching the handlers stops a closed editor from reaching this control.
    /// </summary>
    private void CloseTab(TabViewItem tab)
    {
        if (tab.Content is ReportEditorControl editor)
        {
            editor.EditLayoutRequested -= OnEditLayoutRequested;
            editor.EditQueryRequested -= OnEditQueryRequested;
            editor.Saved -= OnReportSaved;
            editor.Deleted -= OnReportDeleted;
            editor.CloseRequested -= OnChildCloseRequested;
        }
        // Removing the code means reopening the report creates a fresh editor.
        if (tab.Tag is string code) _openTabs.Remove(code);
        EditorTabs.TabItems.Remove(tab);
        // After the last tab closes, every overlay is hidden and the detail pane is closed.
        if (EditorTabs.TabItems.Count == 0)
        {
            ShowOverlay(null);
            MasterDetail.ShowDetail(false);
        }
    }

    private void OnReportSaved(object? sender, ReportMetadata saved)
    {
        // The saved report replaces the entry with the same code, or is added if new. The list is
        // then sorted again so a renamed report moves to its new place.
        var idx = _all.FindIndex(m => string.Equals(m.ReportCode, saved.ReportCode, StringComparison.OrdinalIgnoreCase));
        if (idx >= 0) _all[idx] = saved; else _all.Add(saved);
        _all = _all.OrderBy(m => m.Name, StringComparer.OrdinalIgnoreCase).ToList();
        // Renders right away with the old gates, then once more after the gallery refresh below
        // completes.
        ApplyFilter(SearchBox.Text);
        // A save can toggle the report's published state — refresh gates so the
        // audience badges are right.
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is not null)
            Galtaro.Shell.Helpers.SafeUi.FireAndForget(async () =>
            {
                await LoadGalleryInfoAsync(reporting);
                ApplyFilter(SearchBox.Text);
            });
        // Renames the open tab to match the saved name.
        if (_openTabs.TryGetValue(saved.ReportCode, out var tab)) tab.Header = saved.Name;
    }

    private void OnReportDeleted(object? sender, string reportCode)
    {
        // Removes the report from the catalog and redraws; any tab open on it stays open.
        _all.RemoveAll(m => string.Equals(m.ReportCode, reportCode, StringComparison.OrdinalIgnoreCase));
        ApplyFilter(SearchBox.Text);
    }

    // Tenants/companies load lazily, once, on the first editor open.
    private async System.Threading.Tasks.Task EnsureGatePoolsAsync()
    {
        // The flag is set only after both requests succeed, so after a failure the next editor
        // open tries again.
        if (_gatePoolsLoaded) return;
        var reporting = _client?.GaltaroTenant?.Reporting;
        if (reporting is null) return;
        try
        {
            var tenants = await reporting.GetGateTenantsAsync();
            _tenantPool = tenants ?? new List<TenantGateOption>();
            // The requests run one after the other; if this one throws, the tenant pool is kept
            // but the flag stays false.
            var companies = await reporting.GetGateCompaniesAsync();
            _companyPool = companies ?? new List<CompanyGateOption>();
            _gatePoolsLoaded = true;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// The editor in the selected tab, or null when no tab is selected or its content is something
    /// else.
    /// </summary>
    private ReportEditorControl? ActiveEditor
        => (EditorTabs.SelectedItem as TabViewItem)?.Content is ReportEditorControl e ? e : null;

    /// <summary>Bubbled from an open editor: a request to edit the query with the given key.</summary>
    public event EventHandler<string>? EditQueryRequested;

    /// <summary>
    /// Raised again with this control as the sender.
    /// </summary>
    private void OnEditQueryRequested(object? sender, string queryKey)
        => EditQueryRequested?.Invoke(this, queryKey);

    private void OnEditLayoutRequested(object? sender, string reportCode)
    {
        // Hides the tabs and shows the designer on the requested report.
        ShowOverlay(DesignerOverlay);
        DesignerHost.ShowReport(reportCode);
    }

    private void OnFilterApplied(object? sender, FilterGroup filter)
    {
        // The filter goes to the editor in the selected tab, if there is one; the overlay then
        // closes either way.
        ActiveEditor?.SetFilter(filter);
        ShowOverlay(null);
    }

    private void OnFilterCancelled(object? sender, EventArgs e) => ShowOverlay(null);

    private void CloseOverlay_Click(object sender, RoutedEventArgs e) => ShowOverlay(null);

    private void ShowOverlay(UIElement? overlay)
    {
        // Null shows the tabs. DesignerOverlay or FilterOverlay shows only that overlay, and any
        // other element hides all three.
        EditorTabs.Visibility = overlay is null ? Visibility.Visible : Visibility.Collapsed;
        DesignerOverlay.Visibility = ReferenceEquals(overlay, DesignerOverlay) ? Visibility.Visible : Visibility.Collapsed;
        FilterOverlay.Visibility = ReferenceEquals(overlay, FilterOverlay) ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void NewReportButton_Click(object sender, RoutedEventArgs e)
    {
        // XamlRoot ties the dialog to this control's window, which WinUI needs before ShowAsync.
        var dialog = new NewReportDialog { XamlRoot = XamlRoot };
        await dialog.ShowAsync();
        var created = dialog.Created;
        // When the dialog closes without a created report, nothing else happens.
        if (created is not null)
        {
            await LoadCatalogAsync(); // make the new report show up in the list
            // Then opens the new report's tab with the designer overlay on top, so the user lands
            // straight in its layout.
            await NavigateToEditorAsync(created.ReportCode);
            ShowOverlay(DesignerOverlay);
            DesignerHost.ShowReport(created.ReportCode);
        }
    }

    private async void OnboardLegacyButton_Click(object sender, RoutedEventArgs e)
    {
        var dialog = new LegacyReportOnboardDialog { XamlRoot = XamlRoot };
        await dialog.ShowAsync();
        var onboarded = dialog.Result;
        if (onboarded is not null)
        {
            await LoadCatalogAsync(); // make the imported report show up in the list
            // Only these two outcomes show a follow-up message; any other onboard result closes
            // with no dialog.
            if (onboarded.NeedsDataBinding)
            {
                // Layout-only: the report was imported but is not bound to a query yet.
                _ = await new ContentDialog
                {
                    XamlRoot = XamlRoot,
                    Title = "Onboarded — needs a data source",
                    Content = $"'{onboarded.ReportCode}' was imported from Legacy, but its layout is not bound to a " +
                              "query yet, so it will not render until you open it in the designer and bind its data source.",
                    CloseButtonText = "OK",
                    Style = (Microsoft.UI.Xaml.Style)Application.Current.Resources["DefaultContentDialogStyle"]
                }.ShowAsync();
            }
            else if (onboarded.CreatedQueryKey is not null)
            {
                // Warnings are added after a blank line, one per line; with none, nothing is
                // added.
                var warn = onboarded.Warnings.Count > 0 ? "\n\n" + string.Join("\n", onboarded.Warnings) : string.Empty;
                _ = await new ContentDialog
                {
                    XamlRoot = XamlRoot,
                    Title = "Onboarded with a new data source",
                    Content = $"'{onboarded.ReportCode}' was imported and bound to the new data source '{onboarded.CreatedQueryKey}', " +
                              "generated from its Legacy data command. Later onboards with the same data command reuse it." + warn,
                    CloseButtonText = "OK",
                    Style = (Microsoft.UI.Xaml.Style)Application.Current.Resources["DefaultContentDialogStyle"]
                }.ShowAsync();
            }
        }
    }

    private void DensityToggle_Changed(object sender, RoutedEventArgs e)
    {
        // A null IsChecked counts as off.
        _showDescriptions = DensityToggle.IsChecked == true;
        // Existing tiles are updated in place without re-rendering.
        foreach (var g in _groups)
            foreach (var r in g.Reports)
                r.ShowDescription = _showDescriptions;
        SaveDensityPref(_showDescriptions);
    }

    private static bool LoadDensityPref()
    {
        try
        {
            // A stored bool is returned as it is; a missing or non-bool value, or any exception
            // while reading settings, gives true.
            return Windows.Storage.ApplicationData.Current.LocalSettings.Values[DensityPrefKey] is not bool value || value;
        }
        catch { return true; }
    }

    private static void SaveDensityPref(bool value)
    {
        try { Windows.Storage.ApplicationData.Current.LocalSettings.Values[DensityPrefKey] = value; }
        catch { /* preference persistence is best-effort */ }
    }

    private void ShowListSpinner(bool show)
    {
        // Both the spinner's activity and its visibility are switched, so a hidden spinner also
        // stops animating.
        ListSpinner.IsActive = show;
        ListSpinner.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }
}
