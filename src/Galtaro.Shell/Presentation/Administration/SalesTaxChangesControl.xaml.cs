/*
 * Loads per-region tax change data from the tenant admin API, lists one row per region and fills
 * the detail pane with the chosen region's dates. The add, withdraw and check actions each call
 * the API through RunAsync and then reload through ReloadKeepingErrorAsync. RunAsync shows the
 * busy ring, disables the check button and puts any exception into ErrorBar.
 * ReloadKeepingErrorAsync selects the same region again and keeps an earlier error visible.
 * _selected holds the region the detail pane shows, and the button handlers act on it.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Administration;

/// <summary>
/// Admin > Sales Tax Changes: state list on the left; per-state change dates, source and the
/// source note; add/withdraw a date by hand; and a "Run check now" button.
/// </summary>
public sealed partial class SalesTaxChangesControl : UserControl
{
    private readonly IGaltaroClient _client;
    private SalesTaxStateRow? _selected;
    private bool _loaded;

    public SalesTaxChangesControl()
    {
        InitializeComponent();
        // The navigation region's service provider is used first, and ServiceLocator's when it
        // returns null.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();

        // Clearing the selection on back lets the same row be picked again and still raise
        // SelectionChanged.
        MasterDetail.BackToMasterRequested += (_, _) => StateList.SelectedItem = null;
        Loaded += async (_, _) =>
        {
            // Loaded can fire more than once, so the flag limits the initial fetch to the first
            // time.
            if (_loaded) return;
            _loaded = true;
            await LoadAsync();
        };
    }

    private async Task LoadAsync(string? reselect = null) =>
        await RunAsync(async () =>
        {
            List<TaxRegionChangeDto> regions = await _client.GaltaroTenant.TenantAdmin.GetTaxRegionChangesAsync();
            List<SalesTaxStateRow> rows = regions.Select(d => new SalesTaxStateRow(d)).ToList();
            StateList.ItemsSource = rows;
            // Max over nullable DateTime skips nulls, and DefaultIfEmpty gives null for an empty
            // list, so last is null unless some region has been checked; rows checked at null and
            // 3:00 PM give 3:00 PM.
            DateTime? last = rows.Select(r => r.Dto.CheckedTime).Where(t => t.HasValue).DefaultIfEmpty().Max();
            StatusText.Text = last.HasValue ? $"Last checked {last.Value:g}." : "Not checked yet.";

            // Rows are rebuilt on every load, so the earlier selection is found again by region
            // name; an unknown or null name clears the selection.
            SalesTaxStateRow? keep = reselect == null
                ? null
                : rows.FirstOrDefault(r => r.Region == reselect);
            StateList.SelectedItem = keep;
            if (keep != null) ShowDetail(keep);
        });

    private void StateList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (StateList.SelectedItem is SalesTaxStateRow row)
        {
            ShowDetail(row);
            MasterDetail.ShowDetail(true);
        }
    }

    private void ShowDetail(SalesTaxStateRow row)
    {
        _selected = row;
        DetailTitle.Text = row.Region;
        DetailSummary.Text = row.Summary;

        // Only the date whose Id equals the in-force date's Id is flagged; with no in-force date,
        // none is.
        int? inForceId = row.InForce?.Id;
        HistoryList.ItemsSource = row.Dto.Dates
            .Select(d => new SalesTaxDateRow(d, d.Id == inForceId))
            .ToList();

        // The add inputs are reset each time a region is shown.
        NewDatePicker.Date = null;
        NewNoteBox.Text = string.Empty;
        AddDateButton.IsEnabled = false;
    }

    private async void AddDateButton_Click(object sender, RoutedEventArgs e)
    {
        if (_selected == null || NewDatePicker.Date is not { } pick) return;
        // The region is copied before awaiting because the reload replaces _selected with a new
        // row.
        var region = _selected.Region;
        var date = DateOnly.FromDateTime(pick.Date);

        await RunAsync(() => _client.GaltaroTenant.TenantAdmin.AddTaxRegionChangeDateAsync(region,
            new AddTaxRegionChangeDateRequestDto { EffectiveDate = date, Note = NewNoteBox.Text }));
        // The reload runs even when the add failed, and the helper keeps that failure shown.
        await ReloadKeepingErrorAsync(region);
    }

    private async void WithdrawButton_Click(object sender, RoutedEventArgs e)
    {
        // Each withdraw button carries its date's Id in Tag.
        if (_selected == null || (sender as FrameworkElement)?.Tag is not int id) return;
        // d can be null here, and the dialog text then leaves the date and source blank.
        TaxRegionChangeDateDto? d = _selected.Dto.Dates.FirstOrDefault(d => d.Id == id);

        ContentDialog confirm = new()
        {
            Title = "Withdraw this date?",
            Content = $"{_selected.Region} {d?.EffectiveDate:M/d/yyyy} ({d?.Source}). Lookups are then reused back to the previous date.",
            PrimaryButtonText = "Withdraw",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);
        // Cancel is the default button, so any result other than Withdraw leaves the date in
        // place.
        if (await confirm.ShowAsync() != ContentDialogResult.Primary) return;

        var region = _selected.Region;
        await RunAsync(() => _client.GaltaroTenant.TenantAdmin.WithdrawTaxRegionChangeDateAsync(id));
        await ReloadKeepingErrorAsync(region);
    }

    private async void CheckButton_Click(object sender, RoutedEventArgs e)
    {
        var keep = _selected?.Region;
        var added = new List<string>();
        StatusText.Text = "Reading the Streamlined Sales Tax files (about a minute)…";
        // added is replaced inside the lambda; if the call throws, checked stays false, the
        // status keeps the last-checked line and ErrorBar shows the failure.
        bool checkedOk = false;
        await RunAsync(async () =>
        {
            added = await _client.GaltaroTenant.TenantAdmin.CheckTaxRegionChangesAsync();
            checkedOk = true;
        });
        await ReloadKeepingErrorAsync(keep);
        // This overwrites the last-checked line that the reload wrote, but only after a successful
        // check.
        if (checkedOk) StatusText.Text = added.Count == 0
            ? "Checked: no new dates."
            : $"Checked: {added.Count} date(s) added — {string.Join("; ", added)}";
    }

    private async Task ReloadKeepingErrorAsync(string? reselect)
    {
        // LoadAsync closes ErrorBar through RunAsync, so the earlier error is saved first; if the
        // reload itself fails, its own message is shown instead.
        bool failed = ErrorBar.IsOpen;
        string message = ErrorBar.Message;
        await LoadAsync(reselect);
        if (failed && !ErrorBar.IsOpen)
        {
            ErrorBar.Message = message;
            ErrorBar.IsOpen = true;
        }
    }

    private async Task RunAsync(Func<Task> work)
    {
        // Each run starts by hiding the previous error.
        ErrorBar.IsOpen = false;
        BusyRing.IsActive = true;
        CheckButton.IsEnabled = false;
        try
        {
            await work();
        }
        catch (Exception ex)
        {
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
        finally
        {
            // The finally block runs on failure too, so the ring stops and the check button comes
            // back.
            BusyRing.IsActive = false;
            CheckButton.IsEnabled = true;
        }
    }
}
