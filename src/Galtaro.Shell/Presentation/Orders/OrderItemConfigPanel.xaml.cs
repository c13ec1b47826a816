/*
 * Code-behind for a panel that edits either the return configuration or the battery-plan
 * configuration of one order item. EnsureLoadedAsync must run first: it stores the row and client,
 * pulls lookup options from the server and fills the combos with the item's current values. Field
 * handlers recompute CanSave and raise CanSaveChanged only when it flips. SaveAsync builds a DTO
 * from the current selections and sends it through RunSaveAsync, which turns every failure into
 * status text and a null result.
 */
namespace Galtaro.Shell.Presentation.Orders;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Services;

public sealed partial class OrderItemConfigPanel : UserControl
{
    /// <summary>
    /// One entry in the continuation combo; an OrderItemId of 0 means no continuation is chosen.
    /// </summary>
    public sealed class ContinuationOption
    {
        /// <summary>
        /// Shared sentinel placed first in every filtered list; its OrderItemId of 0 is sent as
        /// ContinuationOfId 0, and selecting it restores the default start date.
        /// </summary>
        public static readonly ContinuationOption None = new() { OrderItemId = 0, Label = "(None)" };
        public int OrderItemId { get; init; }
        public int PetId { get; init; }
        public DateOnly EndDate { get; init; }
        public string Label { get; init; } = string.Empty;

        /// <summary>
        /// The label shows pet name and SKU, with start and end rendered as two-digit month and
        /// four-digit year.
        /// </summary>
        public static ContinuationOption From(ContinuationOfBatteryPlanDto c)
        {
            return new ContinuationOption
            {
                OrderItemId = c.OrderItemId,
                PetId = c.PetId,
                EndDate = c.EndDate,
                Label = $"{c.PetName} · {c.SKU} ({c.StartDate:MM/yyyy}–{c.EndDate:MM/yyyy})",
            };
        }
    }

    /// <summary>
    /// Null until EnsureLoadedAsync assigns it; the null-forgiving initializer only silences
    /// warnings, which is why the save paths and UpdateReturnSaveEnabled still check for null.
    /// </summary>
    private OrderItemRow _row = null!;
    private IGaltaroClient _client = null!;
    /// <summary>
    /// Set before any await so a repeat call returns at once; reset to false when a section fails
    /// so a later call retries the whole load.
    /// </summary>
    private bool _loaded;
    private List<ContinuationOption> _allContinuations = [];
    /// <summary>
    /// 0 means no replacement product is chosen; every user keystroke clears it, so typed text
    /// alone never counts as a selection.
    /// </summary>
    private int _replaceWithProductId;
    /// <summary>
    /// Kept from the battery options so that choosing no continuation can put the start date back.
    /// </summary>
    private DateTime? _defaultStartDate;

    /// <summary>
    /// Compared ordinally with the exception message, so it must match the server text exactly or
    /// the recovery path in RunSaveAsync is skipped.
    /// </summary>
    private const string BatteryPlanExistsMessage = "A battery plan already exists for this item.";

    public OrderItemConfigPanel()
    {
        InitializeComponent();
    }

    public bool CanSave { get; private set; }

    public string? LastConfirmation { get; private set; }

    public event EventHandler? CanSaveChanged;

    /// <summary>
    /// Raises CanSaveChanged only on a real change, so listeners are not flooded by repeated
    /// recomputation.
    /// </summary>
    private void SetCanSave(bool value)
    {
        if (CanSave == value)
            return;

        CanSave = value;
        CanSaveChanged?.Invoke(this, EventArgs.Empty);
    }

