using System;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    private async System.Threading.Tasks.Task PickSnoozeAsync(Galtaro.Data.Dto.Corkboard.CorkboardCardDto card)
    {
        // Without a XamlRoot the dialog cannot be shown, so the snooze is dropped.
        if (!((this).XamlRoot is {} xamlRoot))
            return;
        // The earliest selectable day is tomorrow, so a card can never be snoozed into today.
        var picker = new global::Microsoft.UI.Xaml.Controls.CalendarDatePicker(){MinDate = ((global::System.DateTimeOffset)DateTimeOffset.Now.Date.AddDays(1.0)), MinWidth = (220.0), Header = new global::Microsoft.UI.Xaml.Controls.TextBlock(){Text = ("Bring it back on"), Style = Resource<global::Microsoft.UI.Xaml.Style>("GaltaroFieldLabelStyle")}, PlaceholderText = ("Pick a day")};
        global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(picker, "CorkSnoozeDatePicker");
        var dialog = new global::Microsoft.UI.Xaml.Controls.ContentDialog(){XamlRoot = (xamlRoot), Title = ("Snooze until"), Content = (picker), PrimaryButtonText = ("Snooze"), CloseButtonText = ("Cancel"), DefaultButton = (global::Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary), IsPrimaryButtonEnabled = false};
        var style = Resource<global::Microsoft.UI.Xaml.Style>("DefaultContentDialogStyle");
        if (style is not null)
            dialog.Style = style;
        // Snooze stays disabled until a day is chosen, and clearing the picker disables it again.
        picker.DateChanged += (_, args) => dialog.IsPrimaryButtonEnabled = args.NewDate is not null;
        if (await dialog.ShowAsync() != global::Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary || picker.Date is not {} @value)
            return;
        // The picked day carries only its date; adding 8 hours gives 8 AM of that day, e.g. a pick
        // of the 14th becomes the 14th at 08:00 in the picker's offset.
        var local = @value.Date.AddHours(8.0);
        await SnoozeAsync(card, local);
    }

    private async void CorkboardControl_PointerReleased(object sender, global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        if (this._tieFrom is not {} from)
            return;
        // The drag flag is read before EndTieDrag, since ending the drag may reset it and every
        // release would then look like a click.
        bool tieMoved = this._tieMoved;
        Windows.Foundation.Point position = e.GetCurrentPoint((global::Microsoft.UI.Xaml.UIElement)(this).StringCanvas).Position;
        (sender as global::Microsoft.UI.Xaml.UIElement)?.ReleasePointerCapture(e.Pointer);
        EndTieDrag();
        e.Handled = true;
        if (!tieMoved)
        {
            await OpenCardAsync(from.Card);
            return;
        }

        // Releasing over empty space or over the dragged card itself ties nothing.
        if (CardAt(position) is {} target && target != from)
            await TieCardsAsync(from.Card, target.Card);
    }
}
