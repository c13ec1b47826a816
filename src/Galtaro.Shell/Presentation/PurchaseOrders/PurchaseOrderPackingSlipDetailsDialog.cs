/*
 * Shows a packing slip's receiving location, dates, courier, tracking and shipping cost in an
 * editable dialog, and saves only the fields the user changed. The constructor fills the controls
 * from the slip, locks them according to the slip's status, then records a text signature of the
 * filled values as the baseline. Every later edit rebuilds that signature and compares it with the
 * baseline to decide whether Save is enabled. On Save, a patch holding only the changed fields
 * goes to the view model, and the dialog stays open with an error banner if the save fails.
 */
using System.Globalization;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.PurchaseOrders;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Packing slip details: receiving location, shipped / received dates, carrier, tracking, shipping cost.
/// Save is enabled only when something changed and the shipping amount is valid.
/// </summary>
public sealed partial class PurchaseOrderPackingSlipDetailsDialog : ContentDialog
{
    private readonly PurchaseOrderPackingSlipEditorViewModel _vm;
    private readonly PurchaseOrderPackingSlipInformationDto _slip;

    private readonly string? _baseline;
    private readonly string? _focus;

    public PurchaseOrderPackingSlipDetailsDialog(
        PurchaseOrderPackingSlipEditorViewModel vm,
        PurchaseOrderPackingSlipInformationDto slip,
        IReadOnlyList<InventoryLocationDto> locations,
        string? focus = null)
    {
        _focus = focus;

        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        _vm = vm;
        _slip = slip;

        // Keeps locations with a positive Id that belong to the slip's company or allow global
        // operations, plus the slip's current location, so the current value stays selectable even
        // when it fails the other tests.
        var locationsOrdered = locations
            .Where(l => l.Id > 0
                && (l.CompanyId == slip.CompanyId || l.AllowGlobalOperations || l.Id == slip.InventoryLocationId))
            .OrderBy(l => l.Name)
            .ToList();
        LocationCombo.ItemsSource = locationsOrdered;
        // If the slip's location is not in the filtered list, nothing is selected.
        LocationCombo.SelectedItem = locationsOrdered.FirstOrDefault(l => l.Id == slip.InventoryLocationId);

        ShippedPicker.Date = ToPickerDate(slip.DateShipped);
        ReceivedPicker.Date = ToPickerDate(slip.DateReceived);
        CourierBox.Text = slip.Courier ?? string.Empty;
        TrackingBox.Text = slip.TrackingNumber ?? string.Empty;
        // Zero is shown as an empty box, and ParsedShipping reads an empty box back as 0, so an
        // untouched zero does not count as a change.
        ShippingBox.Text = slip.ShippingAmount == 0m
            ? string.Empty
            : slip.ShippingAmount.ToString("0.00", CultureInfo.InvariantCulture);

        // Location, dates, courier and tracking are editable only while the slip is open.
        var isOpen = slip.StatusId == 1;
        foreach (var editable in new Control[] { LocationCombo, ShippedPicker, ReceivedPicker, CourierBox, TrackingBox })
        {
            editable.IsEnabled = isOpen;
        }
        // Shipping has its own rule, so it can stay editable after the other fields are locked.
        ShippingBox.IsEnabled = CanEditShipping(slip);

        // The baseline is taken only after every control is filled and locked, so the first
        // UpdateDirty sees no change and leaves Save disabled.
        _baseline = CurrentSignature();
        UpdateDirty();

        // Maps the caller's focus key to a control; an unknown or null key gives null.
        EditorFocus.FocusWhenOpened(this, () => _focus switch
        {
            "Location" => LocationCombo,
            "Shipped" => ShippedPicker,
            "Received" => ReceivedPicker,
            "Courier" => CourierBox,
            "Tracking" => TrackingBox,
            "Shipping" => ShippingBox,
            _ => null
        }, target =>
        {
            if (ReferenceEquals(target, ShippingBox))
            {
                // Selecting the whole amount lets typing replace it.
                ShippingBox.SelectAll();
            }
        }, false);
    }

    /// <summary>Whether someone may change the shipping cost on this slip at all.</summary>
    public static bool CanEditShipping(PurchaseOrderPackingSlipInformationDto slip)
        => slip.StatusId != 3
            && !slip.IsSentToAccounting;