    public async Task EnsureLoadedAsync(OrderItemRow row)
    {
        if (_loaded)
            return;
        _loaded = true;
        _row = row;
        // If no client is registered the method returns with _loaded still true, so later calls do
        // nothing and the sections stay hidden.
        _client = ServiceLocator.GetService<IGaltaroClient>();

        if (_client is null)
            return;

        BusyRing.IsActive = true;
        BusyRing.Visibility = Visibility.Visible;
        try
        {
            // A row can carry both configs; each section catches its own failure so one bad load
            // does not hide the other.
            if (row.HasReturnConfig)
            {
                try
                {
                    await LoadReturnAsync(row);
                }
                catch (Exception)
                {
                    ReturnSection.Visibility = Visibility.Visible;
                    ShowStatus(ReturnStatusText, "Couldn't load return options. Please try again.");
                    // Allows the next EnsureLoadedAsync call to try again, reloading both
                    // sections, not just the failed one.
                    _loaded = false;
                }
            }

            if (row.HasBatteryPlanConfig)
            {
                try
                {
                    await LoadBatteryAsync(row);
                }
                catch (Exception)
                {
                    BatterySection.Visibility = Visibility.Visible;
                    ShowStatus(BatteryStatusText, "Couldn't load battery-plan options. Please try again.");
                    _loaded = false;
                }
            }

        }
        finally
        {
            // Runs even if a load throws past the inner handlers, so the busy ring never stays
            // spinning.
            BusyRing.IsActive = false;
            BusyRing.Visibility = Visibility.Collapsed;
        }
    }

    private static void ShowStatus(TextBlock status, string message)
    {
        status.Text = message;
        status.Visibility = Visibility.Visible;
    }

    private async Task LoadReturnAsync(OrderItemRow row)
    {
        ReturnSection.Visibility = Visibility.Visible;

        var options = await _client.GaltaroTenant.Order.GetReturnConfigOptionsAsync();
        ReturnReasonCombo.ItemsSource = options.ReturnReasons;
        ReturnToInventoryCombo.ItemsSource = options.ReturnToInventoryTypes;
        ReplacementTypeCombo.ItemsSource = options.ReplacementTypes;

        // FirstOrDefault gives null when the stored id is absent from the list, leaving the combo
        // empty; for the reason combo that keeps saving disabled.
        ReturnReasonCombo.SelectedItem = options.ReturnReasons.FirstOrDefault(r => r.Id == row.Item.ReturnReasonId);
        ReturnToInventoryCombo.SelectedItem = options.ReturnToInventoryTypes.FirstOrDefault(t => t.Id == row.Item.ReturnToInventoryTypeId);
        ReplacementTypeCombo.SelectedItem = options.ReplacementTypes.FirstOrDefault(t => t.Id == row.Item.ReplacementTypeId);

        ReturnNotesBox.Text = row.Item.Notes ?? string.Empty;
        // Seeding from the existing item lets a previously chosen replacement count without
        // searching again.
        _replaceWithProductId = row.Item.ReplaceWithId;
        UpdateReplaceWithVisibility();
        UpdateReturnSaveEnabled();
    }

    private void OnReturnFieldChanged(object sender, RoutedEventArgs e)
    {
        UpdateReturnSaveEnabled();
    }

    private void OnReplacementTypeChanged(object sender, SelectionChangedEventArgs e)
    {
        UpdateReplaceWithVisibility();
        UpdateReturnSaveEnabled();
    }

    /// <summary>
    /// Only replacement types with ids 2 or 3 require a product; any other type, or no selection,
    /// does not.
    /// </summary>
    private bool ReplacementNeedsProduct =>
        ReplacementTypeCombo.SelectedItem is NamedLookupDto t && (t.Id == 2 || t.Id == 3);

    private void UpdateReplaceWithVisibility()
    {
        ReplaceWithBox.Visibility = ReplacementNeedsProduct ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void OnReplaceWithTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Ignores programmatic changes such as the sender.Text assignments in the chosen handlers,
        // which would otherwise clear the id those handlers just set.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput)
            return;
        if (_client is null)
            return;

        _replaceWithProductId = 0;
        UpdateReturnSaveEnabled();

        try
        {
            // Searches by the typed text only, with every other filter null, capped at 20 results.
            var results = await _client.GaltaroTenant.Product.SearchProductsAsync(sender.Text, null, null, null, null, null, null, 20);
            sender.ItemsSource = results;
        }
        catch (Exception)
        {
            // Leave suggestions empty; the panel surfaces save errors instead.
        }
    }

