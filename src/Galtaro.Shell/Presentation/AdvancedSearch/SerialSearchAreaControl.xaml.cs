/*
 * Runs a serial-number search as a queued job and shows its results in two grids built cell by
 * cell. Search stages a request from the view model's model and posts it, receiving a token; a hub
 * "ready" notice carrying that token triggers the result fetch and rendering. _pendingToken ties
 * the steps together: the enqueue sets it, and the ready handler, the timeout callback and Clear
 * each null it, so whichever runs first wins and the others find no match. Notices arriving before
 * the token comes back are parked in _earlyNotices and replayed once it does. Separately, the
 * criteria grid is re-laid out into one to four columns as its width changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Products.Search;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Serial-number search area: collapsible criteria on top (laid out in 1–4 responsive columns),
/// read-only Inventory and Transactions grids below. Export, Send Message and Map are shown
/// disabled until those features are available.
/// </summary>
public sealed partial class SerialSearchAreaControl : UserControl
{
    /// <summary>Never render/update more rows than this (keeps the UI smooth on huge results).</summary>
    private const int MaxRenderedRows = 500;

    /// <summary>Covers queue wait + search time; the lean result is small, so this is safety
    /// against a lost doorbell rather than a real server limit.</summary>
    private static readonly TimeSpan DoorbellTimeout = TimeSpan.FromSeconds(45);

    /// <summary>
    /// Sets the criteria column width and also the maximum width of result text cells.
    /// </summary>
    private const double CriteriaMinColumnWidth = 280;
    private const int CriteriaMaxColumns = 4;
    /// <summary>
    /// Column count of the last criteria layout; it starts at 0, so the first SizeChanged always
    /// lays out and later ones do nothing unless the count changes.
    /// </summary>
    private int _criteriaColumns;

    /// <summary>
    /// Resolved with GetService, so any of these three can be null: with no client a search only
    /// shows a message, with no hub a search can only end by timeout, and with no lookup every
    /// location shows as "#id".
    /// </summary>
    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private readonly ICacheLookup? _lookup;
    /// <summary>
    /// Theme brushes are read once here; the header and alternate-row brushes can end up null, and
    /// those cells then get no background.
    /// </summary>
    private readonly Brush _lineBrush;
    private readonly Brush _headerBrush;
    private readonly Brush _altRowBrush;

    /// <summary>
    /// Token of the one search awaiting its ready notice, or null when idle; it is set only after
    /// the enqueue call returns.
    /// </summary>
    private string? _pendingToken;
    /// <summary>Ready notices that arrived while the enqueue was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();
    /// <summary>
    /// Null whenever no timer runs, which OnAttached uses to see that a pending search lost its
    /// timer on unload.
    /// </summary>
    private CancellationTokenSource? _timeoutCts;
    private AdvancedSerialSearchResultDto? _result;

    public SerialSearchAreaControl()
    {
        InitializeComponent();
        // The area's own instance (own criteria, own results). Never the navigation
        // service's instance — its DataContext belongs to whatever window is open.
        DataContext = ServiceLocator.GetRequiredService<AdvancedSerialSearchViewModel>();
        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();
        _lookup = ServiceLocator.GetService<ICacheLookup>();
        _lineBrush = ThemeBrush("DividerStrokeColorDefaultBrush") ?? new SolidColorBrush(Microsoft.UI.Colors.Gray);
        _headerBrush = ThemeBrush("LayerFillColorDefaultBrush") ?? ThemeBrush("CardBackgroundFillColorDefaultBrush");
        _altRowBrush = ThemeBrush("SubtleFillColorSecondaryBrush");
        // Loaded and Unloaded can fire more than once for one control, so the hub subscription and
        // timer are paired with each attach rather than set up once here.
        Unloaded += OnUnloaded;
        Loaded += OnAttached;
        Unloaded += OnDetached;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        Unloaded -= OnUnloaded;
    }

    private void OnAttached(object? sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            _hub.AdvancedSearchReady -= OnSearchReady;   // never double-subscribe
            _hub.AdvancedSearchReady += OnSearchReady;
        }

        // A search still pending from before an unload gets its timeout back.
        if (_pendingToken is not null && _timeoutCts is null)
        {
            StartTimeout(_pendingToken);
        }
    }

    /// <summary>
    /// The pending token is kept on unload, so a re-attach restarts its timer; a notice raised
    /// while detached is not received, and the restarted timer then ends that search.
    /// </summary>
    private void OnDetached(object? sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            _hub.AdvancedSearchReady -= OnSearchReady;
        }
        CancelTimeout();
    }

    /// <summary>
    /// Null when DataContext is not the serial view model; Search then does nothing and Clear only
    /// resets the results.
    /// </summary>
    private AdvancedSerialSearchModel? Model => (DataContext as AdvancedSerialSearchViewModel)?.Model;

    // ---- Search flow ----

    private async void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model != null)
        {
            // ConfigureAwait(true) keeps the continuation on the UI thread, which ResetResults
            // needs because it touches controls.
            await Model.ClearAsync(default).ConfigureAwait(true);
        }

        // Runs even without a model, and nulls the pending token so a late notice for the old
        // search is ignored.
        ResetResults();
    }

    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        // Staging runs before the client check, so the criteria collapse even when the search
        // turns out to be unavailable.
        AdvancedSerialSearchRequestDto stagedRequest = await model.PrepareSearchAsync(default).ConfigureAwait(true);
        // Collapse the criteria so the results have the whole window (re-expand to refine).
        CriteriaExpander.IsExpanded = false;

        if (_client is null)
        {
            ShowStatus("Search is unavailable. Please reopen the blade.");
            return;
        }

        // _pendingToken is normally null here because the button stays disabled while a search is
        // pending; only the old timer needs stopping.
        CancelTimeout();
        _result = null;
        ClearGrids();
        ResultsScroller.Visibility = Visibility.Collapsed;      // grids hidden until we have real data
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Searching…";
        SearchSpinner.IsActive = true;
        // A disabled button with no token marks the enqueue-in-flight window, which OnSearchReady
        // uses to decide whether to park a notice.
        SearchButton.IsEnabled = false;
        // Drops notices parked for an earlier search so they cannot be replayed for this one.
        _earlyNotices.Clear();

        try
        {
            AdvancedSearchTokenDto? enqueued = await _client.GaltaroTenant.Search.PostAsync("serial", stagedRequest).ConfigureAwait(true);
            // A null response and a blank token both count as a failed enqueue.
            if (string.IsNullOrWhiteSpace(enqueued?.Token))
            {
                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Couldn't start the search. Please try again.");
                return;
            }

            _pendingToken = enqueued.Token;
            StartTimeout(_pendingToken);
            // A quick search can ring before the token came back; its notice is handled now.
            if (_earlyNotices.Remove(_pendingToken, out AdvancedSearchReadyDto? early))
            {
                // OnSearchReady queues its work to the dispatcher, so the parked notice is handled
                // after this method returns, when the token already matches.
                OnSearchReady(this, early);
            }
        }
        catch (Exception)
        {
            // Any exception from the enqueue call lands here and restores the button so the user
            // can retry.
            _pendingToken = null;
            SearchButton.IsEnabled = true;
            ShowStatus("Couldn't start the search. Please try again.");
        }
    }

    /// <summary>
    /// The hub can raise this from any thread; all state is read inside the dispatcher callback, so
    /// checks and updates happen on the UI thread. With no DispatcherQueue the notice is dropped.
    /// </summary>
    private void OnSearchReady(object? sender, AdvancedSearchReadyDto payload) =>
        DispatcherQueue?.TryEnqueue(async () =>
        {
            // Only the notice for the search still pending is handled. Notices for an earlier
            // search, a second notice for the same token, or one arriving after the timeout
            // cleared the token are dropped. One arriving while the enqueue still awaits its
            // token is kept, as it may be this search's.
            if (_pendingToken is null || !string.Equals(payload.Token, _pendingToken, StringComparison.Ordinal))
            {
                // Example: a notice with token "T" arrives while PostAsync is still awaited (no
                // token yet, button disabled); it is stored under "T", a later duplicate
                // overwrites it, and the enqueue replays it once "T" comes back.
                if (_pendingToken is null && !SearchButton.IsEnabled && payload.Token is not null)
                {
                    _earlyNotices[payload.Token] = payload;
                }
                return;   // not ours / already handled / timed out
            }

            // The token is claimed before the fetch is awaited, so a second notice for it arriving
            // during the fetch finds no match and is dropped.
            CancelTimeout();
            string token = _pendingToken;
            _pendingToken = null;
            SearchButton.IsEnabled = true;

            // A failure notice ends the search with a message and no result fetch.
            if (!payload.Success)
            {
                ShowStatus("The search failed on the server. Please try again.");
                return;
            }

            try
            {
                // _client cannot be null here: a token is only set after a PostAsync call made
                // through it.
                AdvancedSerialSearchResultDto? result = await _client!.GaltaroTenant.Search.GetResultAsync<AdvancedSerialSearchResultDto>(token).ConfigureAwait(true);
                ShowResult(result);
            }
            catch (Exception)
            {
                ShowStatus("Couldn't load the results. Please search again.");
            }
        });

    // ---- Rendering ----

    private void ShowResult(AdvancedSerialSearchResultDto result)
    {
        _result = result;
        SearchSpinner.IsActive = false;

        // Only a zero total shows the message; otherwise both grids are drawn, and a grid with no
        // rows keeps its empty layout and a count of 0.
        if (result.TotalCount == 0)
        {
            ClearGrids();
            ResultsScroller.Visibility = Visibility.Collapsed;      // grids hidden
            ResultsStatusPanel.Visibility = Visibility.Visible;
            ResultsStatus.Text = "No matching serial numbers.";
            return;
        }

        ResultsStatusPanel.Visibility = Visibility.Collapsed;
        ResultsScroller.Visibility = Visibility.Visible;
        RenderInventory(result.InventoryRows);
        RenderTransactions(result.TransactionRows);
        // Scrolls back to the top-left without animation so a new result does not open at the
        // previous scroll position.
        ResultsScroller.ChangeView(0, 0, null, disableAnimation: true);
    }

    /// <summary>
    /// Header order must match the column indexes used in the matching render loop.
    /// </summary>
    private static readonly string[] InventoryHeaders = new[] { "Serial", "SKU", "Location", "In Use", "Created" };
    private static readonly string[] TransactionHeaders = new[] { "Move #", "Date", "From", "To", "SKU", "Serial", "Qty" };

    private void RenderInventory(IReadOnlyList<AdvancedSerialInventoryRowDto> rows)
    {
        // The count is of all rows while at most MaxRenderedRows are drawn; 1234 rows shows
        // "Inventory (1,234)" in an en-US culture with 500 rows in the grid.
        InventoryHeader.Text = $"Inventory ({rows.Count:N0})";
        // The grid is rebuilt from nothing on every render: definitions and cells are cleared,
        // then recreated.
        ClearGrid(InventoryGrid);
        if (rows.Count == 0)
        {
            return;
        }

        var all = rows.Take(MaxRenderedRows).ToList();
        int cols = InventoryHeaders.Length;
        for (int c = 0; c < cols; c++)
        {
            InventoryGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        // Row 0 holds the headers, so each data row r goes into grid row r + 1.
        InventoryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });   // header row
        for (int r = 0; r < all.Count; r++)
        {
            InventoryGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (int c = 0; c < cols; c++)
        {
            AddHeaderCell(InventoryGrid, c, InventoryHeaders[c]);
        }

        for (int r = 0; r < all.Count; r++)
        {
            AdvancedSerialInventoryRowDto row = all[r];
            int gridRow = r + 1;
            // Shading starts at the second data row (r = 1, 3, 5…), so the first data row is
            // plain.
            bool alt = r % 2 == 1;
            AddCell(InventoryGrid, gridRow, 0, SmallText(row.SerialNumber), alt: alt);
            AddCell(InventoryGrid, gridRow, 1, BuildProductCell(row.Sku, row.ProductDescription), alt: alt);   // SKU over its description, two lines
            // Location ids are turned into names here; an id of 0 or less leaves the cell blank.
            AddTextCell(InventoryGrid, gridRow, 2, ResolveName("InventoryLocationDto", row.InventoryLocationId), alt);
            AddTextCell(InventoryGrid, gridRow, 3, row.IsUsed ? "Yes" : "No", alt);
            AddTextCell(InventoryGrid, gridRow, 4, FormatDateTime(row.CreateTime), alt);
        }
    }

    private void RenderTransactions(IReadOnlyList<AdvancedSerialTransactionRowDto> rows)
    {
        // Same structure as RenderInventory: full count in the header, at most MaxRenderedRows
        // drawn, headers in row 0.
        TransactionsHeader.Text = $"Transactions ({rows.Count:N0})";
        ClearGrid(TransactionsGrid);
        if (rows.Count == 0)
        {
            return;
        }

        var all = rows.Take(MaxRenderedRows).ToList();
        int cols = TransactionHeaders.Length;
        for (int c = 0; c < cols; c++)
        {
            TransactionsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        TransactionsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (int r = 0; r < all.Count; r++)
        {
            TransactionsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (int c = 0; c < cols; c++)
        {
            AddHeaderCell(TransactionsGrid, c, TransactionHeaders[c]);
        }

        for (int r = 0; r < all.Count; r++)
        {
            AdvancedSerialTransactionRowDto row = all[r];
            int gridRow = r + 1;
            bool alt = r % 2 == 1;
            // Move numbers use SmallText, which has no width limit, so they are never trimmed.
            AddCell(TransactionsGrid, gridRow, 0, SmallText($"#{row.InventoryMoveId}"), alt: alt);
            AddTextCell(TransactionsGrid, gridRow, 1, FormatDate(row.DatePosted), alt);
            AddTextCell(TransactionsGrid, gridRow, 2, ResolveName("InventoryLocationDto", row.FromLocationId), alt);
            AddTextCell(TransactionsGrid, gridRow, 3, ResolveName("InventoryLocationDto", row.ToLocationId), alt);
            AddTextCell(TransactionsGrid, gridRow, 4, row.Sku, alt);
            AddTextCell(TransactionsGrid, gridRow, 5, row.SerialNumber, alt);
            // "0.##" drops trailing zeros and keeps at most two decimals: 3 shows "3", 2.5 shows
            // "2.5", 1.234 shows "1.23".
            AddTextCell(TransactionsGrid, gridRow, 6, row.Quantity.ToString("0.##", CultureInfo.CurrentCulture), alt);
        }
    }

    /// <summary>
    /// A missing date gives an empty cell; "d" is the culture's short date and "g" below is short
    /// date plus short time.
    /// </summary>
    private static string FormatDate(System.DateOnly? d) => d is { } dd ? dd.ToString("d", CultureInfo.CurrentCulture) : string.Empty;
    private static string FormatDateTime(System.DateTime d) => d.ToString("g", CultureInfo.CurrentCulture);

    private static void ClearGrid(Grid grid)
    {
        // Removing cells and both definition lists lets the next render count rows and columns
        // from zero.
        grid.Children.Clear();
        grid.ColumnDefinitions.Clear();
        grid.RowDefinitions.Clear();
    }

    private void ClearGrids()
    {
        ClearGrid(InventoryGrid);
        ClearGrid(TransactionsGrid);
        InventoryHeader.Text = "Inventory (0)";
        TransactionsHeader.Text = "Transactions (0)";
    }

    /// <summary>
    /// Each border draws only its right and bottom edges, so neighbouring cells share single lines
    /// instead of doubling them.
    /// </summary>
    private void AddCell(Grid grid, int row, int col, UIElement content, bool header = false, bool alt = false)
    {
        var border = new Border
        {
            BorderBrush = _lineBrush,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(8, 4, 8, 4),
            Child = content,
        };
        // Header shading takes priority over alternate-row shading.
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
        grid.Children.Add(border);
    }

    // Single-line cells, trimmed with an ellipsis past their maximum width; columns start at
    // content width and the results scroll horizontally when a grid is wider than its window.
    private void AddHeaderCell(Grid grid, int col, string text) =>
        AddCell(grid, 0, col, new TextBlock { Text = text, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.NoWrap, VerticalAlignment = VerticalAlignment.Center, MaxWidth = 320 }, header: true);

    /// <summary>
    /// Whitespace-only text becomes empty; longer text is cut with an ellipsis at
    /// CriteriaMinColumnWidth (280).
    /// </summary>
    private void AddTextCell(Grid grid, int row, int col, string text, bool alt) =>
        AddCell(grid, row, col, new TextBlock { Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center, MaxWidth = CriteriaMinColumnWidth }, alt: alt);

    /// <summary>
    /// No MaxWidth or trimming, so serial and move-number cells always show their full text; null
    /// shows as empty.
    /// </summary>
    private static TextBlock SmallText(string text) =>
        new() { Text = text ?? string.Empty, TextWrapping = TextWrapping.NoWrap, VerticalAlignment = VerticalAlignment.Center };

    private UIElement BuildProductCell(string sku, string description)
    {
        // The description is shown only when a product description exists.
        var panel = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        panel.Children.Add(new TextBlock { Text = string.IsNullOrWhiteSpace(sku) ? string.Empty : sku, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 220 });
        if (!string.IsNullOrWhiteSpace(description))
        {
            // Tertiary text colour is tried first, then secondary.
            panel.Children.Add(new TextBlock
            {
                Text = description,
                FontSize = 11,
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 220,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush") ?? ThemeBrush("TextFillColorSecondaryBrush"),
            });
        }

        return panel;
    }

    // Names for lookup ids, resolved from the locally cached lookup caches (the API sends ids only).
    // Falls back to "#<id>" when not cached.
    private string ResolveName(string resourceKey, int id)
    {
        // Ids of 0 or less mean no value and give an empty cell.
        if (id <= 0)
        {
            return string.Empty;
        }

        if (_lookup is not null && _lookup.TryGetName(resourceKey, id, out string name) && !string.IsNullOrWhiteSpace(name))
        {
            return name;
        }

        // Example: id 17 not cached, or cached with a blank name, shows "#17".
        return $"#{id}";
    }

    private void StartTimeout(string token)
    {
        // The token and the cancellation token are captured, so this timer only ever affects the
        // search it was started for.
        _timeoutCts = new CancellationTokenSource();
        CancellationToken ct = _timeoutCts.Token;
        _ = Task.Run(async () =>
        {
            try
            {
                // A cancelled delay throws TaskCanceledException and the timer ends quietly.
                await Task.Delay(DoorbellTimeout, ct).ConfigureAwait(false);
            }
            catch (TaskCanceledException)
            {
                return;
            }

            // Covers a cancel that lands after the delay finished but before this check.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            DispatcherQueue?.TryEnqueue(() =>
            {
                // A timer for an older search, or one whose notice already arrived, finds a
                // different or null token and does nothing.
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
        // Cancel before Dispose so the running delay is woken; setting null makes repeated calls
        // harmless.
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();
        _timeoutCts = null;
    }

    private void ShowStatus(string message)
    {
        // Leaves the button alone; each caller re-enables it where the search has ended.
        SearchSpinner.IsActive = false;
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = message;
    }

    private void ResetResults()
    {
        CancelTimeout();
        _pendingToken = null;
        _result = null;
        SearchButton.IsEnabled = true;
        SearchSpinner.IsActive = false;
        ClearGrids();
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Enter a serial number and choose Search.";
    }

    /// <summary>Looks up a themed brush by resource key, or null when not found (theme-aware table chrome).</summary>
    private static Brush? ThemeBrush(string key)
    {
        // A missing key or a value that is not a Brush both return null.
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out object? value) && value is Brush brush)
        {
            return brush;
        }

        return null;
    }

    private void CriteriaExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        // The summary line shows only while the criteria are collapsed.
        if (SummaryText != null)
        {
            SummaryText.Visibility = Visibility.Collapsed;
        }
    }

    private void CriteriaExpander_Collapsed(Expander sender, ExpanderCollapsedEventArgs args)
    {
        if (SummaryText != null)
        {
            SummaryText.Visibility = Visibility.Visible;
        }
    }

    // ====== Criteria responsive column layout (1-4 columns) ======

    private void CriteriaGrid_SizeChanged(object sender, Microsoft.UI.Xaml.SizeChangedEventArgs e) =>
        LayoutCriteria(e.NewSize.Width);

    private void LayoutCriteria(double width)
    {
        if (width <= 0 || CriteriaGrid == null)
        {
            return;
        }

        // Each column needs 280 plus a 24 gap, with one gap fewer than columns, hence the +24.
        // Example: width 900 gives 924 / 304 = 3.04, so 3 columns; 1240 gives 4; 200 gives 0,
        // clamped to 1; 2000 clamps to 4.
        int columns = Math.Clamp((int)((width + 24) / (CriteriaMinColumnWidth + 24)), 1, CriteriaMaxColumns);
        if (columns == _criteriaColumns)
        {
            return;
        }

        _criteriaColumns = columns;

        // Each section header spans the full width, then a dense left-to-right flow of
        // fields wraps one row at a time. This keeps every lookup section together
        // instead of balancing unrelated fields by accidental height.
        List<(FrameworkElement Element, int Row, int Col, int Span)> items = new();
        int nextRow = 0;
        int rowCol = 0;

        // Children are placed in declaration order; elements tagged "section" span all columns.
        foreach (UIElement child in CriteriaGrid.Children)
        {
            if (child is not FrameworkElement field)
            {
                continue;
            }

            if (field.Tag as string == "section")
            {
                // A section after a partly filled row starts a new row. Example with 3 columns:
                // fields A, B, then section S, then C puts A and B in row 0, S in row 1 and C at
                // row 2, column 0.
                if (rowCol != 0)
                {
                    nextRow++;
                    rowCol = 0;
                }

                items.Add((field, nextRow, 0, columns));
                nextRow++;
                continue;
            }

            items.Add((field, nextRow, rowCol, 1));
            rowCol++;
            if (rowCol >= columns)
            {
                rowCol = 0;
                nextRow++;
            }
        }

        // A partly filled last row still needs its own row definition.
        int rows = rowCol == 0 ? nextRow : nextRow + 1;
        CriteriaGrid.ColumnDefinitions.Clear();
        for (int c = 0; c < columns; c++)
        {
            // Star widths share the width equally among the columns.
            CriteriaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }

        CriteriaGrid.RowDefinitions.Clear();
        for (int r = 0; r < rows; r++)
        {
            CriteriaGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        foreach ((FrameworkElement field, int row, int col, int span) in items)
        {
            Grid.SetRow(field, row);
            Grid.SetColumn(field, col);
            // Span is set on every pass because a section's span must follow the new column count.
            Grid.SetColumnSpan(field, span);
        }
    }
}
