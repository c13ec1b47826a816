using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Presentation.Maintenance.Merge;
using Galtaro.Shell.Presentation.Products;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

/// <summary>
/// Merges a duplicate product into the one that is kept: everything that refers to the duplicate moves
/// over, then the duplicate is retired. A preview shows what will move before the merge is confirmed,
/// and a merge can be undone from Past merges below.
/// </summary>
public sealed partial class ProductMergePanel : UserControl
{
    private readonly IGaltaroClient _client;

    private ProductSearchResultDto? _source;
    private ProductSearchResultDto? _target;
    private ProductMergePreviewDto? _preview;

    /// <summary>True while the Yes, merge confirmation is showing.</summary>
    private bool _confirming;
    private bool _busy;

    /// <summary>Wins the race when two pickings both ask for a preview. Only the latest is rendered.</summary>
    private int _previewVersion;

    /// <summary>True once a merge has completed through here, so the caller refreshes what it opened.</summary>
    public bool Changed { get; private set; }

    /// <summary>Every product a merge or an undo has touched here, kept or merged away, so the caller can
    /// let go of anything that still names one of them.</summary>
    public HashSet<int> AffectedProductIds { get; } = new();

    /// <summary>
    /// Raised when a merge or an undo changes the result, so a host with its own product lists can refresh
    /// them without closing the panel.
    /// </summary>
    public event System.EventHandler? MergesChanged;

    /// <summary>
    /// Raised when the primary action's label or whether it can run may have changed, so a host's own
    /// commit button can follow <see cref="PrimaryText"/> and <see cref="CanPrimary"/>.
    /// </summary>
    public event System.EventHandler? StateChanged;

    /// <summary>What the host's primary-action button should read: Merge until the preview is on screen, then
    /// Yes, merge while the confirmation is showing.</summary>
    public string PrimaryText => _confirming ? "Yes, merge" : "Merge";

    /// <summary>
    /// Whether the primary action may run: not while a merge or an undo is in flight, and only with a preview
    /// that allows the merge.
    /// </summary>
    public bool CanPrimary => !_busy && (_preview?.CanMerge ?? false);

    public ProductMergePanel()
    {
        InitializeComponent();
        // Falls back to the app-wide provider when the panel is not hosted inside a navigation
        // region.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<IGaltaroClient>();

        // Both pickers browse the whole catalogue, up to a thousand products, so a duplicate can be found.
        WirePicker(SourcePicker, SourceFlyout, p => p.Id != _source?.Id, SetSource);
        WirePicker(TargetPicker, TargetFlyout, p => p.Id != _target?.Id, SetTarget);

        StockModeRadios.SelectedIndex = 0; // Combine is the default and the one to reach for.
    }

    /// <summary>Whether the panel shows its own Merge button, for a host without a commit bar.</summary>
    public bool ShowInlineActions
    {
        get => InlineActions.Visibility == Microsoft.UI.Xaml.Visibility.Visible;
        set => InlineActions.Visibility = value ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    /// <summary>Whether the Past merges section is shown.</summary>
    public bool ShowHistory
    {
        get => HistoryExpander.Visibility == Microsoft.UI.Xaml.Visibility.Visible;
        set => HistoryExpander.Visibility = value ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    /// <summary>Put a product in the source slot when the panel opens.</summary>
    public void SetInitialSource(ProductSearchResultDto? source)
    {
        if (source is not null)
        {
            SetSource(source);
        }
    }

    /// <summary>Move focus into the panel, for a host whose panel has just appeared.</summary>
    public void FocusFirst() => TargetButton.Focus(FocusState.Programmatic);

    /// <summary>
    /// A selection that follows a pointer press within half a second closes the flyout, while a selection
    /// made from the keyboard leaves it open. Choosing a product outright always closes it.
    /// </summary>
    private static void WirePicker(ProductPickerControl picker, Flyout flyout, System.Func<ProductSearchResultDto, bool> isNew, System.Action<ProductSearchResultDto> set)
    {
        // Starts empty so that, before any press, a keyboard selection never closes the flyout.
        long? pressedAt = null;
        // Registered with handledEventsToo set to true, so presses the picker's own list marks as
        // handled still record the time.
        picker.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, _) => pressedAt = Environment.TickCount64), true);

