/*
 * Runs a product search: the criteria are posted to the tenant search endpoint, which returns a
 * token, and the rows are fetched by that token only after a matching AdvancedSearchReady notice
 * comes from the hub. _pendingToken ties the steps together. It is set once the token returns, it
 * is consumed by the first matching notice or by the timeout, and Clear sets it to null.
 * _earlyNotices covers a notice that arrives before the token does. The whole rowset is kept in
 * _result and sliced client-side for each pager page into a Grid rebuilt from scratch. The
 * criteria grid is re-flowed into one to four columns as its width changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Products.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

// Product-lines area. Criteria -> Search -> hub doorbell -> fetch the rowset
// by token -> render. Export, Send Message and Map are disabled placeholders.
public sealed partial class ProductSearchAreaControl : UserControl
{
    /// <summary>
    /// How long a search with a token waits for its ready notice before the UI gives up. A
    /// re-attach while a search is still pending starts a fresh full period for the same token.
    /// </summary>
    private static readonly TimeSpan DoorbellTimeout = TimeSpan.FromSeconds(45);

    // Cap on the rows rendered into the grid for one page.
    private const int MaxRenderedRows = 500;

    /// <summary>
    /// Also reused as the MaxWidth of plain text cells and of the customer name in the results
    /// grid.
    /// </summary>
    private const double CriteriaMinColumnWidth = 280d;
    private const int CriteriaMaxColumns = 4;

    // Customer | fly | Territory | County | Tags | Order# | fly | Date | Install | Product | Serial | Qty | Price
    private static readonly string[] Headers =
        { "Customer", "", "Territory", "County", "Tags", "Order #", "", "Order Date", "Install Date", "Product", "Serial", "Qty", "Price" };

    /// <summary>
    /// Resolved optionally, so any of these may be null. With no client, Search only shows a
    /// message. With no hub, no notice can arrive and a search can only end by timeout. With no
    /// lookup, tags show as "#id".
    /// </summary>
    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private readonly ICurrentEntityService? _currentEntity;
    private readonly ICacheLookup? _lookup;
    /// <summary>
    /// Never null thanks to the gray fallback. The header and alternate-row brushes may be null, in
    /// which case those cells get no background.
    /// </summary>
    private readonly Brush _lineBrush;
    private readonly Brush? _headerBrush;
    private readonly Brush? _altRowBrush;

    /// <summary>
    /// Token of the search in flight. Null when idle, while the post is still awaiting its token,
    /// and once a notice or the timeout has consumed it.
    /// </summary>
    private string? _pendingToken;
    /// <summary>Ready notices that arrived while the enqueue was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();
    /// <summary>
    /// Timer for the current token, or null when none runs. OnAttached uses the null case to decide
    /// whether to restart it.
    /// </summary>
    private CancellationTokenSource? _timeoutCts;
    /// <summary>
    /// Full rowset of the last successful fetch. The pager only slices it, and pager changes are
    /// ignored while it is null.
    /// </summary>
    private AdvancedProductSearchResultDto? _result;
    private int _criteriaColumns;       // last applied column count for the criteria grid
    private bool _suppressPagerRender;  // build a grid page without re-triggered re-renders

    /// <summary>
    /// Brushes are looked up once here from application resources and reused for every cell built
    /// later.
    /// </summary>
    public ProductSearchAreaControl()
    {
        InitializeComponent();
        // Model resolves only while DataContext stays this view model.
        DataContext = ServiceLocator.GetRequiredService<AdvancedProductSearchViewModel>();
        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();
        _currentEntity = ServiceLocator.GetService<ICurrentEntityService>();
        _lookup = ServiceLocator.GetService<ICacheLookup>();
        _lineBrush = ThemeBrush("DividerStrokeColorDefaultBrush") ?? new SolidColorBrush(Microsoft.UI.Colors.Gray);
        _headerBrush = ThemeBrush("LayerFillColorDefaultBrush") ?? ThemeBrush("CardBackgroundFillColorDefaultBrush");
        _altRowBrush = ThemeBrush("SubtleFillColorSecondaryBrush");

        // Two handlers share each event. OnLoaded runs only once, while OnAttached and OnDetached
        // run on every load and unload.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        Loaded += OnAttached;
        Unloaded += OnDetached;
    }

    // One-time pager defaults + PropertyChanged wiring (after the generated
    // InitializeComponent has created the pager).
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first means the pager defaults and callbacks are registered only once.
        // Registering the callbacks twice would render each page change twice.
        Loaded -= OnLoaded;
        ResultsPager.DefaultPageSize = 25u;
        ResultsPager.PageSize = 25u;
        // The same handler serves both page and page-size changes. A page size of 0 is later read
        // as show-all rows.
        ResultsPager.RegisterPropertyChangedCallback(PagingControl.CurrentPageProperty, OnPagerChanged);
        ResultsPager.RegisterPropertyChangedCallback(PagingControl.PageSizeProperty, OnPagerChanged);
    }

    /// <summary>
    /// Removes itself after the first unload. The per-unload work lives in OnDetached.
    /// </summary>
    private void OnUnloaded(object sender, RoutedEventArgs e) => Unloaded -= OnUnloaded;

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            // Remove-then-add leaves exactly one subscription even if Loaded fires again without
            // an Unloaded in between.
            _hub.AdvancedSearchReady -= OnSearchReady;
            _hub.AdvancedSearchReady += OnSearchReady;
        }

        // OnDetached cancels the timer, so a search that is still pending gets a new timer when
        // the control comes back.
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

        // Keeps the timer from firing and touching the UI while the control is detached.
        CancelTimeout();
    }

    private AdvancedProductSearchModel? Model => (DataContext as AdvancedProductSearchViewModel)?.Model;

    // ============================================================
    // Search / clear
    // ============================================================

    private async void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not null)
        {
            // ResetResults below then sets _pendingToken to null, so a late notice for the cleared
            // search is dropped.
            await Model.ClearAsync();
        }

        ResetResults();
    }

    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is null)
        {
            return;
        }

        // The request is built from the current criteria before any result state is reset.
        var request = await Model.PrepareSearchAsync();

        CriteriaExpander.IsExpanded = false;
        if (_client is null)
        {
            ShowStatus("Search is unavailable. Please reopen the blade.");
            return;
        }

        // Stops the previous search's timer. _pendingToken itself is replaced only once the new
        // token returns.
        CancelTimeout();
        _result = null; // drop any prior result so the count/pager hide until the new one lands
        ClearGrid();
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Searching…";
        SearchSpinner.IsActive = true;
        SearchButton.IsEnabled = false; // re-enabled on Clear, on ready, or on failure
        // Notices kept while an earlier post was pending must not be replayed for this one. The
        // disabled Search button also tells OnSearchReady that a post is in flight.
        _earlyNotices.Clear();

        try
        {
            // Starts the server-side search under the "product" key and returns a token object
            // rather than rows.
            var token = await _client.GaltaroTenant.Search.PostAsync("product", request);
            // A missing or blank token is treated like a thrown failure: no token is pending and
            // Search is usable again.
            if (token is null || string.IsNullOrWhiteSpace(token.Token))
            {
                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Couldn't start the search. Please try again.");
                return;
            }

            _pendingToken = token.Token;
            StartTimeout(_pendingToken); // wait for the server's doorbell
            // A quick search can ring before the token came back; its notice is handled now.
            if (_earlyNotices.Remove(_pendingToken, out AdvancedSearchReadyDto? early))
            {
                // The notice now matches _pendingToken. OnSearchReady only queues work on the
                // dispatcher, so it is handled after this handler returns.
                OnSearchReady(this, early);
            }
        }
        catch
        {
            // Any exception from the post ends in the same state as an empty token.
            _pendingToken = null;
            SearchButton.IsEnabled = true;
            ShowStatus("Couldn't start the search. Please try again.");
        }
    }

    // Doorbell: the server built our rowset. Fetch it by token and render.
    private void OnSearchReady(object? sender, AdvancedSearchReadyDto payload)
    {
        // The token check, state changes and UI updates all run on this control's UI queue. If
        // DispatcherQueue is null, the notice is dropped.
        DispatcherQueue?.TryEnqueue(async () =>
        {
            // Notices for cleared or superseded searches, or for tokens that aren't ours, are
            // ignored. One arriving while the enqueue still awaits its token is kept, as it may be
            // this search's.
            if (_pendingToken is null || !string.Equals(payload.Token, _pendingToken, StringComparison.Ordinal))
            {
                // No pending token plus a disabled Search button means the post is still awaiting
                // its token. For example, if token T1 rings first, it is stored here and replayed
                // once the post returns T1.
                if (_pendingToken is null && !SearchButton.IsEnabled && payload.Token is not null)
                {
                    _earlyNotices[payload.Token] = payload;
                }
                return; // stale doorbell; ignore
            }

            // The token is consumed before the fetch is awaited. A repeat notice for it is then
            // ignored, and the timeout callback sees a mismatch and does nothing.
            CancelTimeout();
            var token = _pendingToken;
            _pendingToken = null;
            SearchButton.IsEnabled = true;

            // A failure reported by the server makes no fetch attempt. ShowStatus also stops the
            // spinner.
            if (!payload.Success)
            {
                ShowStatus("The search failed on the server. Please try again.");
                return;
            }

            try
            {
                // _pendingToken is only set after _client was checked non-null, so the client
                // exists whenever this point is reached.
                var result = await _client!.GaltaroTenant.Search.GetResultAsync<AdvancedProductSearchResultDto>(token!);
                ShowResult(result);
            }
            catch
            {
                ShowStatus("Couldn't load the results. Please search again.");
            }
        });
    }

    // ============================================================
    // Rendering
    // ============================================================

    private void ShowResult(AdvancedProductSearchResultDto result)
    {
        // Stored before the pager is touched, so the callbacks see the new rows once rendering is
        // allowed.
        _result = result;
        SearchSpinner.IsActive = false;
        // An empty result shows a status message and a "0 results" label, with no grid or pager.
        if (result.TotalCount == 0)
        {
            ClearGrid();
            ResultsScroller.Visibility = Visibility.Collapsed;
            ResultsPager.Visibility = Visibility.Collapsed;
            ResultsStatusPanel.Visibility = Visibility.Visible;
            ResultsStatus.Text = "No matching line items.";
            UpdateCountLabel(0);
            return;
        }

        ResultsStatusPanel.Visibility = Visibility.Collapsed;
        ResultsScroller.Visibility = Visibility.Visible;
        ResultsPager.Visibility = Visibility.Visible;

        // Set the total quietly so the pager needs only one render pass.
        _suppressPagerRender = true;
        // A new result always starts at page 1. Setting CurrentPage can raise the registered
        // callback, and the flag makes it return early.
        ResultsPager.CurrentPage = 1u;
        // The pager counts the server's TotalCount, while the rows themselves come from
        // _result.Rows.
        ResultsPager.TotalItemCount = (uint)result.TotalCount;
        _suppressPagerRender = false;
        RenderCurrentPage();
    }

    // Page-selector / page-size change -> slice the full result and re-render.
    private void OnPagerChanged(DependencyObject sender, DependencyProperty dp)
    {
        // Skips renders during the quiet pager setup and before any result exists.
        if (_suppressPagerRender || _result is null)
        {
            return;
        }

        RenderCurrentPage();
    }

    // Renders the current pager page of _result (or all rows when "All" is on).
    private void RenderCurrentPage()
    {
        ClearGrid();

        if (_result is null || _result.Rows.Count == 0)
        {
            return;
        }

        IReadOnlyList<AdvancedProductSearchRowDto> all = _result.Rows;
        // Page size 0 means all rows, and page 0 is read as page 1. For example, with 120 rows,
        // size 25 and page 3, start is 50 and rows 50 to 74 are shown.
        var size = ResultsPager.PageSize == 0u ? all.Count : (int)ResultsPager.PageSize;
        var page = (int)(ResultsPager.CurrentPage == 0u ? 1u : ResultsPager.CurrentPage);
        var start = (page - 1) * size;
        // For example, page 6 with size 25 over 120 rows gives start 125, which is past the end,
        // so the first 25 rows are shown instead.
        if (start < 0 || start >= all.Count)
        {
            start = 0; // clamp when the page size shrinks past the end
        }

        var pageRows = all.Skip(start).Take(size).ToList();
        // This can only happen when the slice exceeds 500 rows, as with a large page size or all
        // rows (size 0) over more than 500 rows.
        var truncated = pageRows.Count > MaxRenderedRows;
        if (truncated)
        {
            pageRows = pageRows.Take(MaxRenderedRows).ToList();
        }

        UpdateCountLabel(pageRows.Count, truncated);

        // Columns and rows are rebuilt on every render. All are Auto-sized, so widths follow the
        // widest cell on the current page.
        var columnCount = Headers.Length;
        for (var i = 0; i < columnCount; i++)
        {
            ResultsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        // Row 0 holds the headers, so data row r goes in grid row r + 1.
        ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto }); // header row
        for (var i = 0; i < pageRows.Count; i++)
        {
            ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (var c = 0; c < columnCount; c++)
        {
            AddHeaderCell(c, Headers[c]);
        }

        for (var r = 0; r < pageRows.Count; r++)
        {
            var row = pageRows[r];
            var gridRow = r + 1;
            // Every second data row gets the alternate background.
            var alt = r % 2 == 1;

            // Column indexes must match the order of Headers. Columns 1 and 6 are the unlabeled
            // button columns.
            AddCell(gridRow, 0, BuildCustomerCell(row.CustomerFileAs, row.CustomerEntityId), alt: alt);
            AddCell(gridRow, 1, BuildGoToEntityButton(row.CustomerEntityId), alt: alt);
            AddTextCell(gridRow, 2, row.CustomerTerritory, alt);
            AddTextCell(gridRow, 3, row.CustomerCounty, alt);
            AddCell(gridRow, 4, BuildTagsCell(row.CustomerTagIds), alt: alt);
            AddCell(gridRow, 5, SmallText($"#{row.OrderId}"), alt: alt);
            AddCell(gridRow, 6, BuildGoToOrderButton(row), alt: alt);
            AddTextCell(gridRow, 7, FormatDate(row.OrderDate), alt);
            AddTextCell(gridRow, 8, FormatDate(row.InstalledDate), alt);
            AddCell(gridRow, 9, BuildProductCell(row.Sku, row.ProductDescription), alt: alt);
            AddTextCell(gridRow, 10, row.SerialNumber, alt);
            // Up to two decimals with trailing zeros dropped. For example, 3 gives "3" and 2.50
            // gives "2.5".
            AddTextCell(gridRow, 11, row.Quantity.ToString("0.##", CultureInfo.CurrentCulture), alt);
            AddTextCell(gridRow, 12, Money(row.Price), alt);
        }

        // Each render scrolls back to the top-left without animation.
        ResultsScroller.ChangeView(0, 0, null, disableAnimation: true);
    }

    /// <summary>
    /// A missing date becomes an empty cell. Present dates use the current culture's short date
    /// pattern.
    /// </summary>
    private static string FormatDate(DateOnly? d) => d?.ToString("d", CultureInfo.CurrentCulture) ?? string.Empty;
    /// <summary>
    /// Currency format of the current culture, always with two decimals.
    /// </summary>
    private static string Money(decimal v) => v.ToString("C2", CultureInfo.CurrentCulture);

    /// <summary>
    /// Removes the cells and the row and column definitions, so the next render starts from an
    /// empty grid.
    /// </summary>
    private void ClearGrid()
    {
        ResultsGrid.Children.Clear();
        ResultsGrid.ColumnDefinitions.Clear();
        ResultsGrid.RowDefinitions.Clear();
    }

    /// <summary>
    /// Only right and bottom borders are drawn, so adjacent cells share one line. The header
    /// background takes precedence over the alternate one.
    /// </summary>
    private void AddCell(int row, int col, UIElement content, bool header = false, bool alt = false)
    {
        var border = new Border
        {
            BorderBrush = _lineBrush,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(8, 4, 8, 4),
            Child = content
        };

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

    /// <summary>
    /// Header cells always sit in grid row 0 and never wrap.
    /// </summary>
    private void AddHeaderCell(int col, string text)
        => AddCell(0, col, new TextBlock { Text = text, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.NoWrap, VerticalAlignment = VerticalAlignment.Center, MaxWidth = 320 }, header: true);

    /// <summary>
    /// Null or whitespace becomes empty text. Long values are trimmed with an ellipsis at 280 px.
    /// </summary>
    private void AddTextCell(int row, int col, string? text, bool alt)
        => AddCell(row, col, new TextBlock { Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text!, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center, MaxWidth = CriteriaMinColumnWidth }, alt: alt);

    private static TextBlock SmallText(string text)
        => new() { Text = text, TextWrapping = TextWrapping.NoWrap, VerticalAlignment = VerticalAlignment.Center };

    /// <summary>
    /// The "#id" line is shown only for positive ids. Its brush is looked up from resources for
    /// each cell.
    /// </summary>
    private UIElement BuildCustomerCell(string? fileAs, int entityId)
    {
        var stack = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        stack.Children.Add(new TextBlock { Text = fileAs, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = CriteriaMinColumnWidth });
        if (entityId > 0)
        {
            stack.Children.Add(new TextBlock
            {
                Text = $"#{entityId}",
                FontSize = 11,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush") ?? ThemeBrush("TextFillColorSecondaryBrush")
            });
        }

        return stack;
    }

    /// <summary>
    /// The description line is added only when it has non-whitespace text.
    /// </summary>
    private UIElement BuildProductCell(string? sku, string? description)
    {
        var stack = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        stack.Children.Add(new TextBlock { Text = string.IsNullOrWhiteSpace(sku) ? string.Empty : sku!, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 220 });
        if (!string.IsNullOrWhiteSpace(description))
        {
            stack.Children.Add(new TextBlock
            {
                Text = description!,
                FontSize = 11,
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 220,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush") ?? ThemeBrush("TextFillColorSecondaryBrush")
            });
        }

        return stack;
    }

    // Tags are an id list, resolved against the tag cache when available;
    // falls back to "#id".
    private UIElement BuildTagsCell(IReadOnlyList<int> tagIds)
    {
        // Each id gets its own line, in list order. An empty list gives an empty cell, and
        // non-positive ids give blank lines through ResolveName.
        var stack = new StackPanel { Spacing = 2 };
        foreach (var id in tagIds)
        {
            stack.Children.Add(new TextBlock { Text = ResolveName("EntityTagDto", id), TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 220 });
        }

        return stack;
    }

    // Per-row "Go to order" jump to the customer's order.
    private UIElement BuildGoToOrderButton(AdvancedProductSearchRowDto row)
        => new JumpToButton
        {
            EntityId = row.CustomerEntityId,
            OrderId = row.OrderId,
            Caption = "Go to order",
            HorizontalAlignment = HorizontalAlignment.Center
        };

    // Per-row "Go to entity" jump to the customer (no order id).
    private UIElement BuildGoToEntityButton(int entityId)
        => new JumpToButton
        {
            EntityId = entityId,
            Caption = "Go to entity",
            HorizontalAlignment = HorizontalAlignment.Center
        };

    /// <summary>
    /// Returns empty for ids of 0 or less, and the cached name when it is found and non-blank.
    /// Otherwise it returns "#id"; for example, uncached id 7 gives "#7".
    /// </summary>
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

    // ============================================================
    // Doorbell timeout
    // ============================================================

    private void StartTimeout(string token)
    {
        // Each call replaces _timeoutCts. Callers either cancel the old one first or call only
        // when it is null.
        _timeoutCts = new CancellationTokenSource();
        var ct = _timeoutCts.Token;
        // The background task captures this token and ct, not the fields, so a later search's
        // timer and token never affect it.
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

            // Returns early when cancellation lands after the delay has already completed.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            DispatcherQueue?.TryEnqueue(() =>
            {
                // A mismatch means a notice, Clear or a newer search already moved on, so the
                // timeout does nothing.
                if (!string.Equals(_pendingToken, token, StringComparison.Ordinal))
                {
                    return; // doorbell already arrived
                }

                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Search timed out — the server may be busy or restarted. Please try again.");
            });
        });
    }

    /// <summary>
    /// Cancelling makes the pending Task.Delay throw TaskCanceledException, which the timer task
    /// swallows. The field is set to null so a new timer can start.
    /// </summary>
    private void CancelTimeout()
    {
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();
        _timeoutCts = null;
    }

    // ============================================================
    // Small helpers
    // ============================================================

    private void ShowStatus(string message)
    {
        SearchSpinner.IsActive = false;
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = message;
    }

    private void UpdateCountLabel(int rendered, bool truncated = false)
    {
        // The label shows the server total, not the page size. For example, 1,234 rows with 600 on
        // one page and truncation give "1,234 results — showing the first 500 …".
        var total = _result?.TotalCount ?? rendered;
        var label = total == 1 ? "1 result" : $"{total:N0} results";
        ResultsCountText.Text = truncated
            ? $"{label} — showing the first {rendered:N0} (choose a smaller page size to page through all)"
            : label;
        ResultsCountText.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Returns to the idle state, where no token, no result and no timer exist and Search is
    /// enabled.
    /// </summary>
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

    /// <summary>
    /// Returns null when the key is missing or does not hold a Brush, which lets callers chain
    /// fallbacks with ??.
    /// </summary>
    private static Brush? ThemeBrush(string key)
        => Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out var value) && value is Brush brush ? brush : null;

    // ============================================================
    // Adaptive criteria layout
    // ============================================================

    // Expanding -> drop the collapsed-state summary; Collapsed -> restore it.
    private void CriteriaExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        // SummaryText is checked for null, in case the expander raises events before it exists.
        if (SummaryText is not null)
        {
            SummaryText.Visibility = Visibility.Collapsed;
        }
    }

    private void CriteriaExpander_Collapsed(Expander sender, ExpanderCollapsedEventArgs args)
    {
        if (SummaryText is not null)
        {
            SummaryText.Visibility = Visibility.Visible;
        }
    }

    /// <summary>
    /// Every size change passes its new width here, and LayoutCriteria does work only when the
    /// column count changes.
    /// </summary>
    private void CriteriaGrid_SizeChanged(object sender, SizeChangedEventArgs e) => LayoutCriteria(e.NewSize.Width);

    // Picks 1-4 columns from the available width (each column needs the minimum
    // width plus the 24px column spacing) and (re)places the children row by
    // row: each section heading gets a full-width row of its own and the fields
    // after it fill the columns left to right.
    private void LayoutCriteria(double width)
    {
        if (width <= 0 || CriteriaGrid is null)
        {
            return;
        }

        // Each column needs 280 + 24 px, and the extra 24 covers the missing trailing gap. For
        // example, 900 px gives 924/304 = 3 columns, 200 px is clamped up to 1, and 2000 px is
        // capped at 4.
        var columns = Math.Clamp((int)((width + 24) / (CriteriaMinColumnWidth + 24)), 1, CriteriaMaxColumns);
        // When the column count is unchanged, the current placement is kept as it is.
        if (columns == _criteriaColumns)
        {
            return;
        }

        _criteriaColumns = columns;

        var placements = new List<(FrameworkElement Element, int Row, int Column, int Span)>();
        var row = 0;
        var column = 0;
        // inColumn counts the fields already in the current row and is reset after a section or a
        // full row.
        var inColumn = 0;

        foreach (UIElement child in CriteriaGrid.Children)
        {
            if (child is not FrameworkElement element)
            {
                continue;
            }

            // Headings are recognized only by the string Tag "section". Any other element counts
            // as a field.
            if ((element.Tag as string) == "section")
            {
                if (inColumn != 0)
                {
                    row++;   // close out a partial row first
                    inColumn = 0;
                }

                placements.Add((element, row, 0, columns));
                row++;       // the section heads its own row
            }
            else
            {
                placements.Add((element, row, inColumn, 1));
                inColumn++;

                if (inColumn >= columns)
                {
                    inColumn = 0;
                    row++;
                }
            }
        }

        // A partly filled last row still needs its own definition. For example, with 3 columns and
        // a section, 4 fields, a section and 2 fields, this gives 5 rows.
        var totalRows = inColumn == 0 ? row : row + 1;

        CriteriaGrid.ColumnDefinitions.Clear();
        for (var c = 0; c < columns; c++)
        {
            CriteriaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }

        // Explicit row definitions: sections must not flex-share vertical
        // budget, which CriteriaGrid (child of a vertically-scrolled
        // ScrollViewer) would otherwise grant them.
        CriteriaGrid.RowDefinitions.Clear();
        // Every row is Auto height, so it sizes to its content.
        for (var i = 0; i < totalRows; i++)
        {
            CriteriaGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        // Placements are collected first and applied only after the new definitions exist.
        foreach (var (element, rowIndex, columnIndex, span) in placements)
        {
            Grid.SetRow(element, rowIndex);
            Grid.SetColumn(element, columnIndex);
            Grid.SetColumnSpan(element, span);
        }
    }
}
