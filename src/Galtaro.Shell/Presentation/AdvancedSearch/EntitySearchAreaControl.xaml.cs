using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// The structured search area: a collapsible criteria panel over one paged
/// result grid that shares the panel's space. Searches run server-side and
/// their completion arrives over the hub connection (POST → AdvancedSearchReady
/// → GET search/&#64;token → this grid). The fetched result is then shown one
/// page at a time.
///
/// The grid is a plain XAML Grid (not TableView) so the custom type columns
/// can each hold multi-value stacks — all of a row's contacts of a type, each
/// with its own label — which a flattened TableView cell can't express.
/// </summary>
public sealed partial class EntitySearchAreaControl : UserControl
{
    /// <summary>
    /// Hard cap on rendered rows, regardless of page size: even a page can't
    /// hand the UI thread more controls than this.
    /// </summary>
    private const int MaxRenderedRows = 500;

    /// <summary>
    /// Minimum width of a search-criteria column.
    /// </summary>
    private const double CriteriaMinColumnWidth = 280;

    /// <summary>
    /// Hard cap on the search-criteria columns, regardless of width.
    /// </summary>
    private const int CriteriaMaxColumns = 4;

    private int _criteriaColumns;

    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hub;
    private readonly ICurrentEntityService? _currentEntity;
    private readonly ICacheLookup? _lookup;
    private readonly Brush _lineBrush;
    private readonly Brush? _headerBrush;
    private readonly Brush? _altRowBrush;

    private List<int> _contactTypeIds = [];
    private List<int> _addressTypeIds = [];

    /// <summary>
    /// Correlation token of the in-flight search, if any — a hub notification
    /// whose token doesn't match is someone else's search and is ignored.
    /// </summary>
    private string? _pendingToken;

    /// <summary>Ready notices that arrived while the post was still awaiting its token.</summary>
    private readonly Dictionary<string, AdvancedSearchReadyDto> _earlyNotices = new();

    private CancellationTokenSource? _timeoutCts;

    /// <summary>
    /// The full, unpaged result of the most recent search; the grid renders
    /// one page of it at a time.
    /// </summary>
    private AdvancedEntitySearchResultDto? _result;

    /// <summary>
    /// Suppresses the next pager-change render — used while assigning the
    /// pager's CurrentPage/TotalItemCount together from a new search, so only
    /// the final state triggers a render (see ShowResult below).
    /// </summary>
    private bool _suppressPagerRender;

