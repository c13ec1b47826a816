using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Products.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Maintenance Search Area: a criteria form (Company, Order Date range) above a results grid that
/// carries customer, territory, county, customer tags, order number, dates, product and serial.
/// The search is posted to the API, which answers with a token; the "search complete" message
/// relayed off the hub then triggers a fetch of the result. If that message never arrives within
/// 45 seconds the search is given up with a timeout notice. The hub subscription and the pending
/// timeout are torn down when the control unloads.
///
/// Pager: pages rendered client-side at 25 rows per page (default), with an "All" option.
/// </summary>
public sealed partial class MaintenanceSearchAreaControl : UserControl
{
    private static readonly TimeSpan DoorbellTimeout = TimeSpan.FromSeconds(45);

    /// <summary>
    /// Results grid column headers; the blank ones sit over the Go To buttons.
    /// </summary>
    private static readonly string[] Headers =
    [
        "Customer", "", "Territory", "County", "Tags", "Order #", "", "Order Date", "Install Date",
        "Product", "Serial"
    ];

    private const int MaxRenderedRows = 500;
    private const double CriteriaMinColumnWidth = 280;
    private const int CriteriaMaxColumns = 4;

    /// <summary>Current criteria-panel column count (1–4), set each time the grid relayouts.</summary>
    private int _criteriaColumns;

    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private readonly ICurrentEntityService? _currentEntity;
    private readonly ICacheLookup? _lookup;
    private readonly Brush _lineBrush;
    private readonly Brush _headerBrush;
    private readonly Brush? _altRowBrush;

    /// <summary>Token of the in-flight search, so the hub handler can tell ours from any other doorbell ring.</summary>
    private string? _pendingToken;
    /// <summary>Ready notices that arrived while the enqueue was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();

    private CancellationTokenSource? _timeoutCts;

    /// <summary>Latest completed result, kept so the pager can re-render pages without re-querying.</summary>
    private AdvancedMaintenanceSearchResultDto? _result;

    /// <summary>True while the pager is being reset after a fresh query, so OnPagerChanged doesn't double-render.</summary>
    private bool _suppressPagerRender;

    public MaintenanceSearchAreaControl()
    {
        InitializeComponent();

        DataContext = ServiceLocator.GetRequiredService<AdvancedMaintenanceSearchViewModel>();
        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();
        _currentEntity = ServiceLocator.GetService<ICurrentEntityService>();
        _lookup = ServiceLocator.GetService<ICacheLookup>();
        _lineBrush = ThemeBrush("DividerStrokeColorDefaultBrush")
                  ?? new SolidColorBrush(Colors.Gray);
        // When both theme keys are missing, header cells have no background.
        _headerBrush = ThemeBrush("LayerFillColorDefaultBrush")
                    ?? ThemeBrush("CardBackgroundFillColorDefaultBrush");
        _altRowBrush = ThemeBrush("SubtleFillColorSecondaryBrush");
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        // The hub subscription is tied to Loaded/Unloaded instead of the constructor, so an
        // unloaded control stops receiving rings. It re-subscribes if it is loaded again.
        Loaded += OnAttached;
        Unloaded += OnDetached;
    }

    /// <summary>Reset the pager's render-count and register page-change handlers once the template is up.</summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The pager callbacks are registered only once, even though Loaded can fire again.
        Loaded -= OnLoaded;

        // Pages client-side at 25 rows on the first search, with an "All" option in the page-size list.
        ResultsPager.DefaultPageSize = 25;
        ResultsPager.PageSize = 25;

