// The date picker's handler that SalesTaxChangesControl.xaml names: Add is offered once a state and an effective date are chosen, which AddDateButton_Click then requires.
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Administration;

public sealed partial class SalesTaxChangesControl
{
    private void NewDatePicker_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
        => AddDateButton.IsEnabled = _selected != null && NewDatePicker.Date is not null;
}
