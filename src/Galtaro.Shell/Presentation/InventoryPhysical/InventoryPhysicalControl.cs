/*
 * Drives a three-step physical inventory count: the Scan step adds product scans to a server-side
 * session, Compare loads discrepancy buckets for that session, and Post asks the operator to
 * confirm and then posts every bucket row. The session id is created on the first scan that
 * matches a product, and every later call uses it. Setting IsActive to true clears the session,
 * scans, buckets and input boxes. The panels are built in code, and ShowStep makes exactly one of
 * them visible. Each server call goes through IGaltaroHttpClient, resolved from Ioc.Default.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Enums;
using Galtaro.Data.Dto.Inventory.Requests;
using Galtaro.Data.Dto.Products;

namespace Galtaro.Shell.Presentation.InventoryPhysical;

/// <summary>
/// Three-step physical-count flow: Scan → Compare → Post,
/// with a reconciliation result panel.
/// </summary>
public sealed partial class InventoryPhysicalControl : UserControl
{
    /// <summary>
    /// Id of the current count session; it stays null until the first matched scan creates one, and
    /// ResetToScan sets it back to null so the next scan starts a new session.
    /// </summary>
    private int? _sessionId;
    /// <summary>
    /// Taken from PosInventoryOrderIdBox, or else from the first bucket row that has an order id,
    /// when the post request is built; it controls whether FinishPanel is shown after posting.
    /// </summary>
    private int? _resultOrderId;   // set when a Os-sourced discrepancy is resolved
    /// <summary>
    /// Rebuilt from the server's copy of the session after each added scan; an empty list blocks
    /// the Compare step.
    /// </summary>
    private readonly ObservableCollection<ScanRowVm> _scans = [];

    /// <summary>
    /// The panel and control fields are assigned in InitializeComponent, which the constructor
    /// runs, so they hold real instances before any handler can fire.
    /// </summary>
    private Grid Step1Panel = null!;
    private Grid Step2Panel = null!;
    private Grid Step3Panel = null!;
    private TextBlock CompareEmptyText = null!;
    private ItemsControl BucketsList = null!;
    private Button ToResolveButton = null!;
    private TextBlock ResolveSummary = null!;
    private TextBlock ResolveResult = null!;
    private ProgressRing ResolveBusy = null!;
    private Button BackToCompareButton = null!;
    private Button PostButton = null!;
    private Button StartNewButton = null!;

    public InventoryPhysicalControl()
    {
        InitializeComponent();
    }

    // ----- layout -----

    private void InitializeComponent()
    {
        Step1Panel = new Grid();

        CompareEmptyText = new TextBlock();
        BucketsList = new ItemsControl();
        var backToScanButton = new Button();
        backToScanButton.Click += OnBackToScan;
        ToResolveButton = new Button { Style = (Style)Application.Current.Resources["AccentButtonStyle"] };
        ToResolveButton.Click += OnToResolve;
        Step2Panel = new Grid
        {
            Children =
            {
                new Grid { Children = { CompareEmptyText, BucketsList } },
                new StackPanel { Children = { backToScanButton, ToResolveButton } },
            },
        };

        ResolveSummary = new TextBlock();
        Grid.SetRow(ResolveSummary, 0);
        ResolveResult = new TextBlock { Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"] };
        Grid.SetRow(ResolveResult, 1);
        ResolveBusy = new ProgressRing();
        BackToCompareButton = new Button();
        BackToCompareButton.Click += OnBackToCompare;
        PostButton = new Button { Style = (Style)Application.Current.Resources["AccentButtonStyle"] };
        PostButton.Click += OnPost;
        StartNewButton = new Button();
        StartNewButton.Click += OnStartNew;
        var resolveActions = new StackPanel { Children = { ResolveBusy, BackToCompareButton, PostButton, StartNewButton } };
        Grid.SetRow(resolveActions, 2);
        Step3Panel = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                new RowDefinition { Height = GridLength.Auto },
            },
            Children = { ResolveSummary, ResolveResult, resolveActions },
        };

        Content = new Grid
        {
            Background = (Brush)Application.Current.Resources["ApplicationPageBackgroundThemeBrush"],
            Children = { new Grid { Children = { Step1Panel, Step2Panel, Step3Panel } } },
        };
    }

    /// <summary>
    /// Hosting property set when <c>Physical</c> is the active segment. Resets the
    /// wizard to a fresh Scan and loads the location + counter pickers once.
    /// </summary>
    public bool IsActive
    {
        get => (bool)GetValue(IsActiveProperty);
        set => SetValue(IsActiveProperty, value);
    }

    /// <summary>
    /// The changed callback resets the wizard on each change to true; a change to false leaves all
    /// state alone, so a session survives while the segment is hidden.
    /// </summary>
    public static readonly DependencyProperty IsActiveProperty =
        DependencyProperty.Register(nameof(IsActive), typeof(bool), typeof(InventoryPhysicalControl),
            new PropertyMetadata(false, (d, _) =>
            {
                if (d is InventoryPhysicalControl c && c.IsActive)
                    c.ResetToScan();
            }));

    // ----- step navigation -----

    private void ShowStep(string name)
    {
        // Step names are compared as exact strings, so a name matching none of "Scan", "Compare"
        // or "Result" collapses all three panels.
        Step1Panel.Visibility = name == "Scan" ? Visibility.Visible : Visibility.Collapsed;
        Step2Panel.Visibility = name == "Compare" ? Visibility.Visible : Visibility.Collapsed;
        Step3Panel.Visibility = name == "Result" ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Clears per-session state before showing Scan; the picker reload is not awaited, so the Scan
    /// panel appears before locations and counters arrive.
    /// </summary>
    private void ResetToScan()
    {
        _sessionId = null;
        _resultOrderId = null;
        _scans.Clear();
        BucketsList.ItemsSource = null;
        ScanStatus.Text = string.Empty;
        OsWarningBanner.Visibility = Visibility.Collapsed;
        // Post stays disabled until a Compare returns at least one bucket.
        PostButton.IsEnabled = false;
        CounterNameBox.Text = string.Empty;
        ReasonBox.Text = string.Empty;
        SkuBox.Text = string.Empty;
        SerialBox.Text = string.Empty;
        QtyBox.Text = string.Empty;
        ShowStep("Scan");
        _ = LoadPickersAsync();
    }

    private async System.Threading.Tasks.Task LoadPickersAsync()
    {
        try
        {
            var client = Ioc.Default.GetRequiredService<IGaltaroHttpClient>();

            var locations = await client.GetFromJsonAsync<IReadOnlyList<InventoryLocationDto>>(
                "/inventory/locations", CancellationToken.None);
            // Inactive locations are filtered out, and a null response becomes an empty list.
            LocationBox.ItemsSource = locations?.Where(l => l.IsActive).ToList() ?? [];
            if (locations is { Count: > 0 })
                LocationBox.SelectedIndex = 0;
        }
        catch
        {
            // The location list is a read-only convenience; a failed fetch leaves the picker empty.
        }

        // This second try runs whatever happened to the location fetch, so one failed request does
        // not stop the other list from loading.
        try
        {
            // Counters are derived from recent orders' AssignedToName.
            var orders = await Ioc.Default.GetRequiredService<IGaltaroHttpClient>().PostAsJsonAsync<PageResult<Galtaro.Data.Dto.Orders.OrderDto>>(
                "/orders/query",
                new { quantity = 100, skip = 0, sortByField = "DateCreated", sortDescending = true },
                CancellationToken.None);
            // Takes the newest 100 orders, drops blank names, then deduplicates and sorts them;
            // orders assigned to "B", null, "A" and "B" yield A, B.
            var names = (orders?.Rows ?? [])
                .Where(o => !string.IsNullOrWhiteSpace(o.AssignedToName))
                .Select(o => o.AssignedToName!)
                .Distinct()
                .OrderBy(n => n);
            CounterNameBox.ItemsSource = names.ToList();
        }
        catch
        {
            // No counters found — the operator can type a name in the text box.
        }
    }

    // ----- Scan step -----

    private async void OnAddScan(object sender, RoutedEventArgs e)
    {
        // The trimmed text is used both as the search filter and for the exact match below.
        var sku = SkuBox.Text.Trim();
        if (string.IsNullOrEmpty(sku))
        {
            ScanStatus.Text = "Scan or enter a barcode / SKU first.";
            return;
        }

        try
        {
            // Resolve SKU → ProductId for the add-scan call.
            var client = Ioc.Default.GetRequiredService<IGaltaroHttpClient>();
            // Auto-complete matches by containment and returns at most five rows; the
            // case-insensitive exact match is picked next, so "ab1" selects a row with Sku "AB1"
            // over one with Sku "AB12".
            var products = await client.PostAsJsonAsync<PageResult<ProductAutoCompleteDto>>(
                "/products/auto-complete",
                new { quantity = 5, skip = 0, sortByField = "Sku", containsText = sku },
                CancellationToken.None);
            var product = (products?.Rows ?? []).FirstOrDefault(p =>
                string.Equals(p.Sku, sku, StringComparison.OrdinalIgnoreCase));
            if (product is null)
            {
                ScanStatus.Text = "No product matches that barcode / SKU.";
                return;
            }

            // The session is created only here, from the location, counter and reason at that
            // moment; a null id ends the handler without a status message.
            _sessionId ??= await CreateSessionAsync();
            if (_sessionId is null)
                return;

            // A blank serial is sent as null; the quantity falls back to 1 when the box text does
            // not parse as a decimal, so an empty box or "x" posts 1 and "3" posts 3.
            await client.PostAsJsonAsync<InventoryPhysicalScanDto>(
                $"/inventory/physical-sessions/{_sessionId}/scans",
                new AddScanRequest
                {
                    ProductId = product.Id,
                    SerialNumber = string.IsNullOrWhiteSpace(SerialBox.Text) ? null : SerialBox.Text.Trim(),
                    Quantity = decimal.TryParse(QtyBox.Text, out var qty) ? qty : 1m,
                },
                CancellationToken.None);

            // The inputs are cleared only after a successful add, so a failure leaves them in
            // place for a retry.
            ScanStatus.Text = $"Added {product.Sku}.";
            SkuBox.Text = string.Empty;
            SerialBox.Text = string.Empty;
            QtyBox.Text = string.Empty;
            // Reloads the whole scan list from the server rather than appending locally, so the
            // list matches what the session stores.
            await RefreshScansAsync();
        }
        catch (Exception ex)
        {
            ScanStatus.Text = $"Could not add that scan — {ex.Message}";
        }
    }

    /// <summary>
    /// Called only from OnAddScan, whose catch receives any exception from here, including one from
    /// the cast of the location picker's SelectedValue to int.
    /// </summary>
    private async Task<int?> CreateSessionAsync()
    {
        var client = Ioc.Default.GetRequiredService<IGaltaroHttpClient>();
        var session = await client.PostAsJsonAsync<InventoryPhysicalSessionDto>(
            "/inventory/physical-sessions",
            new CreatePhysicalSessionRequest
            {
                InventoryLocationId = (int)LocationBox.SelectedValue,
                CounterName = CounterNameBox.Text.Trim(),
                ReasonCode = ReasonBox.Text.Trim(),
            },
            CancellationToken.None);
        return session?.Id;
    }

    private async Task RefreshScansAsync()
    {
        if (_sessionId is null)
            return;

        var client = Ioc.Default.GetRequiredService<IGaltaroHttpClient>();
        var session = await client.GetFromJsonAsync<InventoryPhysicalSessionDto>(
            $"/inventory/physical-sessions/{_sessionId}", CancellationToken.None);

        // Clearing and refilling keeps the same ObservableCollection instance, which raises a
        // reset and then one add per scan.
        _scans.Clear();
        foreach (var scan in session?.Scans ?? [])
            _scans.Add(new ScanRowVm(scan));
    }

    // ----- Compare step -----

    private async void OnCompare(object sender, RoutedEventArgs e)
    {
        // The message goes to ScanStatus because the Scan panel is still the visible one at this
        // point.
        if (_sessionId is null || _scans.Count == 0)
        {
            ScanStatus.Text = "Add at least one scan before comparing.";
            return;
        }

        try
        {
            var result = await Ioc.Default.GetRequiredService<IGaltaroHttpClient>()
                .GetFromJsonAsync<InventoryDiscrepancyResultDto>(
                    $"/inventory/physical-sessions/{_sessionId}/discrepancies", CancellationToken.None);
            // Each bucket DTO is wrapped in a BucketVm; a null result gives an empty list, which
            // leaves Post disabled.
            BucketsList.ItemsSource = (result?.Buckets ?? []).Select(b => new BucketVm(b)).ToList();
            PostButton.IsEnabled = BucketsList.ItemsSource is System.Collections.IList { Count: > 0 };
            ShowStep("Compare");
        }
        catch (Exception ex)
        {
            ScanStatus.Text = $"Could not load the discrepancy report — {ex.Message}";
        }
    }

    // ----- Post step -----

    private async void OnPost(object sender, RoutedEventArgs e)
    {
        // With no session or no buckets, there is no dialog and no post; the Result step shows any
        // posting the session already has.
        if (_sessionId is null || !(BucketsList.ItemsSource is System.Collections.IList { Count: > 0 }))
        {
            ShowStep("Result");
            ResolveSummary.Text = "Nothing to post — counts already match.";
            await RenderResultAsync();
            return;
        }

        // Blocking confirmation dialog showing the per-bucket counts + already-posted warning.
        var buckets = ((IEnumerable<BucketVm>)BucketsList.ItemsSource).ToList();
        // Collects the distinct, non-null order ids across all bucket rows; rows with ids 7, null,
        // 7 and 9 give [7, 9].
        var orderIds = buckets.SelectMany(b => b.Rows.Select(r => r.InventoryOrderId))
                              .Where(id => id is not null)
                              .Select(id => id!.Value)
                              .Distinct()
                              .ToList();
        int alreadyPosted = 0;
        if (orderIds.Count > 0)
        {
            try
            {
                // Count how many of the linked orders are already posted.
                foreach (var orderId in orderIds)
                {
                    // One query per order id, using the id's text as the search filter; only rows
                    // whose Id equals that id and whose PostedAt is set are counted, so a text
                    // match on another order adds nothing.
                    var orders = await Ioc.Default.GetRequiredService<IGaltaroHttpClient>()
                        .PostAsJsonAsync<PageResult<Galtaro.Data.Dto.Orders.OrderDto>>(
                            "/orders/query", new
                            {
                                quantity = orderIds.Count + 1, skip = 0, sortByField = "DateCreated",
                                containsText = orderId.ToString(),
                            }, CancellationToken.None);
                    alreadyPosted += (orders?.Rows ?? []).Count(o =>
                        o.PostedAt is not null && o.Id == orderId);
                }
            }
            catch
            {
                // Non-blocking probe — if it fails, the dialog shows zero and we proceed.
                alreadyPosted = 0;
            }
        }

        // One line per bucket; a bucket whose DisplayName is "X" and that has 3 rows gives "• X: 3
        // item(s)".
        var summaryLines = new List<string>();
        foreach (var b in buckets)
            summaryLines.Add($"• {b.DisplayName}: {b.Rows.Count} item(s)");
        var summary = string.Join(Environment.NewLine, summaryLines);

        // The double-post warning line is added only when the probe counted at least one posted
        // order.
        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "Confirm posting",
            CloseButtonText = "Go Back",
            PrimaryButtonText = "Confirm",
            DefaultButton = ContentDialogButton.Primary,
            Content = $"""
                You are about to post these discrepancy corrections:

                {summary}

                This may affect order reservations.
                {(alreadyPosted > 0 ? $"\n⚠ {alreadyPosted} selected line(s) already affect posted order lines. Posting this time may double-post that movement." : string.Empty)}
                """,
        };

        // Any result other than Confirm, including dismissing the dialog, returns without changing
        // any state.
        var confirmation = await dialog.ShowAsync();
        if (confirmation != ContentDialogResult.Primary)
            return;

        // Disabled for the duration of the request so a second click cannot start another post; it
        // is re-enabled only when the post itself fails.
        PostButton.IsEnabled = false;
        // The flag tells the two catches apart: the filtered one handles errors raised before the
        // post returned, and the second handles errors from reloading the result afterwards.
        var posted = false;
        try
        {
            // Building the request also sets _resultOrderId, which the FinishPanel visibility
            // below reads.
            var req = BuildPostBucketsRequest();
            var posting = await Ioc.Default.GetRequiredService<IGaltaroHttpClient>()
                .PostAsJsonAsync<InventoryDiscrepancyPostingDto>(
                    $"/inventory/physical-sessions/{_sessionId}/post", req, CancellationToken.None);
            posted = true;
            await RenderResultAsync(posting, req);

            // Jump-back: for an Os-sourced discrepancy, give the operator a clear way
            // back to the OS order's Inventory tab.
            FinishPanel.Visibility = _resultOrderId.HasValue ? Visibility.Visible : Visibility.Collapsed;
            ShowStep("Result");
        }
        catch (Exception ex) when (!posted)
        {
            ScanStatus.Text = $"Posting failed — {ex.Message}";
            PostButton.IsEnabled = true;
        }
        catch (Exception ex)
        {
            ResolveResult.Text = $"Posted, but the result could not be reloaded — {ex.Message}";
            FinishPanel.Visibility = _resultOrderId.HasValue ? Visibility.Visible : Visibility.Collapsed;
            ShowStep("Result");
        }
    }

    /// <summary>Builds the bucket-level posting request from the current selection and OS warning.</summary>
    private PostBucketsRequest BuildPostBucketsRequest()
    {
        // Flattens every row of every bucket, so the request carries all rows and the operator
        // does not pick rows one by one.
        var rows = ((IEnumerable<BucketVm>?)BucketsList.ItemsSource ?? [])
            .SelectMany(b => b.Rows)
            .ToList();

        // Use the CURRENT box text, not the value frozen at Compare time: an operator
        // who acknowledges an OS warning only after comparing must not post unlinked.
        _resultOrderId = PosInventoryOrderIdBox.ParseToIntNullable() ?? rows.FirstOrDefault(r => r.InventoryOrderId.HasValue)?.InventoryOrderId;

        // Each row becomes a BucketSelectionDto that carries its session scan id, Os balance id,
        // bucket, Param and inventory quantity unchanged.
        return new PostBucketsRequest
        {
            InventoryOrderId = _resultOrderId,
            Buckets = rows.Select(r => new BucketSelectionDto
            {
                SessionScanId = r.SessionScanId,
                OsBalanceId = r.OsBalanceId,
                Bucket = r.Bucket,
                Param = r.Param,
                InventoryQuantity = r.InventoryQuantity,
            }).ToList(),
        };
    }

    private async Task RenderResultAsync(
        InventoryDiscrepancyPostingDto? posting = null,
        PostBucketsRequest? request = null)
    {
        // Without a session, ResolveResult keeps its previous text.
        if (_sessionId is null)
            return;

        var client = Ioc.Default.GetRequiredService<IGaltaroHttpClient>();
        var session = await client.GetFromJsonAsync<InventoryPhysicalSessionDto>(
            $"/inventory/physical-sessions/{_sessionId}", CancellationToken.None);

        // A posting that was just returned takes precedence over the one stored on the session;
        // with neither, ResolveResult is left unchanged.
        if (posting is not null)
        {
            ResolveResult.Text = $"Posted {posting.PostedMovements.Count} movement(s)";
        }
        else if (session?.Posting is not null)
        {
            // For example, 0 stored movements shows "No movements posted." and 4 shows "Posted 4
            // movement(s)".
            var lines = session.Posting.PostedMovements.Count
                > 0
                    ? $"Posted {session.Posting.PostedMovements.Count} movement(s)"
                    : "No movements posted.";
            ResolveResult.Text = lines;
        }

        // Post stays disabled on the Result step whichever branch ran.
        PostButton.IsEnabled = false;
    }
}

/// <summary>View-model for one scan row in the Scan step list.</summary>
public sealed class ScanRowVm
{
    /// <summary>
    /// Copies the scan DTO's fields once; no property of the row changes after construction.
    /// </summary>
    public ScanRowVm(InventoryPhysicalScanDto dto)
    {
        Id = dto.Id;
        ProductId = dto.ProductId;
        Sku = dto.ProductSku;
        Name = dto.ProductName;
        SerialNumber = dto.SerialNumber;
        Quantity = dto.Quantity;
    }

    public int Id { get; }
    public int ProductId { get; }
    public string Sku { get; }
    public string Name { get; }
    public string? SerialNumber { get; }
    public decimal Quantity { get; }

    /// <summary>
    /// A row with a serial shows the serial in place of the quantity; otherwise the quantity shows
    /// at most two decimals, so 1.50 shows ×1.5 and 2 shows ×2.
    /// </summary>
    public string Display => string.IsNullOrEmpty(SerialNumber)
        ? $"{Sku}  {Name}  ×{Quantity:0.##}"
        : $"{Sku}  {Name}  S/N {SerialNumber}";
}

/// <summary>View-model for one discrepancy bucket in the Compare step.</summary>
public sealed class BucketVm
{
    public BucketVm(InventoryDiscrepancyBucketDto dto)
    {
        Bucket = dto.Bucket;
        DisplayName = dto.DisplayName;
        // Each row is wrapped into a DiscrepancyRowVm here at construction, so Rows is already
        // filled when the dialog and the post request read it.
        Rows = new ObservableCollection<DiscrepancyRowVm>(dto.Rows.Select(r => new DiscrepancyRowVm(r)));
        // The suffix appears only when some of the bucket's items are on unposted orders.
        var warning = dto.UnpostedOrderCount > 0 ? $" · {dto.UnpostedOrderCount} on unposted orders" : string.Empty;
        // The net quantity is shown signed: 3 as "+3", -1.25 as "-1.25" and 0 as "0"; Count 4,
        // NetQuantity -2 and UnpostedOrderCount 1 give "4 item(s) · net -2 · 1 on unposted
        // orders".
        Summary = $"{dto.Count} item(s) · net {dto.NetQuantity:+0.##;-0.##;0}{warning}";
    }

    public InventoryDiscrepancyBucketEnum Bucket { get; }
    public string DisplayName { get; }
    public string Summary { get; }
    public ObservableCollection<DiscrepancyRowVm> Rows { get; }
}
