#nullable enable
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderItemConfigPanel
{
    /// <summary>
    /// The battery-plan counterpart of UpdateReturnSaveEnabled: Save needs an editable row and the
    /// fields SaveBatteryAsync requires (a pet, a renewal type and a start date).
    /// </summary>
    private void UpdateBatterySaveEnabled()
    {
        SetCanSave(_row?.IsEditable == true
            && PetCombo.SelectedItem is not null
            && RenewalTypeCombo.SelectedItem is not null
            && StartDatePicker.Date is not null);
    }
}