        ResultsPager.RegisterPropertyChangedCallback(PagingControl.CurrentPageProperty, OnPagerChanged);
        ResultsPager.RegisterPropertyChangedCallback(PagingControl.PageSizeProperty, OnPagerChanged);
    }

    /// <summary>One-shot unload handler; detaches itself.</summary>
    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        Unloaded -= OnUnloaded;
    }

    /// <summary>Subscribe to the hub's <c>OnAdvancedSearchReady</c> relay the same way the ViewModel attaches.</summary>
    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub != null)
        {
            // Removing the handler before adding it keeps a repeated Loaded from subscribing
            // twice.
            _hub.AdvancedSearchReady -= OnSearchReady;
            _hub.AdvancedSearchReady += OnSearchReady;
        }

        // A search still pending from before an unload gets its timeout armed again.
        if (_pendingToken != null)
        {
            CancelTimeout();
            StartTimeout(_pendingToken);
        }
    }

    /// <summary>Drop the hub relay subscription and cancel any in-flight doorbell timeout on teardown.</summary>
    private void OnDetached(object sender, RoutedEventArgs e)
    {
        if (_hub != null)
        {
            _hub.AdvancedSearchReady -= OnSearchReady;
        }

        CancelTimeout();
    }

    /// <summary>The strongly typed model off the bound ViewModel (<see cref="AdvancedMaintenanceSearchViewModel"/>).</summary>
    private AdvancedMaintenanceSearchModel? Model => (DataContext as AdvancedMaintenanceSearchViewModel)?.Model;

    /// <summary>
    /// Reset every filter back to its empty/default value through the model (so the model stays the
    /// source of truth), cancel any search in progress and put the blade back into its empty state.
    /// </summary>
    private async void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model != null)
        {
            // The model clears the filters first; the results reset runs afterwards, even if no
            // model is bound.
            await Model.ClearAsync();
        }

        ResetResults();
    }

    /// <summary>
    /// POST the prepared request (built by the model), receive a token, then wait for the
    /// "search complete" message relayed off the hub, with a 45-second timeout that gives up
    /// the search if it never arrives.
    /// </summary>
    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model == null)
        {
            return;
        }

        // Build the request from the model.
        AdvancedMaintenanceSearchRequestDto dto = await Model.PrepareSearchAsync();

        // The criteria summary carries what the form produced once we leave edit mode.
        CriteriaExpander.IsExpanded = false;

        if (_client == null)
        {
            ShowStatus("Search is unavailable. Please reopen the blade.");
            return;
        }

        // Any earlier search's timeout is cancelled and the old result dropped, so a stale timeout
        // cannot end this search and the pager cannot re-render old rows.
        CancelTimeout();
        _result = null;
        ClearGrid();

        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Searching…";
        SearchSpinner.IsActive = true;
        // The button stays disabled until the hub ring, the timeout, a failed start or a clear
        // re-enables it. This keeps one search in flight at a time.
        SearchButton.IsEnabled = false;
        _earlyNotices.Clear();

        try
        {
            AdvancedSearchTokenDto? token = await _client.GaltaroTenant.Search.PostAsync("maintenance", dto);
            // A blank or missing token means nothing can be matched against the hub ring, so the
            // search counts as not started and no timeout is armed.
            if (string.IsNullOrWhiteSpace(token?.Token))
            {
                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Couldn't start the search. Please try again.");
                return;
            }

            // The completion message is awaited off the hub; the timeout gives up if it never comes.
            _pendingToken = token.Token;
            StartTimeout(_pendingToken);
            // A quick search can ring before the token came back; its ring is handled now.
            if (_earlyNotices.Remove(_pendingToken, out AdvancedSearchReadyDto? early))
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

    /// <summary>
    /// Hub handler for "search complete": when the token is ours, fetch the result (or report the
    /// server-side failure).
    /// </summary>
    private void OnSearchReady(object? sender, AdvancedSearchReadyDto payload)
    {
        // Hub events can arrive off the UI thread, so all state checks and UI work go through the
        // dispatcher. Because of this the checks also run in order with the button and timeout
        // handlers.
        DispatcherQueue?.TryEnqueue(async () =>
        {
            // Only the search we dispatched counts. A ring arriving while the enqueue still awaits
            // its token is kept, as it may be this search's.
            if (_pendingToken == null || !string.Equals(payload.Token, _pendingToken, StringComparison.Ordinal))
            {
                if (_pendingToken == null && !SearchButton.IsEnabled && payload.Token != null)
                {
                    _earlyNotices[payload.Token] = payload;
                }
                return;
            }

            CancelTimeout();
            // The token is copied and the pending slot cleared before the await, so a second ring
            // with the same token, or a late timeout, finds nothing left to act on.
            string token = _pendingToken;
            _pendingToken = null;
            SearchButton.IsEnabled = true;

            if (!payload.Success)
            {
                ShowStatus("The search failed on the server. Please try again.");
                return;
            }

            try
            {
                AdvancedMaintenanceSearchResultDto? result =
                    await _client!.GaltaroTenant.Search.GetResultAsync<AdvancedMaintenanceSearchResultDto>(token);
                // When the result call returns null, the dereference throws inside the try and
                // lands in the "Couldn't load" status.
                ShowResult(result!);
            }
            catch (Exception)
            {
                ShowStatus("Couldn't load the results. Please search again.");
            }
        });
    }

    /// <summary>Page a completed result; shows the first page and configures the pager.</summary>
    private void ShowResult(AdvancedMaintenanceSearchResultDto result)
    {
        _result = result;
        SearchSpinner.IsActive = false;

        // A result with no rows still sets _result, so the count line reads "0 results" and not
        // the rendered count.
        if (result.TotalCount == 0)
        {
            ClearGrid();
            ResultsScroller.Visibility = Visibility.Collapsed;
            ResultsPager.Visibility = Visibility.Collapsed;
            ResultsStatusPanel.Visibility = Visibility.Visible;
            ResultsStatus.Text = "No matching maintenance items.";
            UpdateCountLabel(0);
            return;
        }

        ResultsStatusPanel.Visibility = Visibility.Collapsed;
        ResultsScroller.Visibility = Visibility.Visible;
        ResultsPager.Visibility = Visibility.Visible;

        // Reset back to page 1 without rendering twice.
        _suppressPagerRender = true;
        ResultsPager.CurrentPage = 1;
        ResultsPager.TotalItemCount = (uint)result.TotalCount;
        // The flag must be cleared before later pager changes come in, or prev/next and page-size
        // changes would stop re-rendering.
        _suppressPagerRender = false;

        RenderCurrentPage();
    }

    /// <summary>Page changed (prev/next or page-size change): re-slice and re-render.</summary>
    private void OnPagerChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (_suppressPagerRender || _result == null)
        {
            return;
        }

        RenderCurrentPage();
    }

    /// <summary>
    /// Slice the current page out of the result, cap it at <see cref="MaxRenderedRows"/>, and draw
    /// the grid; a page still bigger than the cap (an "All" page of tens of thousands of rows)
    /// gets a "showing first N" note in the count line.
    /// </summary>
    private void RenderCurrentPage()
    {
        ClearGrid();

        if (_result == null || _result.Rows.Count == 0)
        {
            return;
        }

        IReadOnlyList<AdvancedMaintenanceSearchRowDto> all = _result.Rows;
        // A PageSize of 0 stands for the "All" option, so the page becomes every row held in the
        // result.
        uint pageSize = ResultsPager.PageSize == 0 ? (uint)all.Count : ResultsPager.PageSize;
        // CurrentPage is 1-based; 0 is read as page 1. For example, page 3 at 25 rows starts at
        // row 50.
        int first = (int)((ResultsPager.CurrentPage == 0 ? 1u : ResultsPager.CurrentPage) - 1) * (int)pageSize;
        // If a page lies past the end of the rows, for example after the page size grows while a
        // high page number stays selected, the slice falls back to the first page and doesn't come
        // out empty.
        if (first < 0 || first >= all.Count)
        {
            first = 0;
        }

        List<AdvancedMaintenanceSearchRowDto> pageRows = all.Skip(first).Take((int)pageSize).ToList();
        // The cap applies to the page after slicing, so an "All" page or a large page size renders
        // only the first 500 rows and the count line states this.
        bool truncated = pageRows.Count > MaxRenderedRows;
        if (truncated)
        {
            pageRows = pageRows.Take(MaxRenderedRows).ToList();
        }

        UpdateCountLabel(pageRows.Count, truncated);

        // Columns: Auto everywhere.
        int columns = Headers.Length;
        for (int c = 0; c < columns; c++)
        {
            ResultsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (int r = 0; r < pageRows.Count; r++)
        {
            ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (int c = 0; c < columns; c++)
        {
            AddHeaderCell(c, Headers[c]);
        }

        for (int i = 0; i < pageRows.Count; i++)
        {
            AdvancedMaintenanceSearchRowDto row = pageRows[i];
            int gridRow = i + 1;
            // Odd data rows get the alternate background; the header sits in grid row 0, so data
            // row i goes in grid row i + 1.
            bool alt = i % 2 == 1;

            // Customer cell: file-as + Go To for fast navigation.
            AddCell(gridRow, 0, BuildCustomerCell(row.CustomerFileAs, row.CustomerEntityId), alt: alt);
            AddCell(gridRow, 1, BuildGoToEntityButton(row.CustomerEntityId), alt: alt);
            AddTextCell(gridRow, 2, row.CustomerTerritory, alt);
            AddTextCell(gridRow, 3, row.CustomerCounty, alt);
            AddCell(gridRow, 4, BuildTagsCell(row.CustomerTagIds), alt: alt);

            // Order cell: #Id + Go To for fast navigation.
            AddCell(gridRow, 5, SmallText($"#{row.OrderId}"), alt: alt);
            AddCell(gridRow, 6, BuildGoToOrderButton(row), alt: alt);

            AddTextCell(gridRow, 7, FormatDate(row.OrderDate), alt);
            AddTextCell(gridRow, 8, FormatDate(row.InstalledDate), alt);

            // Equipment cell: SKU + description.
            AddCell(gridRow, 9, BuildProductCell(row.Sku, row.ProductDescription), alt: alt);

            AddTextCell(gridRow, 10, row.SerialNumber, alt);
        }

        // Scrolls back to the top-left after each re-render, so a new page doesn't open at the old
        // offset.
        ResultsScroller.ChangeView(0, 0, null, disableAnimation: true);
    }

    /// <summary>A date in the current culture's short date format, or empty.</summary>
    private static string FormatDate(DateOnly? d) =>
        d?.ToString("d", CultureInfo.CurrentCulture) ?? string.Empty;

    /// <summary>Clear previous grid content, columns and rows.</summary>
    private void ClearGrid()
    {
        ResultsGrid.Children.Clear();
        ResultsGrid.ColumnDefinitions.Clear();
        ResultsGrid.RowDefinitions.Clear();
    }

    /// <summary>Add a cell to the grid with alternating row background and a bottom/right border.</summary>
    private void AddCell(int row, int col, UIElement content, bool header = false, bool alt = false)
    {
        Border border = new()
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

    private void AddHeaderCell(int col, string text) =>
        AddCell(0, col, new TextBlock
        {
            Text = text,
            FontWeight = FontWeights.SemiBold,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = 320
        }, header: true);

    private void AddTextCell(int row, int col, string? text, bool alt) =>
        AddCell(row, col, new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = CriteriaMinColumnWidth
        }, alt: alt);

    private static TextBlock SmallText(string text) => new()
    {
        Text = text,
        TextWrapping = TextWrapping.NoWrap,
        VerticalAlignment = VerticalAlignment.Center
    };

    /// <summary>File-as and a small entity-id caption stacked in one cell.</summary>
    private UIElement BuildCustomerCell(string? fileAs, int entityId)
    {
        StackPanel stack = new() { VerticalAlignment = VerticalAlignment.Center };
        stack.Children.Add(new TextBlock
        {
            Text = fileAs,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            MaxWidth = CriteriaMinColumnWidth
        });
        // The id caption appears only for positive ids.
        if (entityId > 0)
        {
            stack.Children.Add(new TextBlock
            {
                Text = $"#{entityId}",
                FontSize = 11,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush")
                             ?? ThemeBrush("TextFillColorSecondaryBrush")
            });
        }

        return stack;
    }

    private UIElement BuildProductCell(string? sku, string? description)
    {
        StackPanel stack = new() { VerticalAlignment = VerticalAlignment.Center };
        stack.Children.Add(new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(sku) ? string.Empty : sku,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            MaxWidth = 220
        });
        if (!string.IsNullOrWhiteSpace(description))
        {
            stack.Children.Add(new TextBlock
            {
                Text = description,
                FontSize = 11,
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 220,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush")
                             ?? ThemeBrush("TextFillColorSecondaryBrush")
            });
        }

        return stack;
    }

    /// <summary>Resolve tag ids to display names, one per line.</summary>
    private UIElement BuildTagsCell(IReadOnlyList<int> tagIds)
    {
        StackPanel stack = new() { Spacing = 2 };
        foreach (int id in tagIds)
        {
            stack.Children.Add(new TextBlock
            {
                Text = ResolveName("EntityTagDto", id),
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 220
            });
        }

        return stack;
    }

    private UIElement BuildGoToOrderButton(AdvancedMaintenanceSearchRowDto row)
    {
        return new JumpToButton
        {
            EntityId = row.CustomerEntityId,
            OrderId = row.OrderId,
            Caption = "Go to order",
            HorizontalAlignment = HorizontalAlignment.Center
        };
    }

    private UIElement BuildGoToEntityButton(int entityId)
    {
        return new JumpToButton
        {
            EntityId = entityId,
            Caption = "Go to entity",
            HorizontalAlignment = HorizontalAlignment.Center
        };
    }

    /// <summary>A reference id to its display name off the local cache; falls back to #id when unresolved.</summary>
    private string ResolveName(string resourceKey, int id)
    {
        // Ids of zero or below have no name and show as blank instead of "#0".
        if (id <= 0)
        {
            return string.Empty;
        }

        // When the cache is missing, or has no usable name for the id, the cell shows "#id" so the
        // tag still appears.
        return _lookup?.TryGetName(resourceKey, id, out string? name) == true && !string.IsNullOrWhiteSpace(name)
            ? name
            : $"#{id}";
    }

    /// <summary>Start the doorbell timeout for this token. On expiry, give up the search unless the result has arrived.</summary>
    private void StartTimeout(string token)
    {
        // Only one timeout is kept at a time; callers run CancelTimeout first so the earlier
        // source gets cancelled and disposed before this one replaces it.
        _timeoutCts = new CancellationTokenSource();
        CancellationToken ct = _timeoutCts.Token;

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

            // Cancellation can happen just as the delay finishes, so the token is checked again
            // before queuing to the UI thread.
            if (ct.IsCancellationRequested)
            {
                return;
            }

            DispatcherQueue?.TryEnqueue(() =>
            {
                // The doorbell never rang; only act if this search is still the pending one.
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
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();
        _timeoutCts = null;
    }

    private void ShowStatus(string message)
    {
        SearchSpinner.IsActive = false;
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = message;
    }

    /// <summary>
    /// Update the count line: the full count, plus a "showing the first N" note when the page
    /// (the "All" option, or a big enough page size) is capped at MaxRenderedRows.
    /// </summary>
    private void UpdateCountLabel(int rendered, bool truncated = false)
    {
        // TotalCount comes from the server and can differ from the number of rows held. When no
        // result is present, the rendered count is shown.
        int total = _result?.TotalCount ?? rendered;
        string full = total == 1 ? "1 result" : $"{total:N0} results";
        ResultsCountText.Text = truncated
            ? $"{full} — showing the first {rendered:N0} (choose a smaller page size to page through all)"
            : full;
        ResultsCountText.Visibility = Visibility.Visible;
    }

    /// <summary>Drop results and return the blade to its empty state (after a clear).</summary>
    private void ResetResults()
    {
        // Cancelling the timeout and dropping the pending token means a late hub ring or timeout
        // for the cleared search does nothing.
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
    /// Resolve a themed brush from the app resources by key, or null when the key is missing or
    /// its value is not a brush.
    /// </summary>
    private static Brush? ThemeBrush(string key)
    {
        return Application.Current.Resources.TryGetValue(key, out object? value) && value is Brush brush
            ? brush
            : null;
    }

    // The collapsed criteria panel shows the criteria summary instead of the editors. These
    // handlers just flip whether the summary shows.
    private void CriteriaExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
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

    /// <summary>
    /// Relayout the criteria grid into as many filter columns as the panel's width allows (one per
    /// <see cref="CriteriaMinColumnWidth"/> of usable width, 1–<see cref="CriteriaMaxColumns"/>), packing
    /// the children — section headings span the full width and open a fresh line — row by row.
    /// Driven by the grid's own SizeChanged, so it tracks the panel width however the window is resized.
    /// </summary>
    private void CriteriaGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        LayoutCriteria(e.NewSize.Width);
    }

    private void LayoutCriteria(double width)
    {
        if (width <= 0 || CriteriaGrid == null)
        {
            return;
        }

        // Each column needs 280 plus the 24 spacing, with the trailing spacing added back. For
        // example, a width of 900 gives (900+24)/(280+24) = 3.04, so 3 columns, clamped to the
        // range 1–4.
        int columns = Math.Clamp((int)((width + CriteriaGrid.ColumnSpacing) / (CriteriaMinColumnWidth + CriteriaGrid.ColumnSpacing)), 1, CriteriaMaxColumns);
        // Relayout runs only when the column count changes, so ordinary resizes inside one band
        // don't re-place the children.
        if (columns == _criteriaColumns)
        {
            return;
        }

        _criteriaColumns = columns;

        // Walk the children in order, hopping to a new row for each section heading, then lay
        // cells into grid areas one column at a time.
        List<(FrameworkElement Element, int Row, int Col, int Span)> placements = [];
        int row = 0;
        int col = 0;
        foreach (UIElement child in CriteriaGrid.Children)
        {
            if (child is not FrameworkElement fe)
            {
                continue;
            }

            // Children tagged "section" in the XAML are headings. They close any partly filled
            // row, span every column and leave the next cell starting at column 0.
            if (fe.Tag as string == "section")
            {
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
                col++;
                if (col >= columns)
                {
                    col = 0;
                    row++;
                }
            }
        }

        // When the last cell row is only partly filled, it still needs a row definition.
        int rows = col == 0 ? row : row + 1;

        CriteriaGrid.ColumnDefinitions.Clear();
        for (int c = 0; c < columns; c++)
        {
            CriteriaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }

        CriteriaGrid.RowDefinitions.Clear();
        for (int r = 0; r < rows; r++)
        {
            CriteriaGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        foreach ((FrameworkElement element, int r, int c, int span) in placements)
        {
            Grid.SetRow(element, r);
            Grid.SetColumn(element, c);
            Grid.SetColumnSpan(element, span);
        }
    }
}
