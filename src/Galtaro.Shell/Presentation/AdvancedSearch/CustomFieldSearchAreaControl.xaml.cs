/*
 * Lets the user build custom-field criteria, run a search, and browse the matches in a grid that
 * the code builds by hand. SearchButton_Click posts the criteria and gets back a token, then
 * starts a timeout. OnSearchReady takes the hub notice whose token matches, fetches the rows and
 * passes them to ShowResult, which resets the pager and renders one page. Several fields carry the
 * search state between these handlers: _pendingToken, _earlyNotices, _timeoutCts and _result.
 * Separately, LayoutCriteria places the criteria controls in columns whenever the width crosses a
 * column-count band.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// "Search Areas" search: enter criteria and search over the tenant's
/// custom-field values, seeing one row per match (entity, territory, county,
/// field, value), paged 25 per page (or all rows). Each row offers a jump to
/// that entity.
///
/// The criteria are posted for a search token; completion arrives as the hub's
/// AdvancedSearchReady event, after which the results are fetched. If no event
/// arrives within the timeout, a status is shown and Search is re-enabled so
/// the user can retry.
/// </summary>
public sealed partial class CustomFieldSearchAreaControl : UserControl
{
    // Upper bound on rows rendered into the grid per page.
    private const int MaxRenderedRows = 500;
    /// <summary>
    /// How long a search may wait for its ready notice before StartTimeout reports a timeout and
    /// re-enables Search.
    /// </summary>
    private static readonly TimeSpan DoorbellTimeout = TimeSpan.FromSeconds(45);

    // Criteria columns per row: as many 280px columns (24px spacing) as fit, up to 4.
    private const double CriteriaMinColumnWidth = 280;
    private const int CriteriaMaxColumns = 4;

    /// <summary>
    /// Captions for the results grid, indexed by the column number that RenderCurrentPage passes to
    /// AddCell; the empty caption heads the jump-button column.
    /// </summary>
    private static readonly string[] Headers = { "Entity", "", "Territory", "County", "Field", "Value" };

    /// <summary>
    /// Column count last applied by LayoutCriteria; it starts at 0, so the first call with a
    /// positive width always lays out.
    /// </summary>
    private int _criteriaColumns;
    private readonly IGaltaroClient _client;
    private readonly IHubService _hub;
    private readonly ICurrentEntityService _currentEntity;
    /// <summary>
    /// Brushes are resolved once from application theme resources; the header and alternate-row
    /// brushes stay null when their keys are missing, and those cells then get no background.
    /// </summary>
    private readonly Brush _lineBrush;
    private readonly Brush _headerBrush;
    private readonly Brush _altRowBrush;

    /// <summary>
    /// Token of the search being awaited, or null when nothing is waiting; SearchButton_Click sets
    /// it, and a matching notice, the timeout or ResetResults clears it.
    /// </summary>
    private string _pendingToken;
    /// <summary>Ready notices that arrived while the enqueue was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();
    /// <summary>
    /// Non-null only between StartTimeout and CancelTimeout; OnAttached checks it to tell whether a
    /// pending search has lost its timer.
    /// </summary>
    private CancellationTokenSource _timeoutCts;
    /// <summary>
    /// Last fetched result; paging re-renders from it without another request.
    /// </summary>
    private AdvancedCustomFieldSearchResultDto _result;
    /// <summary>
    /// True while ShowResult sets pager properties, so the pager callbacks don't render before
    /// ShowResult renders once itself.
    /// </summary>
    private bool _suppressPagerRender;

    public CustomFieldSearchAreaControl()
    {
        InitializeComponent();

        // Only the view model is required; the client, hub and current-entity services may be
        // null, so the handlers check _client and _hub before using them.
        DataContext = ServiceLocator.GetRequiredService<AdvancedCustomFieldSearchViewModel>();
        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();
        _currentEntity = ServiceLocator.GetService<ICurrentEntityService>();

        _lineBrush = ThemeBrush("DividerStrokeColorDefaultBrush") ?? new SolidColorBrush(Microsoft.UI.Colors.Gray);
        _headerBrush = ThemeBrush("LayerFillColorDefaultBrush") ?? ThemeBrush("CardBackgroundFillColorDefaultBrush");
        _altRowBrush = ThemeBrush("SubtleFillColorSecondaryBrush");

        // OnLoaded and OnUnloaded unsubscribe themselves after their first call, so the pager is
        // set up once, while OnAttached and OnDetached run on every load and unload.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        Loaded += OnAttached;
        Unloaded += OnDetached;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        Loaded -= OnLoaded;
        // Both values start the pager at 25 rows; RenderCurrentPage reads a page size of 0 as all
        // rows.
        ResultsPager.DefaultPageSize = 25;
        ResultsPager.PageSize = 25;

        // Re-render when the pager's page or page size changes.
        ResultsPager.RegisterPropertyChangedCallback(PagingControl.CurrentPageProperty, OnPagerChanged);
        ResultsPager.RegisterPropertyChangedCallback(PagingControl.PageSizeProperty, OnPagerChanged);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e) => Unloaded -= OnUnloaded;

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            // Removing before adding keeps a single subscription when the control loads again.
            _hub.AdvancedSearchReady -= OnSearchReady;
            _hub.AdvancedSearchReady += OnSearchReady;
        }
        // A search still pending from before an unload gets its timeout back, so Search is
        // re-enabled even if the ready event arrived while the control was detached.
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
        // Cancelling here leaves _timeoutCts null, which is the condition OnAttached uses to
        // restart the timer with a full interval.
        CancelTimeout();
    }

    private AdvancedCustomFieldSearchModel Model => (DataContext as AdvancedCustomFieldSearchViewModel)?.Model;

    private async void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not null)
        {
            await Model.ClearAsync(System.Threading.CancellationToken.None);
        }
        ResetResults();
    }

    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is null) return;

        // The request is prepared and the rack collapsed before the client check, so the rack
        // collapses even when search is unavailable.
        var request = await Model.PrepareSearchAsync(System.Threading.CancellationToken.None);
        // Collapse the rack back down so the results have room.
        CriteriaExpander.IsExpanded = false;

        if (_client is null)
        {
            ShowStatus("Search is unavailable. Please reopen the blade.");
            return;
        }

        CancelTimeout();
        _result = null;
        ClearGrid();
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Searching…";
        SearchSpinner.IsActive = true;
        // Search stays disabled until the post fails, a matching notice arrives or the timeout
        // fires; OnSearchReady reads the disabled button as the sign that a post is in flight.
        SearchButton.IsEnabled = false;
        // Notices buffered during an earlier post are dropped, so only notices that arrive during
        // this post can be replayed.
        _earlyNotices.Clear();

        try
        {
            // The "customfield" argument selects the kind of search; the reply carries a token,
            // not rows.
            var details = await _client.GaltaroTenant.Search.PostAsync("customfield", request);
            if (string.IsNullOrWhiteSpace(details?.Token))
            {
                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Couldn't start the search. Please try again.");
                return;
            }

            _pendingToken = details.Token;
            StartTimeout(_pendingToken);
            // A quick search can ring before the token came back; its notice is handled now.
            if (_earlyNotices.Remove(_pendingToken, out AdvancedSearchReadyDto early))
            {
                OnSearchReady(this, early);
            }
        }
        catch (Exception)
        {
            _pendingToken = null;
            SearchButton.IsEnabled = true;
            ShowStatus("Couldn't start the search. Please try again.");
        }
    }

    private void OnSearchReady(object sender, AdvancedSearchReadyDto payload)
    {
        // Handling is queued to the control's dispatcher so UI elements are touched on their own
        // thread; with no dispatcher queue, the event is dropped.
        DispatcherQueue?.TryEnqueue(async () =>
        {
            // Ignore events for other or stale searches. A null _pendingToken means nothing is
            // waiting, for example after a timeout, Clear, or an earlier matching event. The match
            // is exact and case-sensitive. An event arriving while the enqueue still awaits its
            // token is kept, as it may be this search's.
            if (_pendingToken is null || !string.Equals(payload.Token, _pendingToken, StringComparison.Ordinal))
            {
                // A notice is buffered only while a post is in flight, meaning no pending token
                // and Search disabled; a repeated token overwrites its earlier entry.
                if (_pendingToken is null && !SearchButton.IsEnabled && payload.Token is not null)
                {
                    _earlyNotices[payload.Token] = payload;
                }
                return;
            }

            CancelTimeout();
            // The token is copied and the field cleared before the await, so a second notice for
            // the same token is treated as stale.
            var token = _pendingToken;
            _pendingToken = null;
            SearchButton.IsEnabled = true;

            // Search was already re-enabled above, so the user can retry after a server-side
            // failure.
            if (!payload.Success)
            {
                ShowStatus("The search failed on the server. Please try again.");
                return;
            }

            try
            {
                var data = await _client.GaltaroTenant.Search
                    .GetResultAsync<AdvancedCustomFieldSearchResultDto>(token);
                ShowResult(data);
            }
            catch (Exception)
            {
                ShowStatus("Couldn't load the results. Please search again.");
            }
        });
    }

    private void ShowResult(AdvancedCustomFieldSearchResultDto result)
    {
        _result = result;
        SearchSpinner.IsActive = false;

        // With zero matches the grid and pager are hidden, but the count label still reads "0
        // results", because UpdateCountLabel takes the total from _result.
        if (result.TotalCount == 0)
        {
            ClearGrid();
            ResultsScroller.Visibility = Visibility.Collapsed;
            ResultsPager.Visibility = Visibility.Collapsed;
            ResultsStatusPanel.Visibility = Visibility.Visible;
            ResultsStatus.Text = "No matching custom fields.";
            UpdateCountLabel(0);
            return;
        }

        ResultsStatusPanel.Visibility = Visibility.Collapsed;
        ResultsScroller.Visibility = Visibility.Visible;
        ResultsPager.Visibility = Visibility.Visible;
        // Resetting to page 1 and setting the total can fire the pager callbacks; the flag keeps
        // them from rendering, so the page renders once below.
        _suppressPagerRender = true;
        ResultsPager.CurrentPage = 1;
        // The page count comes from TotalCount, while RenderCurrentPage slices Rows.
        ResultsPager.TotalItemCount = (uint) result.TotalCount;
        _suppressPagerRender = false;

        RenderCurrentPage();
    }

    private void OnPagerChanged(DependencyObject sender, DependencyProperty dp)
    {
        // Pager changes are ignored before any result exists and during ShowResult's own updates.
        if (_suppressPagerRender || _result is null) return;
        RenderCurrentPage();
    }

    private void RenderCurrentPage()
    {
        ClearGrid();
        if (_result is null || _result.Rows.Count == 0) return;

        var all = _result.Rows;
        // A page size of 0 means all rows; for example, 60 rows with size 0 gives a page size of
        // 60.
        var pageSize = (int) (ResultsPager.PageSize == 0 ? (uint) all.Count : ResultsPager.PageSize);
        // Pages are 1-based and page 0 counts as 1; for example, page 3 at size 25 skips 50 rows
        // and shows rows 51–75. A skip past the end falls back to the first page: page 5 of 60
        // rows at size 25 gives skip 100, which is reset to 0.
        var skip = ((int) (ResultsPager.CurrentPage == 0 ? 1 : ResultsPager.CurrentPage) - 1) * pageSize;
        if (skip < 0 || skip >= all.Count) skip = 0;

        var page = all.Skip(skip).Take(pageSize).ToList();
        // This only happens when the page holds more than 500 rows; for example, all 1,200 rows
        // selected renders the first 500, and the label says so.
        var truncated = page.Count > MaxRenderedRows;
        if (truncated)
        {
            page = page.Take(MaxRenderedRows).ToList();
        }

        UpdateCountLabel(page.Count, truncated);

        // The grid is rebuilt from scratch on each render: six auto-width columns, then one header
        // row plus one row per match.
        var totalCols = Headers.Length;
        for (var c = 0; c < totalCols; c++)
        {
            ResultsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }
        ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (var i = 0; i < page.Count; i++)
        {
            ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (var c = 0; c < totalCols; c++)
        {
            AddHeaderCell(c, Headers[c]);
        }

        for (var i = 0; i < page.Count; i++)
        {
            var row = page[i];
            var r = i + 1;
            // Rows at odd indexes (the second, the fourth and so on) get the alternate background.
            var alt = (i % 2) == 1;

            AddCell(r, 0, BuildEntityCell(row), alt: alt);
            AddCell(r, 1, BuildGoToEntityButton(row.EntityId), alt: alt);
            AddTextCell(r, 2, row.Territory, alt);
            AddTextCell(r, 3, row.County, alt);
            AddTextCell(r, 4, row.FieldName, alt);
            AddTextCell(r, 5, row.Value, alt);
        }

        // Scrolls to the top-left so a new page starts at its first row.
        ResultsScroller.ChangeView(0, 0, null, disableAnimation: true);
    }

    // ---- Grid helpers -------------------------------------------------------

    private void ClearGrid()
    {
        ResultsGrid.Children.Clear();
        ResultsGrid.ColumnDefinitions.Clear();
        ResultsGrid.RowDefinitions.Clear();
    }

    private void AddCell(int row, int col, UIElement content, bool header = false, bool alt = false)
    {
        // Each cell draws only its right and bottom edges, so neighbouring cells share one line
        // instead of doubling it.
        var cell = new Border
        {
            BorderBrush = _lineBrush,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(8, 4, 8, 4),
            Child = content,
        };
        if (header)
        {
            cell.Background = _headerBrush;
        }
        else if (alt)
        {
            cell.Background = _altRowBrush;
        }

        Grid.SetRow(cell, row);
        Grid.SetColumn(cell, col);
        ResultsGrid.Children.Add(cell);
    }

    private void AddHeaderCell(int col, string text)
    {
        AddCell(0, col, new TextBlock
        {
            Text = text,
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = 320,
        }, header: true);
    }

    private void AddTextCell(int row, int col, string text, bool alt)
    {
        AddCell(row, col, new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = CriteriaMinColumnWidth,
        }, alt: alt);
    }

    private UIElement BuildEntityCell(AdvancedCustomFieldSearchRowDto row)
    {
        var panel = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        panel.Children.Add(new TextBlock
        {
            Text = row.FileAs,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            MaxWidth = CriteriaMinColumnWidth,
        });
        // The id line is added only for positive ids.
        if (row.EntityId > 0)
        {
            panel.Children.Add(new TextBlock
            {
                Text = $"#{row.EntityId}",
                FontSize = 11,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush") ?? ThemeBrush("TextFillColorSecondaryBrush"),
            });
        }
        return panel;
    }

    // Jump cell: a JumpToButton that opens the row's entity.
    private UIElement BuildGoToEntityButton(int entityId) =>
        new Galtaro.Shell.Controls.JumpToButton
        {
            EntityId = entityId,
            Caption = "Go to entity",
            HorizontalAlignment = HorizontalAlignment.Center,
        };

    private void StartTimeout(string token)
    {
        // The field is overwritten without disposing the old source; both callers make sure it is
        // null or cancelled first.
        _timeoutCts = new CancellationTokenSource();
        var ct = _timeoutCts.Token;
        // Fire-and-forget timer: survives only until the doorbell arrives or the
        // interval elapses.
        _ = Task.Run(async () =>
        {
            try
            {
                // The delay runs on the thread pool; cancellation throws TaskCanceledException,
                // which ends the task quietly.
                await Task.Delay(DoorbellTimeout, ct);
            }
            catch (TaskCanceledException)
            {
                return;
            }

            // This second check covers a cancellation that lands just as the delay completes.
            if (ct.IsCancellationRequested) return;

            DispatcherQueue?.TryEnqueue(() =>
            {
                // The timeout applies only if this same search is still awaited; a matching
                // notice, Clear or a new token has changed _pendingToken otherwise.
                if (!string.Equals(_pendingToken, token, StringComparison.Ordinal)) return;
                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Search timed out — the server may be busy or restarted. Please try again.");
            });
        });
    }

    private void CancelTimeout()
    {
        // Cancelling ends the pending delay before disposal; a second call does nothing because
        // the field is null after the first.
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();
        _timeoutCts = null;
    }

    private void ShowStatus(string message)
    {
        // The pager and count label are left as they are; callers hide them where needed.
        SearchSpinner.IsActive = false;
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = message;
    }

    private void UpdateCountLabel(int rendered, bool truncated = false)
    {
        // Without a result, the total falls back to the rendered count. For example, 1234 total
        // with 500 shown gives "1,234 results — showing the first 500 …", using the current
        // culture's group separator.
        var total = _result?.TotalCount ?? rendered;
        var label = total == 1 ? "1 result" : $"{total:N0} results";
        ResultsCountText.Text = truncated
            ? $"{label} — showing the first {rendered:N0} (choose a smaller page size to page through all)"
            : label;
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

    private static Brush ThemeBrush(string key)
    {
        // Only application-level resources are searched; a missing key or a non-brush value
        // returns null, which callers either replace with a fallback or leave unset.
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out var brush) && brush is Brush b)
        {
            return b;
        }

        return null;
    }

    // ---- Criteria rack: responsive multi-column layout ----------------------

    private void CriteriaGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        LayoutCriteria(e.NewSize.Width);
    }

    // Up to 4 equal columns; header sections span all columns. Walks children
    // in order so row-major placement keeps section -> its fields grouping intact.
    private void LayoutCriteria(double width)
    {
        if (width <= 0 || CriteriaGrid is null) return;
        // Each column needs 280 plus 24 spacing, and the last column's spacing is added back. For
        // example, width 900 gives 924/304 ≈ 3.04, so 3 columns; width 200 gives 0, clamped to 1;
        // width 2000 gives 6, clamped to 4.
        var cols = Math.Clamp((int) ((width + 24) / (CriteriaMinColumnWidth + 24)), 1, CriteriaMaxColumns);
        // An unchanged count skips relayout, so resizing within one band does no work.
        if (cols == _criteriaColumns) return;
        _criteriaColumns = cols;

        var placements = new List<(FrameworkElement el, int row, int col, int colspan)>();
        var row = 0;
        var col = 0;
        foreach (UIElement child in CriteriaGrid.Children)
        {
            if (child is not FrameworkElement fe) continue;

            // A child tagged "section" moves to a fresh row if the current row is partly filled,
            // spans every column, and pushes the next field to the row below.
            if (fe.Tag as string == "section")
            {
                if (col != 0) { row++; col = 0; }
                placements.Add((fe, row, 0, cols));
                row++;
                continue;
            }

            placements.Add((fe, row, col, 1));
            col++;
            if (col >= cols) { col = 0; row++; }
        }

        // A partly filled last row counts as a row; for example, 5 fields in 3 columns end at row
        // 1, column 2, giving 2 rows.
        var totalRows = col == 0 ? row : row + 1;
        CriteriaGrid.ColumnDefinitions.Clear();
        for (var c = 0; c < cols; c++)
        {
            CriteriaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }
        CriteriaGrid.RowDefinitions.Clear();
        for (var r = 0; r < totalRows; r++)
        {
            CriteriaGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        foreach (var (el, r, c, span) in placements)
        {
            Grid.SetRow(el, r);
            Grid.SetColumn(el, c);
            Grid.SetColumnSpan(el, span);
        }
    }

    // Compact-rack toggle: the criteria summary shows only while the rack is
    // collapsed; the inline Search/Clear pair stays visible either way.
    private void CriteriaExpander_Expanding(
        Microsoft.UI.Xaml.Controls.Expander sender,
        Microsoft.UI.Xaml.Controls.ExpanderExpandingEventArgs args)
    {
        // The summary hides as soon as expansion starts and shows again only once collapse
        // completes.
        if (SummaryText is not null) SummaryText.Visibility = Visibility.Collapsed;
    }

    private void CriteriaExpander_Collapsed(
        Microsoft.UI.Xaml.Controls.Expander sender,
        Microsoft.UI.Xaml.Controls.ExpanderCollapsedEventArgs args)
    {
        if (SummaryText is not null) SummaryText.Visibility = Visibility.Visible;
    }
}