    public EntitySearchAreaControl()
    {
        this.InitializeComponent();
        DataContext = ServiceLocator.GetRequiredService<AdvancedEntitySearchViewModel>();

        _client = ServiceLocator.GetService<IGaltaroClient>();
        _hub = ServiceLocator.GetService<IHubService>();
        _currentEntity = ServiceLocator.GetService<ICurrentEntityService>();
        _lookup = ServiceLocator.GetService<ICacheLookup>();

        // If the theme lacks the divider brush, gray keeps the grid lines visible. _lineBrush is
        // therefore never null.
        _lineBrush = ThemeBrush("DividerStrokeColorDefaultBrush") ?? new SolidColorBrush(Microsoft.UI.Colors.Gray);
        _headerBrush = ThemeBrush("LayerFillColorDefaultBrush") ?? ThemeBrush("CardBackgroundFillColorDefaultBrush");
        _altRowBrush = ThemeBrush("SubtleFillColorSecondaryBrush");

        // Named-method subscriptions: Loaded runs once, Attached/Detached
        // pair up on every mount and unmount.
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        Loaded += OnAttached;
        Unloaded += OnDetached;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded fires again on every re-mount. Unhooking here keeps the pager setup to one run,
        // so the property-changed callbacks are registered only once and a page change renders
        // only once.
        Loaded -= OnLoaded;

        // Rows per page are fixed, not a user choice.
        ResultsPager.DefaultPageSize = 25;
        ResultsPager.PageSize = 25;
        ResultsPager.RegisterPropertyChangedCallback(PagingControl.CurrentPageProperty, OnPagerChanged);
        ResultsPager.RegisterPropertyChangedCallback(PagingControl.PageSizeProperty, OnPagerChanged);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e) => Unloaded -= OnUnloaded;

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            // Remove before add so a repeated attach leaves exactly one subscription, and one
            // notification never runs the handler twice.
            _hub.AdvancedSearchReady -= OnSearchReady;
            _hub.AdvancedSearchReady += OnSearchReady;
        }

        // A search still pending from before an unmount gets its timeout back, so a notification
        // missed while detached can't leave the search waiting forever.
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
        if (DataContext is AdvancedEntitySearchViewModel vm)
        {
            // The criteria are cleared first, then the results, so the area returns to its initial
            // state together.
            await vm.Model.ClearAsync(CancellationToken.None);
        }

        ResetResults();
    }

    private async void SearchButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not AdvancedEntitySearchViewModel vm)
        {
            return;
        }

        // The request is prepared before any UI is reset, so the criteria panel collapses only
        // once a request exists.
        AdvancedEntitySearchRequestDto request = await vm.Model.PrepareSearchAsync(CancellationToken.None);

        // Results earn the space — fold the criteria panel away while they're
        // showing; the user can reopen it from the header to refine and
        // search again.
        CriteriaExpander.IsExpanded = false;

        // Guard at the call site rather than throwing a null reference deep
        // in the async POST below.
        if (_client is null)
        {
            ShowStatus("Search is unavailable. Please reopen the blade.");
            return;
        }

        // Stop any earlier timeout and drop the previous result before posting. A slow earlier
        // search then can't overwrite this one's status.
        CancelTimeout();
        _result = null;
        ClearGrid();
        // Results, count and pager stay hidden until the notification arrives, leaving only the
        // spinner and status visible.
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Searching…";
        SearchSpinner.IsActive = true;
        SearchButton.IsEnabled = false;
        _earlyNotices.Clear();

        try
        {
            var token = await _client.GaltaroTenant.Search.PostAsync("entity", request);

            // A null response and a blank token are treated the same way, since neither can be
            // matched by a notification.
            if (!string.IsNullOrWhiteSpace(token?.Token))
            {
                _pendingToken = token.Token;

                // Don't wait forever for a hub notification that may never
                // come.
                StartTimeout(_pendingToken);

                // A quick search can ring before the token came back; its notice is handled now.
                if (_earlyNotices.Remove(_pendingToken, out AdvancedSearchReadyDto? early))
                {
                    OnSearchReady(this, early);
                }
            }
            else
            {
                // No token — re-enable now rather than waiting on a hub
                // notification that will never come.
                _pendingToken = null;
                SearchButton.IsEnabled = true;
                ShowStatus("Couldn't start the search. Please try again.");
            }
        }
        catch (Exception)
        {
            _pendingToken = null;
            SearchButton.IsEnabled = true;
            ShowStatus("Couldn't start the search. Please try again.");
        }
    }

    private void OnSearchReady(object? sender, AdvancedSearchReadyDto payload)
    {
        // The hub event can be raised off the UI thread, so the token check and all UI work are
        // queued onto the dispatcher. With no DispatcherQueue the notification is dropped.
        DispatcherQueue?.TryEnqueue(DispatcherQueuePriority.Normal, async () =>
        {
            // Ignore notifications for another search, or for one that the
            // timeout or a newer search has already claimed. One arriving while
            // the post still awaits its token is kept, as it may be this search's.
            if (_pendingToken is null || !string.Equals(payload.Token, _pendingToken, StringComparison.Ordinal))
            {
                if (_pendingToken is null && !SearchButton.IsEnabled && payload.Token is not null)
                {
                    _earlyNotices[payload.Token] = payload;
                }
                return;
            }

            CancelTimeout();
            // Capture the token before clearing it. A duplicate notification for the same token
            // then fails the check above instead of fetching twice.
            var token = _pendingToken;
            _pendingToken = null;
            SearchButton.IsEnabled = true;

            if (!payload.Success)
            {
                ShowStatus("The search failed on the server. Please try again.");
                return;
            }

            try
            {
                // _pendingToken is only ever set after the _client null check in
                // SearchButton_Click, so reaching here implies a client.
                var result = await _client!.GaltaroTenant.Search
                    .GetResultAsync<AdvancedEntitySearchResultDto>(token);

                ShowResult(result);
            }
            catch (Exception)
            {
                ShowStatus("Couldn't load the results. Please search again.");
            }
        });
    }

    /// <summary>
    /// Renders a fetched result. All of it is held in <see cref="_result"/>;
    /// only the current page's rows are ever rendered, and moving to another
    /// page re-renders from the pager change below — never the whole result
    /// at once.
    /// </summary>
    private void ShowResult(AdvancedEntitySearchResultDto result)
    {
        _result = result;
        SearchSpinner.IsActive = false;

        // The type columns are the types present in the result — worked out
        // once per search, not on every page change.
        _contactTypeIds = result.Rows.SelectMany(r => r.Contacts).Select(c => c.ContactTypeId)
            .Distinct()
            .OrderBy(id => ResolveName("ContactTypeDto", id), StringComparer.CurrentCultureIgnoreCase)
            .ToList();
        _addressTypeIds = result.Rows.SelectMany(r => r.Addresses).Select(a => a.AddressTypeId)
            .Distinct()
            .OrderBy(id => ResolveName("AddressTypeDto", id), StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        if (result.TotalCount == 0)
        {
            ClearGrid();
            ResultsScroller.Visibility = Visibility.Collapsed;
            ResultsPager.Visibility = Visibility.Collapsed;
            ResultsStatusPanel.Visibility = Visibility.Visible;
            ResultsStatus.Text = "No matching entities.";
            UpdateCountLabel(0, false);
            return;
        }

        ResultsStatusPanel.Visibility = Visibility.Collapsed;
        ResultsScroller.Visibility = Visibility.Visible;
        ResultsPager.Visibility = Visibility.Visible;

        // Suppressed around both assignments so only the final state of
        // CurrentPage/TotalItemCount renders.
        _suppressPagerRender = true;
        // CurrentPage is set before TotalItemCount. Both changes fall inside the suppression
        // window, and the single RenderCurrentPage call below draws the final state.
        ResultsPager.CurrentPage = 1;
        // TotalCount is known to be non-zero here. The cast assumes it is also non-negative.
        ResultsPager.TotalItemCount = (uint)result.TotalCount;
        _suppressPagerRender = false;

        RenderCurrentPage();
    }

    /// <summary>
    /// Re-renders the pager's current page, slicing <see cref="_result"/>
    /// rather than walking all of it — a page never exceeds the pager's page
    /// size, capped further by MaxRenderedRows.
    /// </summary>
    private void OnPagerChanged(DependencyObject sender, DependencyProperty dp)
    {
        // Pager changes before any search has produced a result are ignored, and so are those made
        // while ShowResult sets the pager.
        if (_suppressPagerRender || _result is null)
        {
            return;
        }

        RenderCurrentPage();
    }

    private void RenderCurrentPage()
    {
        ClearGrid();

        if (_result is null || _result.Rows.Count == 0)
        {
            return;
        }

        var allRows = _result.Rows;
        // A PageSize of 0 means the whole result is one page. MaxRenderedRows still limits what is
        // drawn.
        var pageSize = ResultsPager.PageSize is 0 ? allRows.Count : (int)ResultsPager.PageSize;
        // Page numbers are 1-based, and a CurrentPage of 0 is treated as page 1. For example, page
        // 3 with 25 rows per page gives startIndex (3 - 1) × 25 = 50.
        var startIndex = ((int)(ResultsPager.CurrentPage is 0 ? 1 : ResultsPager.CurrentPage) - 1) * pageSize;
        // A start past the end, such as a page number left over from a larger result, falls back
        // to the first rows rather than drawing an empty page.
        if (startIndex < 0 || startIndex >= allRows.Count)
        {
            startIndex = 0;
        }

        var page = allRows.Skip(startIndex).Take(pageSize).ToList();

        // This only triggers when the page size exceeds the cap. For example, with PageSize 0 and
        // 1,200 rows, only the first 500 are drawn and the label is flagged as truncated.
        var truncated = page.Count > MaxRenderedRows;
        if (truncated)
        {
            page = page.Take(MaxRenderedRows).ToList();
        }

        UpdateCountLabel(page.Count, truncated);

        var contactTypeCount = _contactTypeIds.Count;
        var addressTypeCount = _addressTypeIds.Count;

        // The 8 fixed columns are 0–7, then one column per contact type, then one per address
        // type. For example, 2 contact types and 1 address type give 11 columns, with the address
        // column at index 10.
        var columnCount = 8 + contactTypeCount + addressTypeCount;
        for (var c = 0; c < columnCount; c++)
        {
            ResultsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }
        // One header row, then one auto-height row per rendered entity,
        // regardless of how many values each type cell stacks.
        ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        for (var r = 0; r < page.Count; r++)
        {
            ResultsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        AddHeaderCell(0, "Name");
        // This header is deliberately blank; its column holds the per-row go-to button.
        AddHeaderCell(1, string.Empty);
        AddHeaderCell(2, "People");
        AddHeaderCell(3, "Type");
        AddHeaderCell(4, "Territory");
        AddHeaderCell(5, "County");
        AddHeaderCell(6, "Source");
        AddHeaderCell(7, "Tags");
        for (var i = 0; i < contactTypeCount; i++)
        {
            AddHeaderCell(8 + i, ResolveName("ContactTypeDto", _contactTypeIds[i]));
        }
        for (var i = 0; i < addressTypeCount; i++)
        {
            AddHeaderCell(8 + contactTypeCount + i, ResolveName("AddressTypeDto", _addressTypeIds[i]));
        }

        for (var r = 0; r < page.Count; r++)
        {
            var row = page[r];
            // Grid row 0 is the header, so entity r sits on grid row r + 1.
            var gridRow = r + 1;
            // Odd r, meaning the second, fourth and later rendered rows, get the alternate
            // background.
            var alt = r % 2 == 1;

            AddCell(gridRow, 0, BuildNameCell(row), alt: alt);
            AddCell(gridRow, 1, BuildGoToButton(row.Id), alt: alt);
            AddCell(gridRow, 2, BuildPersonsCell(row.Persons), alt: alt);
            AddTextCell(gridRow, 3, ResolveName("EntityTypeDto", row.EntityTypeId), alt);
            AddTextCell(gridRow, 4, row.Territory, alt);
            AddTextCell(gridRow, 5, row.County, alt);
            // Source and code combine as "Fair (F1)". With only a code the cell shows "(F1)", and
            // with only a source it shows the source alone.
            var sourceText = row.Source ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(row.SourceCode))
            {
                sourceText = string.IsNullOrWhiteSpace(sourceText)
                    ? $"({row.SourceCode})"
                    : $"{sourceText} ({row.SourceCode})";
            }
            AddTextCell(gridRow, 6, sourceText, alt);
            AddCell(gridRow, 7, BuildTagsCell(row.TagIds), alt: alt);

            for (var t = 0; t < contactTypeCount; t++)
            {
                var typeId = _contactTypeIds[t];
                // Each cell stacks every contact of this row that has the column's type. Rows with
                // none get an empty stack, which still keeps the cell's border.
                AddCell(gridRow, 8 + t, BuildValueStack(row.Contacts.Where(c => c.ContactTypeId == typeId).Select(c => c.Value)), alt: alt);
            }
            for (var t = 0; t < addressTypeCount; t++)
            {
                var typeId = _addressTypeIds[t];
                AddCell(gridRow, 8 + contactTypeCount + t, BuildAddressCell(row.Addresses.Where(a => a.AddressTypeId == typeId)), alt: alt);
            }
        }

        // Each page starts scrolled to the top-left. The final argument disables the animation, so
        // the jump is immediate.
        ResultsScroller.ChangeView(0, 0, null, true);
    }

    private void ClearGrid()
    {
        // Definitions must be cleared along with children. Otherwise every render would append
        // more columns and rows onto the previous ones.
        ResultsGrid.Children.Clear();
        ResultsGrid.ColumnDefinitions.Clear();
        ResultsGrid.RowDefinitions.Clear();
    }

    private void AddCell(int row, int col, UIElement content, bool header = false, bool alt = false)
    {
        // Only the right and bottom edges are drawn, so neighbouring cells share single divider
        // lines instead of doubling them.
        var border = new Border
        {
            BorderBrush = _lineBrush,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Padding = new Thickness(8, 4, 8, 4),
            Child = content,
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

    private void AddHeaderCell(int col, string text)
    {
        var block = new TextBlock
        {
            Text = text,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = 320,
        };

        AddCell(0, col, block, header: true);
    }

    private void AddTextCell(int row, int col, string? text, bool alt) =>
        AddCell(row, col, new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(text) ? string.Empty : text,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center,
            MaxWidth = 280,
        }, alt: alt);

    private static UIElement BuildValueStack(IEnumerable<string?> values)
    {
        var stack = new StackPanel { Spacing = 2 };
        // Blank values are skipped, so a cell whose values are all blank renders as an empty
        // stack.
        foreach (var value in values.Where(v => !string.IsNullOrWhiteSpace(v)))
        {
            stack.Children.Add(new TextBlock
            {
                Text = value!,
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 280,
            });
        }

        return stack;
    }

    private UIElement BuildAddressCell(IEnumerable<AdvancedEntityAddressDto> addresses)
    {
        var stack = new StackPanel { Spacing = 6 };
        foreach (var address in addresses)
        {
            // Street and sub-street join with a space, for example "12 High St" and "Unit 4"
            // become "12 High St Unit 4". Blank parts are dropped.
            var streetLine = string.Join(" ", new[] { address.Street, address.SubStreet }
                .Where(s => !string.IsNullOrWhiteSpace(s)));

            var lastPostalLine = address.PostalCode ?? string.Empty;
            if (!string.IsNullOrWhiteSpace(address.PostalCodeExtension))
            {
                // The extension is appended after a hyphen, so "12345" and "6789" become
                // "12345-6789". An extension with no code shows alone.
                lastPostalLine = string.IsNullOrWhiteSpace(lastPostalLine)
                    ? address.PostalCodeExtension
                    : $"{lastPostalLine}-{address.PostalCodeExtension}";
            }

            // City and state join with ", ", then the postal part follows after two spaces, as in
            // "Springfield, IL  12345-6789".
            var cityStateZipLine = string.Join(", ", new[] { address.City, address.State }
                .Where(s => !string.IsNullOrWhiteSpace(s)));
            cityStateZipLine = string.Join("  ", new[] { cityStateZipLine, lastPostalLine }
                .Where(s => !string.IsNullOrWhiteSpace(s)));

            // An address with neither a street line nor a city line adds nothing, so an empty
            // block never takes up stack spacing.
            if (string.IsNullOrWhiteSpace(streetLine) && string.IsNullOrWhiteSpace(cityStateZipLine))
            {
                continue;
            }

            var addressBlock = new StackPanel();
            if (!string.IsNullOrWhiteSpace(streetLine))
            {
                addressBlock.Children.Add(new TextBlock
                {
                    Text = streetLine,
                    TextWrapping = TextWrapping.NoWrap,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    MaxWidth = 300,
                });
            }
            if (!string.IsNullOrWhiteSpace(cityStateZipLine))
            {
                addressBlock.Children.Add(new TextBlock
                {
                    Text = cityStateZipLine,
                    TextWrapping = TextWrapping.NoWrap,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    MaxWidth = 300,
                    Foreground = ThemeBrush("TextFillColorSecondaryBrush"),
                });
            }

            stack.Children.Add(addressBlock);
        }

        return stack;
    }

    private UIElement BuildTagsCell(IReadOnlyList<int> tagIds)
    {
        var stack = new StackPanel { Spacing = 2 };
        // Each tag id is resolved to its name on every render, one line per tag and in the order
        // given.
        foreach (var tagId in tagIds)
        {
            stack.Children.Add(new TextBlock
            {
                Text = ResolveName("EntityTagDto", tagId),
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 220,
            });
        }

        return stack;
    }
}