    private void OnReplaceWithChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is ProductSearchResultDto p)
        {
            _replaceWithProductId = p.Id;
            sender.Text = p.Name;
            UpdateReturnSaveEnabled();
        }
    }

    /// <summary>
    /// Pressing Enter on free text without a chosen suggestion leaves the product id at 0.
    /// </summary>
    private void OnReplaceWithQuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
    {
        if (args.ChosenSuggestion is ProductSearchResultDto p)
        {
            _replaceWithProductId = p.Id;
            sender.Text = p.Name;
            UpdateReturnSaveEnabled();
        }
    }

    /// <summary>
    /// For example, a reason is selected and replacement type 2 is chosen with no product:
    /// replacementOk is false, so CanSave becomes false.
    /// </summary>
    private void UpdateReturnSaveEnabled()
    {
        var hasReason = ReturnReasonCombo.SelectedItem is ReturnReasonDto r && r.Id != 0;
        var replacementOk = !ReplacementNeedsProduct || _replaceWithProductId != 0;

        // The null-conditional comparison yields false when _row is unset, so nothing is saveable
        // before loading.
        SetCanSave(_row?.IsEditable == true && hasReason && replacementOk);
    }

    /// <summary>
    /// Saves the return configuration. Returns the updated order on success, or
    /// <c>null</c> on failure.
    /// </summary>
    private async Task<OrderInformationDto?> SaveReturnAsync()
    {
        if (_client is null || _row is null)
            return null;

        if (ReturnReasonCombo.SelectedItem is not ReturnReasonDto reason)
            return null;

        // A stale product id is dropped to 0 when the current replacement type no longer needs a
        // product.
        var config = new OrderItemReturnDto
        {
            OrderItemId = _row.Item.Id,
            ReturnReasonId = reason.Id,
            ReturnToInventoryTypeId = (ReturnToInventoryCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
            ReplacementTypeId = (ReplacementTypeCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
            ReplaceWithProductId = ReplacementNeedsProduct ? _replaceWithProductId : 0,
            Notes = ReturnNotesBox.Text,
        };

        return await RunSaveAsync(ReturnStatusText, () =>
            _client.GaltaroTenant.Order.SaveReturnConfigAsync(_row.Item.OrderId, _row.Item.Id, config));
    }

    private async Task LoadBatteryAsync(OrderItemRow row)
    {
        BatterySection.Visibility = Visibility.Visible;

        // An existing plan shows a note instead of the editor and skips the options fetch, leaving
        // CanSave as it was.
        if (row.BatteryPlanConfigured)
        {
            BatteryConfiguredNote.Visibility = Visibility.Visible;
            BatteryEditorPanel.Visibility = Visibility.Collapsed;
            return;
        }

        var options = await _client.GaltaroTenant.Order.GetBatteryPlanOptionsAsync(row.Item.OrderId, row.Item.Id);
        // A null response leaves the section visible but unpopulated, with no status message.
        if (options is null)
            return;

        PetCombo.ItemsSource = options.Pets ?? new List<PetLiteDto>();
        DeliveryMethodCombo.ItemsSource = options.DeliveryMethods;
        // Renewal types are built locally rather than from the options; their ids are matched
        // against DefaultRenewTypeId below.
        RenewalTypeCombo.ItemsSource = new List<NamedLookupDto>
        {
            new() { Id = 1, Name = "Send notice" },
            new() { Id = 2, Name = "Auto" },
            new() { Id = 3, Name = "Terminate" },
        };
        SendMethodCombo.ItemsSource = options.SendMethods;

        // Keeps every continuation for all pets; FilterContinuationsForSelectedPet narrows the
        // combo to the chosen pet. A null list becomes empty.
        _allContinuations = [.. (options.ContinuationOf ?? new List<ContinuationOfBatteryPlanDto>()).Select(ContinuationOption.From)];

        // The cast back from ItemsSource yields null, and so no selection, if DeliveryMethods is
        // not an IEnumerable of NamedLookupDto.
        DeliveryMethodCombo.SelectedItem = (DeliveryMethodCombo.ItemsSource as IEnumerable<NamedLookupDto>)
            ?.FirstOrDefault(x => x.Id == options.DefaultDeliveryMethodId);
        RenewalTypeCombo.SelectedItem = (RenewalTypeCombo.ItemsSource as IEnumerable<NamedLookupDto>)
            ?.FirstOrDefault(x => x.Id == options.DefaultRenewTypeId);
        GiveFirstNowCheck.IsChecked = options.DefaultGiveFirstBattery;
        _defaultStartDate = options.DefaultStartDate;

        if (_defaultStartDate is { } sd)
            StartDatePicker.Date = new DateTimeOffset(sd);

        // Falls back to the first send method when the default id is not found, and to null when
        // the list is empty.
        SendMethodCombo.SelectedItem =
            options.SendMethods.FirstOrDefault(s => s.Id == options.DefaultSendMethodId)
            ?? options.SendMethods.FirstOrDefault();

        // Runs with whatever pet is selected at this point, which gives only the None entry if no
        // pet is selected yet.
        FilterContinuationsForSelectedPet();

        // A lone pet is selected automatically; the pattern only matches when the source
        // implements IReadOnlyList, as a List does.
        if (PetCombo.ItemsSource is IReadOnlyList<PetLiteDto> pets && pets.Count == 1)
        {
            PetCombo.SelectedItem = pets[0];
        }

        UpdateSendMethodVisibility();
        UpdateBatterySaveEnabled();
    }

    private void OnBatteryFieldChanged(object sender, RoutedEventArgs e)
    {
        UpdateBatterySaveEnabled();
    }

    private void OnBatteryDateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        UpdateBatterySaveEnabled();
    }

    private void OnPetChanged(object sender, SelectionChangedEventArgs e)
    {
        FilterContinuationsForSelectedPet();
        UpdateBatterySaveEnabled();
    }

    private void FilterContinuationsForSelectedPet()
    {
        var selectedPetId = (PetCombo.SelectedItem as PetLiteDto)?.Id ?? 0;

        var options = new List<ContinuationOption> { ContinuationOption.None };
        if (selectedPetId != 0)
        {
            options.AddRange(_allContinuations.Where(c => c.PetId == selectedPetId));
        }

        ContinuationCombo.ItemsSource = options;
        // Auto-selects the pet's first real continuation, falling back to None only when the pet
        // has none.
        ContinuationCombo.SelectedItem = options.FirstOrDefault(c => c.OrderItemId != 0) ?? ContinuationOption.None;
    }

    private void OnContinuationChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ContinuationCombo.SelectedItem is ContinuationOption c && c.OrderItemId != 0)
        {
            // Start is the first day of the month after the continuation ends, e.g. an end on day
            // 17 of month 3 gives day 1 of month 4; AddMonths rolls December over into January of
            // the next year.
            var firstOfNextMonth = new DateOnly(c.EndDate.Year, c.EndDate.Month, 1).AddMonths(1);
            StartDatePicker.Date = new DateTimeOffset(firstOfNextMonth.ToDateTime(TimeOnly.MinValue));
        }
        else if (_defaultStartDate is { } sd)
        {
            StartDatePicker.Date = new DateTimeOffset(sd);
        }

        UpdateBatterySaveEnabled();
    }

    private void OnDeliveryMethodChanged(object sender, SelectionChangedEventArgs e)
    {
        UpdateSendMethodVisibility();
        UpdateBatterySaveEnabled();
    }

    private void OnGiveFirstChanged(object sender, RoutedEventArgs e)
    {
        UpdateSendMethodVisibility();
        UpdateBatterySaveEnabled();
    }

    /// <summary>
    /// True only for delivery method id 1 with the give-first box checked; this decides both
    /// whether the send method is shown and whether it is sent.
    /// </summary>
    private bool IsMultiShipmentGiveFirst =>
        DeliveryMethodCombo.SelectedItem is NamedLookupDto m && m.Id == 1
        && GiveFirstNowCheck.IsChecked == true;

    private void UpdateSendMethodVisibility()
    {
        var show = IsMultiShipmentGiveFirst;
        SendMethodCombo.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        // Disabled as well as hidden so the combo cannot be changed while collapsed.
        SendMethodCombo.IsEnabled = show;
    }

    /// <summary>
    /// Saves the battery-plan configuration. Returns the updated order on success, or
    /// <c>null</c> on failure.
    /// </summary>
    private async Task<OrderInformationDto?> SaveBatteryAsync()
    {
        if (_client is null || _row is null)
            return null;

        // A missing pet, renewal type or start date returns null without showing a status message.
        if (PetCombo.SelectedItem is not PetLiteDto pet)
            return null;

        if (RenewalTypeCombo.SelectedItem is not NamedLookupDto renewal)
            return null;

        if (StartDatePicker.Date is not { } startOffset)
            return null;

        var config = new ConfigureBatteryPlanDto
        {
            Pet = pet,
            StartDate = startOffset.Date,
            DeliveryMethodId = (DeliveryMethodCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
            RenewalTypeId = renewal.Id,
            ContinuationOfId = (ContinuationCombo.SelectedItem as ContinuationOption)?.OrderItemId ?? 0,
            GiveFirstNow = GiveFirstNowCheck.IsChecked == true,
            SendMethod = IsMultiShipmentGiveFirst ? SendMethodCombo.SelectedItem as SendMethodDto : null,
            SetFirstToReminderSent = false,
        };

        // The recovery callback re-reads the order when the server reports the plan already
        // exists.
        var order = await RunSaveAsync(
            BatteryStatusText,
            () => _client.GaltaroTenant.Order.SaveBatteryPlanConfigAsync(_row.Item.OrderId, _row.Item.Id, config),
            recoverAlreadyCreated: () => _client.GaltaroTenant.Order.GetOrderAsync(_row.Item.OrderId));

        // Also reached when recovery returned the order, so an already-created plan still reports
        // success and notifies listeners.
        if (order is not null)
        {
            LastConfirmation = "Battery plan created.";

            // Let listeners refresh their battery-plan lists.
            var location = ServiceLocator.GetService<ICurrentEntityService>();
            // The null-conditional call skips notification when no such service is registered.
            location?.NotifyBatteryPlansChanged();
        }

        return order;
    }

    /// <summary>
    /// Saves the configuration of the active config type.
    /// </summary>
    public async Task<OrderInformationDto?> SaveAsync()
    {
        // Cleared first so a failed save never reports an earlier confirmation.
        LastConfirmation = null;

        if (_row is null)
            return null;

        // Return takes precedence: a row with both configs never reaches the battery save here.
        if (_row.HasReturnConfig)
            return await SaveReturnAsync();

        if (_row.HasBatteryPlanConfig)
            return await SaveBatteryAsync();

        return null;
    }

    /// <summary>
    /// Runs a save and translates the outcome into the panel's state. On failure it
    /// surfaces a message and returns <c>null</c>.
    /// </summary>
    /// <param name="recoverAlreadyCreated">
    /// When the save fails because a battery plan already exists, this call fetches
    /// the current order so the panel can refresh rather than show an error.
    /// </param>
    private async Task<OrderInformationDto?> RunSaveAsync(
        TextBlock status,
        Func<Task<OrderInformationDto?>> save,
        Func<Task<OrderInformationDto?>>? recoverAlreadyCreated = null)
    {
        // Hides any previous message before the new attempt.
        status.Visibility = Visibility.Collapsed;
        try
        {
            var order = await save();
            if (order is not null)
                return order;

            // A null result from the server is treated as a failure.
            ShowStatus(status, "Save failed — please try again.");
            return null;
        }
        catch (GaltaroClientException ex)
        {
            // Recovery needs all three: a callback, status 409, and the exact known message.
            if (recoverAlreadyCreated is not null
                && ex.StatusCode == 409
                && string.Equals(ex.Message, BatteryPlanExistsMessage, StringComparison.Ordinal))
            {
                try
                {
                    // If recovery returns null or throws, the server's message is shown instead.
                    var refreshed = await recoverAlreadyCreated();
                    if (refreshed is not null)
                        return refreshed;
                }
                catch (Exception)
                {
                    // Fall through to the message below.
                }
            }

            ShowStatus(status, ex.Message);
            return null;
        }
        catch (Exception)
        {
            // Non-client exceptions get a generic message, and the panel stays open for another
            // try.
            ShowStatus(status, "Couldn't save. Please try again.");
            return null;
        }
    }
}