    // Dates are picked and compared as calendar dates (local midnight).
    private static DateTimeOffset? ToPickerDate(DateTime? value)
        => value is { } dt ? new DateTimeOffset(dt.Date) : null;

    private Int32? SelectedLocationId => (LocationCombo.SelectedItem as InventoryLocationDto)?.Id;

    private string CurrentSignature()
    {
        return string.Join("|", new[]
        {
            SelectedLocationId?.ToString() ?? string.Empty,
            ShippedPicker.Date?.Date.ToString("yyyy-MM-dd") ?? string.Empty,
            ReceivedPicker.Date?.Date.ToString("yyyy-MM-dd") ?? string.Empty,
            CourierBox.Text ?? string.Empty,
            TrackingBox.Text ?? string.Empty,
            // Normalize via the same parse the save path uses.
            ParsedShipping?.ToString(CultureInfo.InvariantCulture) ?? ShippingBox.Text ?? string.Empty
        });
    }

    // null means "not a valid amount", which blocks Save.
    private decimal? ParsedShipping
    {
        get
        {
            // For example, " $1,234.565 " becomes "1234.565", which rounds away from zero to
            // 1234.57.
            var text = (ShippingBox.Text ?? string.Empty).Trim().Replace("$", string.Empty).Replace(",", string.Empty);
            if (text.Length == 0)
            {
                return 0m;
            }
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var parsed) || parsed < 0m)
            {
                return null;
            }
            return Math.Round(parsed, 2, MidpointRounding.AwayFromZero);
        }
    }

    private void UpdateDirty()
    {
        // The null check keeps Save disabled for change events that fire while the constructor is
        // still filling controls, before the baseline exists.
        IsPrimaryButtonEnabled = _baseline is not null
            && ParsedShipping is not null
            && CurrentSignature() != _baseline;
    }

    private void OnFieldChanged(object sender, SelectionChangedEventArgs e) => UpdateDirty();
    private void OnTextChanged(object sender, TextChangedEventArgs e) => UpdateDirty();
    private void OnDateChanged(object sender, CalendarDatePickerDateChangedEventArgs e) => UpdateDirty();

    private PurchaseOrderPackingSlipPatchRequestDto BuildPatch()
    {
        var patch = new PurchaseOrderPackingSlipPatchRequestDto();

        // Each field goes into the patch only when it differs from the slip. A cleared location or
        // date is not sent at all.
        if (SelectedLocationId is { } locationId && locationId != _slip.InventoryLocationId)
        {
            patch.InventoryLocationId = locationId;
        }

        var shipped = ShippedPicker.Date?.Date;
        // The stored date is compared as midnight of that day, which matches the picker's date
        // part.
        if (shipped is not null && shipped != _slip.DateShipped?.ToDateTime(TimeOnly.MinValue))
        {
            patch.DateShipped = shipped.Value;
        }

        var received = ReceivedPicker.Date?.Date;
        if (received is not null && received != _slip.DateReceived?.ToDateTime(TimeOnly.MinValue))
        {
            patch.DateReceived = received.Value;
        }

        var courier = CourierBox.Text ?? string.Empty;
        // Null and empty count as equal, so clearing a courier sends an empty string.
        if (courier != (_slip.Courier ?? string.Empty))
        {
            patch.Courier = courier;
        }

        var tracking = TrackingBox.Text ?? string.Empty;
        if (tracking != (_slip.TrackingNumber ?? string.Empty))
        {
            patch.TrackingNumber = tracking;
        }

        // An invalid amount is left out, though Save is already disabled in that case.
        if (ParsedShipping is { } shipping && shipping != _slip.ShippingAmount)
        {
            patch.ShippingAmount = shipping;
        }

        return patch;
    }

    private async void ContentDialog_PrimaryButtonClick(
        ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The deferral holds the dialog open until the asynchronous save finishes, and the finally
        // block releases it even if the save throws.
        var deferral = args.GetDeferral();
        try
        {
            ErrorBanner.IsOpen = false;

            if (!await _vm.Model.PatchAsync(BuildPatch()))
            {
                // Cancelling keeps the dialog open so the user can correct the values and retry.
                args.Cancel = true;
                ErrorBanner.Message = await _vm.Model.LastError
                    ?? "Couldn't save packing slip.";
                ErrorBanner.IsOpen = true;
            }
        }
        finally
        {
            deferral.Complete();
        }
    }
}
