/*
 * Starts an asynchronous order search on the server and shows its results as a hand-built grid
 * with paging, counts and money totals. A search click turns the criteria view-model into a
 * request, posts it, and gets back a token; the results are fetched only when the hub raises a
 * ready notice carrying that same token, or the search ends after a 30-second timer. The pending
 * token, the timer's cancellation source and the loaded result are shared by the click handler,
 * the hub handler and the timer, and all of them change that state on the UI dispatcher. Pager
 * changes re-render one page from the rows already loaded, without calling the server again.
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
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Runs a multi-criteria order search: builds an <see cref="AdvancedOrderSearchRequestDto"/>
/// from the criteria view-model, POSTs it to `search/order`, and renders the returned
/// <see cref="AdvancedOrderSearchResultDto"/> into a columns/rows grid below the criteria.
/// </summary>
public sealed partial class OrderSearchAreaControl : UserControl
{
    /// <summary>Maximum rows rendered into the grid at once for the current page; results are
    /// also paged client-side via <see cref="PagingControl"/> over the already-loaded result.</summary>
    private const int MaxRenderedRows = 500;

    private const double CriteriaMinColumnWidth = 280;

    private const int CriteriaMaxColumns = 4;

    private int _criteriaColumns;

    /// <summary>
    /// Services are resolved optionally and may be null, so each handler checks the one it uses
    /// before calling it.
    /// </summary>
    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private readonly ICurrentEntityService? _currentEntity;
    private readonly ICacheLookup? _lookup;
    /// <summary>
    /// The divider brush always has a gray fallback, but the header and alternate-row brushes can
    /// be null, which leaves those cells with no background.
    /// </summary>
    private readonly Brush _lineBrush;
    private readonly Brush? _headerBrush;
    private readonly Brush? _altRowBrush;

    /// <summary>
    /// Token of the search awaiting its ready notice; null when no search is pending, and cleared
    /// by the ready handler, the timeout or a failed start.
    /// </summary>
    private string? _pendingToken;
    /// <summary>Ready notices that arrived while the enqueue was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();
    /// <summary>
    /// Cancels the running 30-second timeout; null when no timer is running.
    /// </summary>
    private CancellationTokenSource? _timeoutCts;
    /// <summary>
    /// The whole result last loaded; pages, counts and totals are all computed from it.
    /// </summary>
    private AdvancedOrderSearchResultDto? _result;
    /// <summary>
    /// Set while ShowResult moves the pager itself, so the pager callback does not render a second
    /// time.
    /// </summary>
    private bool _suppressPagerRender;

    public OrderSearchAreaControl()
    {
        // ItemsSource for the operator boxes is set after InitializeComponent, because the named
        // elements exist only once it has run.
        this.InitializeComponent();
        this.TotalOperator.ItemsSource = AdvancedOrderSearchModel.Operators;
        this.BalanceOperator.ItemsSource = AdvancedOrderSearchModel.Operators;

        this.DataContext = ServiceLocator.GetRequiredService<AdvancedOrderSearchViewModel>();
        this._client = ServiceLocator.GetService<IGaltaroClient>();
        this._hub = ServiceLocator.GetService<IHubService>();
        this._currentEntity = ServiceLocator.GetService<ICurrentEntityService>();
        this._lookup = ServiceLocator.GetService<ICacheLookup>();
        this._lineBrush = ThemeBrush("DividerStrokeColorDefaultBrush") ?? new SolidColorBrush(Microsoft.UI.Colors.Gray);
        this._headerBrush = ThemeBrush("LayerFillColorDefaultBrush") ?? ThemeBrush("CardBackgroundFillColorDefaultBrush");
        this._altRowBrush = ThemeBrush("SubtleFillColorSecondaryBrush");

        // OnLoaded and OnUnloaded unhook themselves and so run once, while OnAttached and
        // OnDetached run on every load and unload.
        this.Loaded += this.OnLoaded;
        this.Unloaded += this.OnUnloaded;
        this.Loaded += this.OnAttached;
        this.Unloaded += this.OnDetached;
    }

    /// <summary>
    /// Wires up the pager once.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unhooking here keeps the callbacks from being registered again when the control is
        // reloaded, which would render each page change more than once.
        this.Loaded -= this.OnLoaded;

        // Both values are set to 25 so the default and the current page size match from the start.
        this.ResultsPager.DefaultPageSize = 25;
        this.ResultsPager.PageSize = 25;
        this.ResultsPager.RegisterPropertyChangedCallback(
            PagingControl.CurrentPageProperty, this.OnPagerChanged);
        this.ResultsPager.RegisterPropertyChangedCallback(
            PagingControl.PageSizeProperty, this.OnPagerChanged);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        this.Unloaded -= this.OnUnloaded;
    }

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (this._hub != null)
        {
            // Removing before adding keeps exactly one subscription when Loaded fires again after
            // an unload.
            this._hub.AdvancedSearchReady -= this.OnSearchReady;
            this._hub.AdvancedSearchReady += this.OnSearchReady;
        }

        // A search still pending from before an unload gets its timer back, so it always ends.
        if (this._pendingToken != null)
        {
            this.CancelTimeout();
            // The restarted timer runs a full 30 seconds from reattachment, not from when the
            // search began.
            this.StartTimeout(this._pendingToken);
        }
    }

    private void OnDetached(object sender, RoutedEventArgs e)
    {
        if (this._hub != null)
        {
            // The pending token is kept here, so OnAttached can restart the timer for the same
            // search.
            this._hub.AdvancedSearchReady -= this.OnSearchReady;
        }

        this.CancelTimeout();
    }

    private AdvancedOrderSearchModel? Model => (this.DataContext as AdvancedOrderSearchViewModel)?.Model;

    private async void ChooseEntity_Click(object sender, RoutedEventArgs e)
    {
        if (this._client == null || this.Model == null)
        {
            return;
        }

        try
        {
            EntitySearchResultDto? picked =
                await EntityPickerDialog.PickAsync(this.XamlRoot, this._client, null);
            if (picked != null)
            {
                // The id is set before the name, so the name always belongs to the id just stored.
                await this.Model.OrderEntityId.SetAsync(picked.Id, CancellationToken.None);
                await this.Model.OrderEntityName.SetAsync(picked.FileAs, CancellationToken.None);
            }
        }
        catch
        {
            // Caller keeps the previous value if lookup fails; no UX nudge needed for a local pick.
        }
    }

    private async void ClearEntity_Click(object sender, RoutedEventArgs e)
    {
        if (this.Model == null)
        {
            return;
        }

        // An id of 0 together with an empty name marks that no entity is chosen.
        await this.Model.OrderEntityId.SetAsync(0, CancellationToken.None);
        await this.Model.OrderEntityName.SetAsync(string.Empty, CancellationToken.None);
    }

    private async void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        if (this.Model != null)
        {
            await this.Model.ClearAsync(CancellationToken.None);
        }

        // The grid is reset even when there is no model to clear.
        this.ResetResults();
    }

    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (this.Model == null)
        {
            return;
        }

        // Snapshot the form into a typed request, then collapse it so the results
        // — which usually want all the width — are visible right away.
        AdvancedOrderSearchRequestDto request = await this.Model.PrepareSearchAsync(CancellationToken.None);
        // The criteria collapse even when the client is missing, because the request is prepared
        // before that check.
        this.CriteriaExpander.IsExpanded = false;

        if (this._client == null)
        {
            this.ShowStatus("Search is unavailable. Please reopen the blade.");
            return;
        }

        // Any timer from an earlier search is cancelled before a new one can start, since
        // StartTimeout replaces the source without cancelling it.
        this.CancelTimeout();
        this._result = null;
        this.ClearGrid();
        this.ResultsScroller.Visibility = Visibility.Collapsed;
        this.ResultsCountText.Visibility = Visibility.Collapsed;
        this.TotalsBar.Visibility = Visibility.Collapsed;
        this.ResultsPager.Visibility = Visibility.Collapsed;
        this.ResultsStatusPanel.Visibility = Visibility.Visible;
        this.ResultsStatus.Text = "Searching…";
        this.SearchSpinner.IsActive = true;
        // A disabled button while no token is pending is how OnSearchReady recognizes that the
        // post is still in flight and that notices should be buffered.
        this.SearchButton.IsEnabled = false;
        // Buffered notices from an earlier search are dropped, so they cannot be matched to this
        // one.
        this._earlyNotices.Clear();

        try
        {
            AdvancedSearchTokenDto? token =
                await this._client.GaltaroTenant.Search.PostAsync("order", request);

            // A null response or a blank token both count as a failed start; the button is enabled
            // again because no ready notice can ever arrive.
            if (string.IsNullOrWhiteSpace(token?.Token))
            {
                this._pendingToken = null;
                this.SearchButton.IsEnabled = true;
                this.ShowStatus("Couldn't start the search. Please try again.");
                return;
            }

            this._pendingToken = token.Token;
            this.StartTimeout(this._pendingToken);
            // A quick search can ring before the token came back; its notice is handled now.
            if (this._earlyNotices.Remove(this._pendingToken, out AdvancedSearchReadyDto? early))
            {
                this.OnSearchReady(this, early);
            }
        }
        catch
        {
            // Any exception here, including one from the post, leaves no pending search and
            // re-enables the button for a retry.
            this._pendingToken = null;
            this.SearchButton.IsEnabled = true;
            this.ShowStatus("Couldn't start the search. Please try again.");
        }
    }

    /// <summary>Result-ready notification — matched by token to the search we're waiting on.</summary>
    private void OnSearchReady(object? sender, AdvancedSearchReadyDto payload)
    {
        // The work is queued onto the control's dispatcher so that the shared state and the UI
        // elements are only touched there; if there is no dispatcher queue, the notice is dropped.
        this.DispatcherQueue?.TryEnqueue(async () =>
        {
            // Notices for other searches, or ones arriving after a timeout or a new search, are
            // ignored; Ordinal matches the token exactly, with no culture rules. One arriving while
            // the enqueue still awaits its token is kept, as it may be this search's.
            if (this._pendingToken == null ||
                !string.Equals(payload.Token, this._pendingToken, StringComparison.Ordinal))
            {
                // Buffering happens only while the post is in flight; a notice with no token
                // cannot be matched and is not kept, and a repeated token overwrites the earlier
                // entry.
                if (this._pendingToken == null && !this.SearchButton.IsEnabled && payload.Token != null)
                {
                    this._earlyNotices[payload.Token] = payload;
                }
                return;
            }

            this.CancelTimeout();
            string readyToken = this._pendingToken!;
            // The token is cleared before the await, so a duplicate notice for the same search is
            // ignored instead of loading the result twice.
            this._pendingToken = null;
            this.SearchButton.IsEnabled = true;

            if (!payload.Success)
            {
                this.ShowStatus("The search failed on the server. Please try again.");
                return;
            }

            try
            {
                // A pending token is only ever set after the client was checked for null, so the
                // null-forgiving operator holds here.
                AdvancedOrderSearchResultDto result =
                    await this._client!.GaltaroTenant.Search
                        .GetResultAsync<AdvancedOrderSearchResultDto>(readyToken);
                this.ShowResult(result);
            }
            catch
            {
                this.ShowStatus("Couldn't load the results. Please search again.");
            }
        });
    }

    private void ShowResult(AdvancedOrderSearchResultDto result)
    {
        this._result = result;
        this.SearchSpinner.IsActive = false;
        // Totals are worked out before the zero-count check, so an empty result also hides the
        // totals bar.
        this.UpdateTotals();

        if (result.TotalCount == 0)
        {
            this.ClearGrid();
            this.ResultsScroller.Visibility = Visibility.Collapsed;
            this.ResultsPager.Visibility = Visibility.Collapsed;
            this.ResultsStatusPanel.Visibility = Visibility.Visible;
            this.ResultsStatus.Text = "No matching orders.";
            // With a zero TotalCount the label reads "0 results".
            this.UpdateCountLabel(0);
            return;
        }

        this.ResultsStatusPanel.Visibility = Visibility.Collapsed;
        this.ResultsScroller.Visibility = Visibility.Visible;
        this.ResultsPager.Visibility = Visibility.Visible;

        // Page over the already-loaded result. Total is known from the server (`TotalCount`), so
        // the pager reports the right page count even though only one page of rows is ever shown.
        this._suppressPagerRender = true;
        // CurrentPage is reset before TotalItemCount so each new result opens on its first page,
        // and the suppression flag keeps both changes from triggering a render.
        this.ResultsPager.CurrentPage = 1;
        this.ResultsPager.TotalItemCount = (uint)result.TotalCount;
        this._suppressPagerRender = false;

        // One explicit render replaces the renders that the suppressed pager changes would have
        // caused.
        this.RenderCurrentPage();
    }

    private void OnPagerChanged(Microsoft.UI.Xaml.DependencyObject sender, Microsoft.UI.Xaml.DependencyProperty dp)
    {
        // Programmatic `CurrentPage` updates (ShowResult) are suppressed above, so any
        // other pager DP change is a genuine user action (forward/back, page-size change).
        if (this._suppressPagerRender || this._result == null)
        {
            return;
        }

        // Fires for changes to both CurrentPage and PageSize, as registered in OnLoaded.
        this.RenderCurrentPage();
    }

    /// <summary>Renders the rows for the pager's current page into the grid.</summary>
    private void RenderCurrentPage()
    {
        // The grid is emptied first so that an empty result still leaves no stale rows behind.
        this.ClearGrid();

        if (this._result == null || this._result.Rows.Count == 0)
        {
            return;
        }

        IReadOnlyList<AdvancedOrderSearchRowDto> all = this._result.Rows;
        // A page size of 0 is treated as showing every loaded row on a single page.
        uint pageSize = this.ResultsPager.PageSize == 0 ? (uint)all.Count : this.ResultsPager.PageSize;
        // This is a row offset, not a page number; with CurrentPage 0 read as 1, page 3 at size 25
        // gives (3 − 1) × 25 = 50, so rows 50 to 74 are shown.
        int pageIndex = ((int)(this.ResultsPager.CurrentPage == 0 ? 1u : this.ResultsPager.CurrentPage) - 1) * (int)pageSize;

        if (pageIndex < 0 || pageIndex >= all.Count)
        {
            // An offset past the loaded rows, for example when TotalCount is larger than
            // Rows.Count, falls back to the first rows instead of showing an empty page.
            pageIndex = 0;
        }

        List<AdvancedOrderSearchRowDto> rows = all.Skip(pageIndex).Take((int)pageSize).ToList();
        // The cap only matters for large page sizes; with page size 0 and 1,200 rows, 1,200 rows
        // are taken, the first 500 are drawn, and the label marks the page as truncated.
        bool truncated = rows.Count > MaxRenderedRows;
        if (truncated)
        {
            rows = rows.Take(MaxRenderedRows).ToList();
        }

        this.UpdateCountLabel(rows.Count, truncated);

        int columnCount = Headers.Length;
        for (int i = 0; i < columnCount; i++)
        {
            // Auto-width columns fit the widest cell in each column, within the MaxWidth set on
            // each cell's text.
            this.ResultsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        // Grid row 0 is the header, so data row r goes into grid row r + 1.
        this.ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (int r = 0; r < rows.Count; r++)
        {
            this.ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        for (int c = 0; c < columnCount; c++)
        {
            this.AddHeaderCell(c, Headers[c]);
        }

        for (int r = 0; r < rows.Count; r++)
        {
            AdvancedOrderSearchRowDto row = rows[r];
            int gridRow = r + 1;
            // Shading every odd data row gives alternating row stripes that start on the second
            // row.
            bool alt = r % 2 == 1;

            // Cells use fixed column indexes 0 to 16 in the same order as the header captions.
            this.AddCell(gridRow, 0, this.BuildCustomerCell(row), false, alt);
            this.AddCell(gridRow, 1, this.BuildGoToEntityButton(row.CustomerEntityId), false, alt);
            this.AddTextCell(gridRow, 2, row.CustomerTerritory, alt);
            this.AddTextCell(gridRow, 3, row.CustomerCounty, alt);
            this.AddCell(gridRow, 4, this.BuildTagsCell(row.CustomerTagIds), false, alt);
            this.AddCell(gridRow, 5, SmallText($"#{row.Id}"), false, alt);
            this.AddCell(gridRow, 6, this.BuildGoToOrderButton(row), false, alt);
            this.AddTextCell(gridRow, 7, FormatDate(row.OrderDate), alt);
            this.AddTextCell(gridRow, 8, FormatDate(row.InstalledDate), alt);
            // Each lookup id is resolved against its own cache resource key; a missing name shows
            // as "#id".
            this.AddTextCell(gridRow, 9, this.ResolveName("OrderTypeDto", row.OrderTypeId), alt);
            this.AddTextCell(gridRow, 10, this.ResolveName("OrderStatusDto", row.OrderStatusId), alt);
            this.AddTextCell(gridRow, 11, this.ResolveName("OrderCategoryDto", row.OrderCategoryId), alt);
            this.AddTextCell(gridRow, 12, this.ResolveName("PromotionDto", row.PromotionId), alt);
            this.AddTextCell(gridRow, 13, Money(row.SubTotal), alt);
            this.AddTextCell(gridRow, 14, Money(row.TaxTotal), alt);
            this.AddTextCell(gridRow, 15, Money(row.Total), alt);
            this.AddTextCell(gridRow, 16, Money(row.Balance), alt);
        }

        // Each fresh page (and each search) starts at the top.
        this.ResultsScroller.ChangeView(0, 0, null, true);
    }

    private static string FormatDate(DateOnly? d)
        => d.HasValue ? d.Value.ToString("d", CultureInfo.CurrentCulture) : string.Empty;

    /// <summary>
    /// "C2" is currency with two decimals in the current culture, so 1234.5 becomes "$1,234.50"
    /// under en-US.
    /// </summary>
    private static string Money(decimal v) => v.ToString("C2", CultureInfo.CurrentCulture);

    private void ClearGrid()
    {
        // Children and both definition collections are cleared together, so each render rebuilds
        // the grid layout from scratch.
        this.ResultsGrid.Children.Clear();
        this.ResultsGrid.ColumnDefinitions.Clear();
        this.ResultsGrid.RowDefinitions.Clear();
    }

    private void AddCell(int row, int col, UIElement content, bool header = false, bool alt = false)
    {
        Border border = new()
        {
            BorderBrush = this._lineBrush,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(8, 4, 8, 4),
            Child = content,
        };

        // The header background takes priority over the alternate-row shading.
        if (header)
        {
            border.Background = this._headerBrush;
        }
        else if (alt)
        {
            border.Background = this._altRowBrush;
        }

        Grid.SetRow(border, row);
        Grid.SetColumn(border, col);
        this.ResultsGrid.Children.Add(border);
    }

    private void AddHeaderCell(int col, string text)
    {
        this.AddCell(0, col, new TextBlock { Text = text, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.NoWrap, VerticalAlignment = VerticalAlignment.Center, MaxWidth = 320 }, header: true);
    }

    private void AddTextCell(int row, int col, string text, bool alt)
    {
        // Whitespace-only values are shown as empty cells.
        this.AddCell(row, col, new TextBlock { Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center, MaxWidth = 280 }, false, alt);
    }

    private static TextBlock SmallText(string text) => new()
    {
        Text = text,
        TextWrapping = TextWrapping.NoWrap,
        VerticalAlignment = VerticalAlignment.Center,
    };

    private UIElement BuildCustomerCell(AdvancedOrderSearchRowDto row)
    {
        StackPanel panel = new() { VerticalAlignment = VerticalAlignment.Center };
        panel.Children.Add(new TextBlock { Text = row.CustomerFileAs, TextWrapping = TextWrapping.NoWrap, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 280 });
        // The smaller "#id" line appears only for positive ids, so rows with no customer entity
        // show just the name.
        if (row.CustomerEntityId > 0)
        {
            panel.Children.Add(new TextBlock { Text = $"#{row.CustomerEntityId}", FontSize = 11, Foreground = ThemeBrush("TextFillColorTertiaryBrush") ?? ThemeBrush("TextFillColorSecondaryBrush") });
        }

        return panel;
    }

    /// <summary>
    /// Stacks every tag the account carries, one per line.
    /// </summary>
    private UIElement BuildTagsCell(IReadOnlyList<int> tagIds)
    {
        StackPanel stack = new() { Spacing = 2 };
        // An empty tag list produces an empty panel, leaving the cell blank.
        foreach (int tagId in tagIds)
        {
            stack.Children.Add(new TextBlock
            {
                Text = this.ResolveName("EntityTagDto", tagId),
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 220,
            });
        }

        return stack;
    }

    private UIElement BuildGoToOrderButton(AdvancedOrderSearchRowDto row)
    {
        // This button carries both the customer entity id and the order id, while the entity
        // button carries only the entity id.
        return new JumpToButton
        {
            EntityId = row.CustomerEntityId,
            OrderId = row.Id,
            Caption = "Go to order",
            HorizontalAlignment = HorizontalAlignment.Center,
        };
    }

    private UIElement BuildGoToEntityButton(int entityId)
    {
        return new JumpToButton
        {
            EntityId = entityId,
            Caption = "Go to entity",
            HorizontalAlignment = HorizontalAlignment.Center,
        };
    }

    /// <summary>Resolves an id to a cached name via the lookup; falls back to <c>#id</c>.</summary>
    private string ResolveName(string resourceKey, int id)
    {
        // Zero and negative ids mean no value and show as an empty cell, not as "#0".
        if (id <= 0)
        {
            return string.Empty;
        }

        if (this._lookup != null && this._lookup.TryGetName(resourceKey, id, out string? name)
            && !string.IsNullOrWhiteSpace(name))
        {
            return name;
        }

        // An id of 7 with no cached, non-blank name renders as "#7".
        return $"#{id}";
    }

    private void StartTimeout(string token)
    {
        // The previous source is replaced without being cancelled, so callers must call
        // CancelTimeout first.
        this._timeoutCts = new CancellationTokenSource();
        CancellationToken ct = this._timeoutCts.Token;

        _ = Task.Run(async () =>
        {
            // When the timer is cancelled, the delay throws and ends the discarded task without
            // queuing anything.
            await Task.Delay(TimeSpan.FromSeconds(30), ct);

            this.DispatcherQueue?.TryEnqueue(() =>
            {
                // Comparing against the captured token stops an old timer from ending a newer
                // search that has a different token.
                if (this._pendingToken != null && string.Equals(this._pendingToken, token, StringComparison.Ordinal))
                {
                    this._pendingToken = null;
                    this.SearchButton.IsEnabled = true;
                    this.ShowStatus("Search timed out. Please try again.");
                }
            });
        });
    }

    private void CancelTimeout()
    {
        // Does nothing when no timer is running; setting the field to null marks that none is.
        this._timeoutCts?.Cancel();
        this._timeoutCts?.Dispose();
        this._timeoutCts = null;
    }

    private void ShowStatus(string message)
    {
        // Stops the spinner and hides the grid but leaves the search button alone; every caller
        // re-enables it as needed.
        this.SearchSpinner.IsActive = false;
        this.ResultsScroller.Visibility = Visibility.Collapsed;
        this.ResultsStatusPanel.Visibility = Visibility.Visible;
        this.ResultsStatus.Text = message;
    }

    /// <summary>Updates the result-count label; <paramref name="rendered"/> is the rows actually drawn.</summary>
    private void UpdateCountLabel(int rendered, bool truncated = false)
    {
        // The server's TotalCount is preferred over the rendered count, so a 25-row page of a
        // 1,234-row result reads "1,234 results".
        int total = this._result?.TotalCount ?? rendered;
        // "N0" adds the current culture's group separators with no decimals; a single match reads
        // "1 result".
        string totalText = total == 1 ? "1 result" : $"{total:N0} results";
        this.ResultsCountText.Text = truncated
            ? $"{totalText} — showing the first {rendered:N0} (choose a smaller page size to page through all)"
            : totalText;
        this.ResultsCountText.Visibility = Visibility.Visible;
    }

    /// <summary>Updates the subtotal / tax / total / balance bar across the loaded result.</summary>
    private void UpdateTotals()
    {
        // The sums cover every loaded row, not just the current page, so the totals stay the same
        // while paging.
        IReadOnlyList<AdvancedOrderSearchRowDto>? rows = this._result?.Rows;
        if (rows == null || rows.Count == 0)
        {
            this.TotalsBar.Visibility = Visibility.Collapsed;
            return;
        }

        decimal subTotal = 0m, tax = 0m, total = 0m, balance = 0m;
        foreach (AdvancedOrderSearchRowDto row in rows)
        {
            subTotal += row.SubTotal;
            tax += row.TaxTotal;
            total += row.Total;
            balance += row.Balance;
        }

        this.ResultsTotalsText.Text = $"Subtotal {Money(subTotal)}    •    "
            + $"Tax {Money(tax)}    •    Total {Money(total)}    •    Balance {Money(balance)}";
        this.TotalsBar.Visibility = Visibility.Visible;
    }
}
