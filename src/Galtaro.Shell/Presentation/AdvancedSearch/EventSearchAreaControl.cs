/*
 * Runs an event search from the criteria pane and shows the results as a paged grid built in code.
 * A Search click gets a request from the view model and posts it to get a token. It then waits for
 * a hub "search ready" notice that carries the same token before it fetches the result, and a
 * background timer ends the wait after 45 seconds. _pendingToken ties these paths together: the
 * notice handler, the timeout and Clear each compare or reset it, and notices that arrive before
 * the token is known are kept in _earlyNotices. Pager property callbacks re-render pages from the
 * loaded result, and a SizeChanged handler re-flows the criteria fields into one to four columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Events.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// The hard-wired "Find an Event" area nested inside the Advanced Search blade.
/// Search criteria on top, results grid below. Criteria state comes from
/// <see cref="AdvancedEventSearchViewModel"/>; everything else (services, building
/// the results grid in code, the search/doorbell flow) is local.
/// </summary>
public sealed partial class EventSearchAreaControl : UserControl
{
    /// <summary>How long to wait for the search-ready doorbell before giving up.</summary>
    private static readonly TimeSpan DoorbellTimeout = TimeSpan.FromSeconds(45);

    /// <summary>
    /// The results grid is built in code and not virtualized, so rendered rows are capped.
    /// </summary>
    private const int MaxRenderedRows = 500;

    /// <summary>How wide a filter column needs to be — drives responsive column count.</summary>
    private const double CriteriaMinColumnWidth = 280;

    /// <summary>Upper bound on criteria columns.</summary>
    private const int CriteriaMaxColumns = 4;

    /// <summary>Current filter column count; the grid re-lays out when the width changes it.</summary>
    private int _criteriaColumns;
    /// <summary>
    /// Column headers in display order. RenderCurrentPage adds one grid column per entry and fills
    /// the cells by the same index, so reordering this array means changing the cell indexes there
    /// too. The empty second header sits above the go-to-entity buttons.
    /// </summary>
    private static readonly string[] Headers =
        ["Customer", "", "Event Name", "Start", "End", "Type", "Status", "Complete", "Notes"];

    /// <summary>
    /// Services are resolved as optional. Without a client, entity picking does nothing and Search
    /// shows an unavailable message. Without a hub no notice ever arrives, so only the timeout ends
    /// a search.
    /// </summary>
    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private readonly ICurrentEntityService? _currentEntity;
    private readonly ICacheLookup? _lookup;
    /// <summary>
    /// Brushes are read from application resources once, at construction. Only _lineBrush has a
    /// hard fallback, so the header and alternate-row backgrounds can end up null and stay
    /// unpainted.
    /// </summary>
    private readonly Brush _lineBrush;
    private readonly Brush _headerBrush;
    private readonly Brush? _altRowBrush;

    /// <summary>
    /// Token of the search being awaited. It is non-null only between a successful post and that
    /// search's notice, timeout or clear, and every incoming notice is compared against it.
    /// </summary>
    private string? _pendingToken;
    /// <summary>Doorbells that arrived while the enqueue was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();
    /// <summary>
    /// Source for the running notice timer. It is null when no timer runs, and OnAttached uses that
    /// to decide whether to start one again.
    /// </summary>
    private CancellationTokenSource? _timeoutCts;
    /// <summary>
    /// Last fetched result. Changing the page re-renders from its Rows without calling the server
    /// again.
    /// </summary>
    private AdvancedEventSearchResultDto? _result;
    /// <summary>
    /// Set while ShowResult resets the pager, so the CurrentPage and TotalItemCount changes don't
    /// each trigger a render before the explicit one.
    /// </summary>
    private bool _suppressPagerRender;

    public EventSearchAreaControl()
    {
        InitializeComponent();

        // The view model supplies the criteria Model and must be registered, unlike the services
        // below, which may be absent.
        DataContext = ServiceLocator.GetRequiredService<AdvancedEventSearchViewModel>();

        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();
        _currentEntity = ServiceLocator.GetService<ICurrentEntityService>();
        _lookup = ServiceLocator.GetService<ICacheLookup>();

        _lineBrush = ThemeBrush("DividerStrokeColorDefaultBrush") ?? new SolidColorBrush(Microsoft.UI.Colors.Gray);
        _headerBrush = ThemeBrush("LayerFillColorDefaultBrush") ?? ThemeBrush("CardBackgroundFillColorDefaultBrush");
        _altRowBrush = ThemeBrush("SubtleFillColorSecondaryBrush");

        // OnLoaded and OnUnloaded detach themselves, so they run once. OnAttached and OnDetached
        // run on every load and unload to follow the control in and out of the tree.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;

        Loaded += OnAttached;
        Unloaded += OnDetached;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Removing the handler means the pager callbacks are registered only once even if the
        // control loads again; a second registration would render each page change twice.
        Loaded -= OnLoaded;
        ResultsPager.DefaultPageSize = 25;
        ResultsPager.PageSize = 25;
        ResultsPager.RegisterPropertyChangedCallback(
            Galtaro.Shell.Controls.PagingControl.CurrentPageProperty, OnPagerChanged);
        ResultsPager.RegisterPropertyChangedCallback(
            Galtaro.Shell.Controls.PagingControl.PageSizeProperty, OnPagerChanged);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e) => Unloaded -= OnUnloaded;

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            // Removing before adding keeps a single subscription when Loaded fires more than once.
            _hub.AdvancedSearchReady -= OnSearchReady;
            _hub.AdvancedSearchReady += OnSearchReady;
        }

        // A search still pending from before an unload gets its timer back, so a doorbell missed
        // while detached still ends the wait.
        if (_pendingToken is not null && _timeoutCts is null)
        {
            StartTimeout(_pendingToken);
        }
    }

    private void OnDetached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            // Detaching stops notices and the timer but keeps _pendingToken, so OnAttached can
            // restart the wait for the same search.
            _hub.AdvancedSearchReady -= OnSearchReady;
        }

        CancelTimeout();
    }

    /// <summary>
    /// Null until the DataContext is the expected view model, so each handler checks it first.
    /// </summary>
    private AdvancedEventSearchModel? Model => (DataContext as AdvancedEventSearchViewModel)?.Model;

    // ------------------------------------------------------------------
    // Entity
    // ------------------------------------------------------------------

    private async void ChooseEntity_Click(object sender, RoutedEventArgs e)
    {
        if (_client is null || Model is null)
        {
            return;
        }

        try
        {
            var picked = await EntityPickerDialog.PickAsync(XamlRoot, _client);
            // A null pick means the dialog gave no entity, and the filter keeps its current
            // values.
            if (picked is not null)
            {
                await Model.EntityId.SetAsync(picked.Id);
                await Model.EntityName.SetAsync(picked.FileAs);
            }
        }
        catch (Exception)
        {
            // Picker failure is non-fatal — the entity filter simply stays unchanged.
        }
    }


    private async void ClearEntity_Click(object sender, RoutedEventArgs e)
    {
        if (Model is null)
        {
            return;
        }

        // Id 0 with an empty name is the "no entity" state.
        await Model.EntityId.SetAsync(0);
        await Model.EntityName.SetAsync(string.Empty);
    }

    // ------------------------------------------------------------------
    // Clear / Search
    // ------------------------------------------------------------------

    private async void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not null)
        {
            await Model.ClearAsync();
        }

        // ResetResults also drops any pending token, so a notice for a search still in flight is
        // ignored afterwards.
        ResetResults();
    }

    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is null)
        {
            return;
        }

        AdvancedEventSearchRequestDto request = await Model.PrepareSearchAsync();

        // Fire-and-doorbell: POST the criteria, get a token back, and wait for the
        // "search ready" doorbell — then fetch that token's result.
        CriteriaExpander.IsExpanded = false;

        if (_client is null)
        {
            ShowStatus("Search is unavailable. Please reopen the blade.");
            return;
        }

        // The old timer is cancelled and the old result dropped before the UI is reset, so a stale
        // timeout or pager change can't act on the new search.
        CancelTimeout();
        _result = null;
        ClearGrid();
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Searching…";
        SearchSpinner.IsActive = true;
        // A disabled Search button with a null _pendingToken marks "posted, token not back yet".
        // OnSearchReady uses that state to keep early notices.
        SearchButton.IsEnabled = false;
        // Notices kept for an earlier search are discarded.
        _earlyNotices.Clear();

        try
        {
            // The post under the "event" kind returns only a token; the rows come later, fetched
            // after the notice.
            AdvancedSearchTokenDto? tokenDto = await _client.GaltaroTenant.Search.PostAsync("event", request);
            if (string.IsNullOrWhiteSpace(tokenDto?.Token))
            {
                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Couldn't start the search. Please try again.");
                return;
            }

            _pendingToken = tokenDto.Token;
            // The timer starts before the early-notice check, so if a kept notice completes the
            // search, OnSearchReady's CancelTimeout stops the timer.
            StartTimeout(_pendingToken);
            // A quick search can ring before the token came back; its doorbell is handled now.
            if (_earlyNotices.Remove(_pendingToken, out AdvancedSearchReadyDto? early))
            {
                // OnSearchReady queues its work to the dispatcher, so the kept notice is handled
                // after this handler returns.
                OnSearchReady(this, early);
            }
        }
        catch (Exception)
        {
            // Any posting failure restores the idle state: no token and the button enabled.
            _pendingToken = null;
            SearchButton.IsEnabled = true;
            ShowStatus("Couldn't start the search. Please try again.");
        }
    }

    // ------------------------------------------------------------------
    // Doorbell
    // ------------------------------------------------------------------

    private void OnSearchReady(object? sender, AdvancedSearchReadyDto payload)
    {
        // Hub notices may arrive off the UI thread, so handling is queued to the dispatcher. If
        // the control has no DispatcherQueue, the notice is dropped.
        DispatcherQueue?.TryEnqueue(async () =>
        {
            // Only the doorbell for the search this control is still waiting on is acted on.
            // Doorbells for other tokens, late ones after a timeout, and ones arriving after Clear
            // are all dropped here. One arriving while the enqueue still awaits its token is kept,
            // as it may be this search's.
            if (_pendingToken is null || !string.Equals(payload.Token, _pendingToken, StringComparison.Ordinal))
            {
                // For example, a notice with token "A" arrives while PostAsync is still awaiting.
                // It is stored under "A", and SearchButton_Click takes it if its own token is "A".
                // Notices for other tokens stay stored until the next Search clears them.
                if (_pendingToken is null && !SearchButton.IsEnabled && payload.Token is not null)
                {
                    _earlyNotices[payload.Token] = payload;
                }
                return;
            }

            // On a match the timer is stopped and the token cleared before any await, so a
            // repeated notice for the same token finds no pending search.
            CancelTimeout();

            string token = _pendingToken;
            _pendingToken = null;
            SearchButton.IsEnabled = true;

            // A failed search ends with a message and no result fetch.
            if (!payload.Success)
            {
                ShowStatus("The search failed on the server. Please try again.");
                return;
            }

            try
            {
                // The result is fetched with the matched token. _pendingToken is only set after a
                // post through _client succeeded.
                AdvancedEventSearchResultDto? result =
                    await _client!.GaltaroTenant.Search.GetResultAsync<AdvancedEventSearchResultDto>(token);
                ShowResult(result);
            }
            catch (Exception)
            {
                ShowStatus("Couldn't load the results. Please search again.");
            }
        });
    }

    private void ShowResult(AdvancedEventSearchResultDto? result)
    {
        _result = result;
        SearchSpinner.IsActive = false;

        // The empty case is chosen by TotalCount, not by the rows received.
        if (result.TotalCount == 0)
        {
            ClearGrid();
            ResultsScroller.Visibility = Visibility.Collapsed;
            ResultsPager.Visibility = Visibility.Collapsed;
            ResultsStatusPanel.Visibility = Visibility.Visible;
            ResultsStatus.Text = "No matching events.";
            UpdateCountLabel(0);
            return;
        }

        ResultsStatusPanel.Visibility = Visibility.Collapsed;
        ResultsScroller.Visibility = Visibility.Visible;
        ResultsPager.Visibility = Visibility.Visible;

        _suppressPagerRender = true;
        // A new result always opens on page 1.
        ResultsPager.CurrentPage = 1;
        ResultsPager.TotalItemCount = (uint)result.TotalCount;
        _suppressPagerRender = false;
        // One render, after both pager values are set.
        RenderCurrentPage();
    }

    private void OnPagerChanged(DependencyObject sender, DependencyProperty dp)
    {
        // Skips renders during ShowResult's pager reset and before any result exists.
        if (_suppressPagerRender || _result is null)
        {
            return;
        }

        RenderCurrentPage();
    }

    /// <summary>
    /// Renders the pager's current page out of the already-loaded result's Rows.
    /// </summary>
    private void RenderCurrentPage()
    {
        ClearGrid();
        if (_result is null || _result.Rows.Count == 0)
        {
            return;
        }

        IReadOnlyList<AdvancedEventSearchRowDto> rows = _result.Rows;
        // PageSize 0 puts all rows on one page, and CurrentPage 0 is read as page 1.
        uint pageSize = ResultsPager.PageSize == 0 ? (uint)rows.Count : ResultsPager.PageSize;
        uint page = ResultsPager.CurrentPage == 0 ? 1 : ResultsPager.CurrentPage;
        // Example: page 3 at size 25 gives skip 50. With 40 rows that is past the end, so skip
        // falls back to 0 and the first 25 rows show.
        int skip = (int)(page - 1) * (int)pageSize;
        if (skip < 0 || skip >= rows.Count)
        {
            skip = 0;
        }

        List<AdvancedEventSearchRowDto> pageRows = rows.Skip(skip).Take((int)pageSize).ToList();
        // Only reachable when the page size exceeds 500. For example, PageSize 0 with 800 rows
        // renders 500, and the count label says so.
        bool truncated = pageRows.Count > MaxRenderedRows;
        if (truncated)
        {
            pageRows = pageRows.Take(MaxRenderedRows).ToList();
        }

        // The label's total comes from the result's TotalCount; the rendered count appears only in
        // the truncation note.
        UpdateCountLabel(pageRows.Count, truncated);

        int columnCount = Headers.Length;
        for (int c = 0; c < columnCount; c++)
        {
            ResultsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        // Row 0 is the header row, so data rows start at grid row 1.
        ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (int r = 0; r < pageRows.Count; r++)
        {
            ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (int c = 0; c < columnCount; c++)
        {
            AddHeaderCell(c, Headers[c]);
        }

        for (int r = 0; r < pageRows.Count; r++)
        {
            AdvancedEventSearchRowDto row = pageRows[r];
            int gridRow = r + 1;
            // Every second data row gets the alternate background.
            bool alt = r % 2 == 1;

            AddCell(gridRow, 0, BuildCustomerCell(row), alt: alt);
            AddCell(gridRow, 1, BuildGoToEntityButton(row.CustomerEntityId), alt: alt);
            AddTextCell(gridRow, 2, row.Name, alt);
            AddTextCell(gridRow, 3, FormatDateTime(row.StartDate), alt);
            AddTextCell(gridRow, 4, FormatDateTime(row.EndDate), alt);
            AddTextCell(gridRow, 5, ResolveName("EventTypeDto", row.EventTypeId), alt);
            AddTextCell(gridRow, 6, ResolveName("EventStatusDto", row.EventStatusId), alt);
            AddTextCell(gridRow, 7, row.IsComplete ? "✓" : string.Empty, alt);
            AddTextCell(gridRow, 8, row.Notes, alt);
        }

        // Scrolls back to the top-left so a new page doesn't open mid-scroll.
        ResultsScroller.ChangeView(0, 0, null, disableAnimation: true);
    }

    /// <summary>
    /// Datetimes render in the viewing user's culture via
    /// <see cref="CultureInfo.CurrentCulture"/>; unset dates render empty.
    /// </summary>
    private static string FormatDateTime(DateTime d) =>
        d == default ? string.Empty : d.ToString("g", CultureInfo.CurrentCulture);

    // ------------------------------------------------------------------
    // Grid building
    // ------------------------------------------------------------------

    private void ClearGrid()
    {
        // Columns and rows are cleared along with the children because each render adds its own
        // definitions; otherwise they would pile up.
        ResultsGrid.Children.Clear();
        ResultsGrid.ColumnDefinitions.Clear();
        ResultsGrid.RowDefinitions.Clear();
    }

    private void AddCell(int row, int col, UIElement content, bool header = false, bool alt = false)
    {
        // Each cell draws only its right and bottom edges, so neighbouring cells don't draw double
        // lines.
        var border = new Border
        {
            BorderBrush = _lineBrush,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(8, 4, 8, 4),
            Child = content
        };
        // Header background takes precedence over the alternate-row background.
        if (header)
        {
            border.Background = _headerBrush;
        }
        else if (alt)
        {
            border.Background = _altRowBrush;
        }

        Grid.SetRow(border, row);
        Grid.SetColumn(border, col);
        ResultsGrid.Children.Add(border);
    }

    private void AddHeaderCell(int col, string text) =>
        AddCell(0, col, new TextBlock
        {
            Text = text,
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = 320
        }, header: true);

    /// <summary>
    /// Null or whitespace-only text shows empty. Data cells are capped at CriteriaMinColumnWidth
    /// and trimmed with an ellipsis.
    /// </summary>
    private void AddTextCell(int row, int col, string text, bool alt) =>
        AddCell(row, col, new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = CriteriaMinColumnWidth
        }, alt: alt);

    private UIElement BuildCustomerCell(AdvancedEventSearchRowDto row)
    {
        var stack = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        stack.Children.Add(new TextBlock
        {
            Text = row.CustomerFileAs,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            MaxWidth = CriteriaMinColumnWidth
        });
        // The "#id" line shows only for positive ids.
        if (row.CustomerEntityId > 0)
        {
            stack.Children.Add(new TextBlock
            {
                Text = $"#{row.CustomerEntityId}",
                FontSize = 11,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush") ?? ThemeBrush("TextFillColorSecondaryBrush")
            });
        }

        return stack;
    }

    private UIElement BuildGoToEntityButton(int entityId) => new JumpToButton
    {
        EntityId = entityId,
        Caption = "Go to entity",
        HorizontalAlignment = HorizontalAlignment.Center
    };

    /// <summary>
    /// Resolves a master-table type/status id to its name through
    /// <see cref="ICacheLookup"/>. Falls back to the raw id when uncached or unknown.
    /// </summary>
    private string ResolveName(string resourceKey, int id)
    {
        // Non-positive ids mean unset and show nothing.
        if (id <= 0)
        {
            return string.Empty;
        }

        // A name that is found but blank counts as missing.
        if (_lookup is not null && _lookup.TryGetName(resourceKey, id, out string name) && !string.IsNullOrWhiteSpace(name))
        {
            return name;
        }

        // Example: id 7 with no cached name shows "#7".
        return $"#{id}";
    }

    // ------------------------------------------------------------------
    // Status / timeout / helpers
    // ------------------------------------------------------------------

    private void StartTimeout(string token)
    {
        // Callers start a timer only after CancelTimeout or when none exists, so no earlier source
        // is left running.
        _timeoutCts = new CancellationTokenSource();
        CancellationToken ct = _timeoutCts.Token;
        // The delay runs on the thread pool; only the final state change is queued to the UI
        // thread.
        _ = Task.Run(async () =>
        {
            try
            {
                // CancelTimeout makes this delay throw, which ends the task without touching the
                // UI.
                await Task.Delay(DoorbellTimeout, ct);
            }
            catch (TaskCanceledException)
            {
                return;
            }

            if (ct.IsCancellationRequested)
            {
                return;
            }

            DispatcherQueue?.TryEnqueue(() =>
            {
                // If the awaited search finished, was cleared or was replaced, the timeout does
                // nothing. Example: search A's timer fires after search B started, so
                // _pendingToken is B's token and A's timeout is ignored.
                if (!string.Equals(_pendingToken, token, StringComparison.Ordinal))
                {
                    return;
                }

                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Search timed out — the server may be busy or restarted. Please try again.");
            });
        });
    }

    private void CancelTimeout()
    {
        // Cancelled before disposal so the waiting delay observes the cancellation.
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();
        _timeoutCts = null;
    }

    private void ShowStatus(string message)
    {
        // Shared ending for failure and status paths. It stops the spinner, hides the grid and
        // shows the message, and leaves the pager and count label as they are.
        SearchSpinner.IsActive = false;
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = message;
    }

    private void UpdateCountLabel(int rendered, bool truncated = false)
    {
        // Falls back to the rendered count when no result is loaded.
        int total = _result?.TotalCount ?? rendered;
        // N0 groups digits by the current culture; for example, 1234 becomes "1,234 results" in
        // English cultures.
        string countText = total == 1 ? "1 result" : $"{total:N0} results";
        ResultsCountText.Text = truncated
            ? $"{countText} — showing the first {rendered:N0} (choose a smaller page size to page through all)"
            : countText;
        ResultsCountText.Visibility = Visibility.Visible;
    }

    private void ResetResults()
    {
        CancelTimeout();
        _pendingToken = null;
        _result = null;
        SearchButton.IsEnabled = true;
        SearchSpinner.IsActive = false;
        ClearGrid();
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Enter criteria and choose Search.";
    }

    private static Brush? ThemeBrush(string key)
    {
        // Looks only in application-level resources. A missing key or a value that isn't a Brush
        // yields null.
        if (Application.Current.Resources.TryGetValue(key, out object value))
        {
            return value as Brush;
        }

        return null;
    }

    // ------------------------------------------------------------------
    // Responsive criteria layout
    // ------------------------------------------------------------------

    /// <summary>
    /// The criteria summary in the header shows only while the criteria are collapsed.
    /// </summary>
    private void CriteriaExpander_Expanding(Microsoft.UI.Xaml.Controls.Expander? sender, ExpanderExpandingEventArgs? args)
    {
        if (SummaryText is not null)
        {
            SummaryText.Visibility = Visibility.Collapsed;
        }
    }

    private void CriteriaExpander_Collapsed(Microsoft.UI.Xaml.Controls.Expander? sender, ExpanderCollapsedEventArgs? args)
    {
        if (SummaryText is not null)
        {
            SummaryText.Visibility = Visibility.Visible;
        }
    }

    private void CriteriaGrid_SizeChanged(object? sender, SizeChangedEventArgs e) =>
        LayoutCriteria(e.NewSize.Width);

    private void LayoutCriteria(double width)
    {
        // Zero or negative widths are ignored, so the layout keeps its last column count.
        if (width <= 0 || CriteriaGrid is null)
        {
            return;
        }

        // Example: a width of 900 gives 924 / 304 = 3 columns. 200 gives 0, clamped to 1. 1500
        // gives 5, clamped to 4.
        int columns = Math.Clamp(
            (int)((width + 24) / (CriteriaMinColumnWidth + 24)), 1, CriteriaMaxColumns);
        // Same column count as before means the placement is already right.
        if (columns == _criteriaColumns)
        {
            return;
        }

        _criteriaColumns = columns;

        // Headers span all columns; following fields flow left to right.
        var placements = new List<(FrameworkElement Child, int Row, int Col, int Span)>();
        int row = 0, col = 0;
        foreach (UIElement child in CriteriaGrid.Children)
        {
            if (child is not FrameworkElement fe)
            {
                continue;
            }

            // Children tagged "section" are headings and take a whole row.
            if (fe.Tag as string == "section")
            {
                // A heading after a partly filled row starts on a fresh row.
                if (col != 0)
                {
                    row++;
                    col = 0;
                }

                placements.Add((fe, row, 0, columns));
                row++;
            }
            else
            {
                placements.Add((fe, row, col, 1));
                if (++col >= columns)
                {
                    col = 0;
                    row++;
                }
            }
        }

        // Example with 4 columns: a heading in row 0, then six fields fill row 1 and half of row
        // 2, ending with col 2 and row 2, so there are 3 rows.
        int totalRows = col == 0 ? row : row + 1;

        // Star columns share the width equally.
        CriteriaGrid.ColumnDefinitions.Clear();
        for (int c = 0; c < columns; c++)
        {
            CriteriaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }

        CriteriaGrid.RowDefinitions.Clear();
        for (int r = 0; r < totalRows; r++)
        {
            CriteriaGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        // Children keep their order in the grid; only their attached row, column and span change.
        foreach ((FrameworkElement child, int r, int c, int span) in placements)
        {
            Grid.SetRow(child, r);
            Grid.SetColumn(child, c);
            Grid.SetColumnSpan(child, span);
        }
    }
}