        picker.SelectionChanged += (_, p) =>
        {
            if (p is null)
            {
                return;
            }

            // The check stops re-picking the product already in the slot from fetching the same
            // preview again.
            if (isNew(p))
            {
                set(p);
            }

            // A pointer press at 10,000 ms followed by a selection at 10,300 ms closes the flyout;
            // arrowing through the list leaves it open.
            if (pressedAt is { } pressed && Environment.TickCount64 - pressed < 500)
            {
                flyout.Hide();
            }
        };

        picker.ProductChosen += (_, p) =>
        {
            flyout.Hide();

            if (isNew(p))
            {
                set(p);
            }
        };
    }

    /// <summary>
    /// The SKU is left out when it is blank or repeats the name, so a product shows as its name
    /// only.
    /// </summary>
    private static string Describe(ProductSearchResultDto p) =>
        string.IsNullOrWhiteSpace(p.Sku) || p.Sku == p.Name ? p.Name : $"{p.Name} ({p.Sku})";

    private void SetSource(ProductSearchResultDto p)
    {
        _source = p;
        SourceButton.Content = Describe(p);
        _ = RefreshPreviewAsync();
    }

    private void SetTarget(ProductSearchResultDto p)
    {
        _target = p;
        TargetButton.Content = Describe(p);
        _ = RefreshPreviewAsync();
    }

    private void Swap_Click(object sender, RoutedEventArgs e)
    {
        (_source, _target) = (_target, _source);
        SourceButton.Content = _source is null ? "Pick a product…" : Describe(_source);
        TargetButton.Content = _target is null ? "Pick a product…" : Describe(_target);
        _ = RefreshPreviewAsync();
    }

    private void StockMode_SelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
        // With no preview yet there is nothing to recompute, so changing the mode before both
        // products are picked costs no request.
        if (_preview is not null)
        {
            _ = RefreshPreviewAsync();
        }
    }

    /// <summary>
    /// Any index other than 1, including no selection at all, means Combine.
    /// </summary>
    private ProductMergeStockMode StockMode => StockModeRadios.SelectedIndex == 1
        ? ProductMergeStockMode.Keep
        : ProductMergeStockMode.Combine;

    private ProductMergeRequest? Request =>
        _source is null || _target is null
            ? null
            : new ProductMergeRequest
            {
                SourceProductId = _source.Id,
                TargetProductId = _target.Id,
                StockMode = StockMode
            };

    private async Task RefreshPreviewAsync()
    {
        // Any change of products or stock mode drops the confirmation and the old preview first,
        // so Yes, merge never applies to a pair the user has not just seen previewed.
        _confirming = false;
        ConfirmBar.IsOpen = false;
        _preview = null;
        UpdatePrimary();

        var request = Request;

        if (request is null)
        {
            PreviewPanel.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            return;
        }

        var version = ++_previewVersion;
        SetSpinner(true);

        try
        {
            var preview = await _client.GaltaroTenant.Product.PreviewMergeAsync(request);

            // A preview that finished after a newer one was requested is dropped, so an older
            // reply for a swapped or re-picked pair never overwrites the current one.
            if (version != _previewVersion)
            {
                return;
            }

            _preview = preview;
            RenderPreview(preview);
        }
        catch (System.Exception ex)
        {
            if (version != _previewVersion)
            {
                return;
            }

            ShowResult(InfoBarSeverity.Error, "Couldn't preview the merge", ex.Message);
            PreviewPanel.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
        }
        finally
        {
            // Only the latest request turns the spinner off; an older one finishing early would
            // hide it while the newer preview is still loading.
            if (version == _previewVersion)
            {
                SetSpinner(false);
            }

            UpdatePrimary();
        }
    }

    private void RenderPreview(ProductMergePreviewDto preview)
    {
        PreviewPanel.Visibility = Microsoft.UI.Xaml.Visibility.Visible;

        // A table with nothing combined reads as a plain move, one with nothing moved as combined
        // only, and otherwise both counts are shown.
        TableList.ItemsSource = preview.Tables.Count == 0
            ? new List<string> { "Nothing refers to this product." }
            : preview.Tables.Select(t => t.Combined == 0
                ? $"{t.Label}: {t.Moved:N0} move"
                : t.Moved == 0
                    ? $"{t.Label}: {t.Combined:N0} already on the kept product, combined"
                    : $"{t.Label}: {t.Moved:N0} move, {t.Combined:N0} combined with the kept product's").ToList();

        // Locations where the duplicate holds no quantity are left out; the stock choice is
        // offered only when a location has both.
        var stock = preview.StockCollisions.Where(s => s.SourceQuantity != 0).ToList();
        StockPanel.Visibility = stock.Count > 0 ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        // For example, a duplicate holding 2.5 and a kept product holding 4 reads as 6.5 after the
        // merge.
        StockList.ItemsSource = stock
            .Select(s => $"{s.LocationName}: duplicate {s.SourceQuantity:0.##}, kept {s.TargetQuantity:0.##}, {s.SourceQuantity + s.TargetQuantity:0.##} after the merge")
            .ToList();

        WarningBar.Message = string.Join("\n\n", preview.Warnings);
        WarningBar.IsOpen = preview.Warnings.Count > 0;
        BlockerBar.Message = string.Join("\n\n", preview.Blockers);
        BlockerBar.IsOpen = preview.Blockers.Count > 0;
    }

    private void UpdatePrimary()
    {
        InlineMergeButton.Content = PrimaryText;
        InlineMergeButton.IsEnabled = CanPrimary;
        StateChanged?.Invoke(this, System.EventArgs.Empty);
    }

    private void SetSpinner(bool on)
    {
        PreviewSpinner.IsActive = on;
        PreviewSpinner.Visibility = on ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    private void ShowResult(InfoBarSeverity severity, string title, string message)
    {
        ResultBar.Severity = severity;
        ResultBar.Title = title;
        ResultBar.Message = message;
        ResultBar.IsOpen = true;
    }

    private async void InlineMerge_Click(object sender, RoutedEventArgs e) => await PrimaryAsync();

    /// <summary>The host's button fires this; ignored without a preview that came back clean.</summary>
    public async Task PrimaryAsync()
    {
        // Request is rebuilt from the current slots rather than taken from the preview, so the
        // stock mode sent is whatever the radios show at this moment.
        if (_preview is not { CanMerge: true } || Request is not { } request || _busy)
        {
            return;
        }

        // The first call only arms the confirmation; the merge runs on the second call, and any
        // refresh of the preview in between disarms it again.
        if (!_confirming)
        {
            _confirming = true;
            // The count covers rows that move as well as rows that are combined, so 12 moved and 3
            // combined reads as 15 rows.
            var moved = _preview.Tables.Sum(t => t.Moved + t.Combined);
            ConfirmBar.Message = $"{_preview.SourceName} will be retired and {moved:N0} row(s) will move to {_preview.TargetName}. " +
                                 "Large products can take a few minutes. Click Yes, merge to go ahead.";
            ConfirmBar.IsOpen = true;
            UpdatePrimary();
            return;
        }

        // Setting the busy flag before awaiting disables the primary action, so a second click
        // cannot start a second merge.
        _busy = true;
        UpdatePrimary();
        SetSpinner(true);
        ConfirmBar.IsOpen = false;

        try
        {
            var merged = await _client.GaltaroTenant.Product.MergeAsync(request);
            Changed = true;
            AffectedProductIds.Add(merged.SourceProductId);
            AffectedProductIds.Add(merged.TargetProductId);

            ShowResult(InfoBarSeverity.Success, "Merged",
                $"{merged.SourceName} was merged into {merged.TargetName}. You can undo it under Past merges.");

            // The old product no longer exists: offering it as the source again would fail, so reset that side.
            _source = null;
            SourceButton.Content = "Pick a product…";
            PreviewPanel.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            _preview = null;
            MergesChanged?.Invoke(this, System.EventArgs.Empty);

            // History is reloaded only when the section is shown; a hidden list would otherwise be
            // fetched for nothing.
            if (ShowHistory)
            {
                await LoadHistoryAsync();
                HistoryExpander.IsExpanded = true;
            }
        }
        catch (System.Exception ex)
        {
            ShowResult(InfoBarSeverity.Error, "Merge failed", "Nothing was changed. " + ex.Message);
        }
        finally
        {
            _busy = false;
            // Cleared whether the merge worked or failed, so the next attempt has to confirm
            // again.
            _confirming = false;
            SetSpinner(false);
            UpdatePrimary();
        }
    }

    private async void HistoryExpander_Expanding(Microsoft.UI.Xaml.Controls.Expander sender, Microsoft.UI.Xaml.Controls.ExpanderExpandingEventArgs args) =>
        await LoadHistoryAsync();

    private async Task LoadHistoryAsync()
    {
        HistoryList.Children.Clear();

        try
        {
            var history = await _client.GaltaroTenant.Product.ListMergesAsync();

            if (history.Count == 0)
            {
                HistoryList.Children.Add(new TextBlock { Text = "No products have been merged yet.", Opacity = 0.7 });
                return;
            }

            foreach (var merge in history)
            {
                // Only merges still in effect get an undo action, and only undone ones pass an
                // undo time.
                HistoryList.Children.Add(MergeHistoryRows.Row(
                    $"{merge.SourceName} → {merge.TargetName}",
                    merge.MergeTime,
                    merge.MergedBy,
                    merge.Status == ProductMergeStatus.Undone ? merge.UndoTime : null,
                    merge.Status == ProductMergeStatus.Merged ? button => UndoAsync(merge, button) : null));
            }
        }
        catch (System.Exception ex)
        {
            HistoryList.Children.Add(new TextBlock { Text = "Couldn't load past merges. " + ex.Message, TextWrapping = TextWrapping.Wrap });
        }
    }

    private async Task UndoAsync(ProductMergeHistoryDto merge, Button button)
    {
        // The first click only arms the row's own confirmation; the undo runs when this returns
        // true.
        if (!MergeHistoryRows.ConfirmUndo(button))
        {
            return;
        }

        button.IsEnabled = false;
        // Blocks the primary merge while an undo is running, since both change the same products.
        _busy = true;
        UpdatePrimary();

        try
        {
            var result = await _client.GaltaroTenant.Product.UndoMergeAsync(merge.Id);

            if (result.Undone)
            {
                Changed = true;
                AffectedProductIds.Add(merge.SourceProductId);
                AffectedProductIds.Add(merge.TargetProductId);
                MergesChanged?.Invoke(this, System.EventArgs.Empty);
                ShowResult(InfoBarSeverity.Success, "Merge undone", $"{merge.SourceName} is back, with everything that pointed at it.");
                await LoadHistoryAsync();
            }
            else
            {
                ShowResult(InfoBarSeverity.Warning, "Can't undo this merge", string.Join("\n", result.Conflicts));
                // After a refusal or an error the row's button is handed back, so the undo can be
                // tried again.
                MergeHistoryRows.ResetUndo(button);
            }
        }
        catch (System.Exception ex)
        {
            ShowResult(InfoBarSeverity.Error, "Undo failed", "Nothing was changed. " + ex.Message);
            MergeHistoryRows.ResetUndo(button);
        }
        finally
        {
            _busy = false;
            UpdatePrimary();
        }
    }
}
