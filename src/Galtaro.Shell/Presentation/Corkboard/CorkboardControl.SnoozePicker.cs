/*
 * Lets the user snooze a corkboard card to a chosen later day through a dialog, and finishes a
 * pointer drag that started on a card. The dialog's Snooze button stays disabled until a date is
 * picked, and the card is snoozed to that date at CorkboardMorningHour. The release handler reads
 * _tieFrom and _tieMoved, set before the release, then either opens the source card or ties it to
 * the card under the pointer.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using Galtaro.Data.Dto.Corkboard;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    private async Task PickSnoozeAsync(CorkboardCardDto card)
    {
        // Without a XamlRoot the dialog cannot be shown, so the snooze is dropped.
        if (XamlRoot is not {} xamlRoot)
            return;
        var picker = new CalendarDatePicker
        {
            MinDate = DateTimeOffset.Now.Date.AddDays(1.0),
            MinWidth = 220.0,
            Header = new TextBlock { Text = "Bring it back on", Style = Resource<Style>("GaltaroFieldLabelStyle") },
            PlaceholderText = "Pick a day",
        };
        AutomationProperties.SetAutomationId(picker, "CorkSnoozeDatePicker");
        var dialog = new ContentDialog
        {
            XamlRoot = xamlRoot,
            Title = "Snooze until",
            Content = picker,
            PrimaryButtonText = "Snooze",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = false,
        };
        var style = Resource<Style>("DefaultContentDialogStyle");
        if (style is not null)
            dialog.Style = style;
        // Keeps Snooze enabled only while a date is selected.
        picker.DateChanged += (_, args) => dialog.IsPrimaryButtonEnabled = args.NewDate is not null;
        if (await dialog.ShowAsync() != ContentDialogResult.Primary || picker.Date is not {} value)
            return;
        // The picked day's midnight plus CorkboardMorningHour hours.
        var local = value.Date.AddHours(CorkboardMorningHour);
        await SnoozeAsync(card, local);
    }

    private async void CorkboardControl_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (_tieFrom is not {} from)
            return;
        // Read before EndTieDrag so the drag's outcome is still known.
        bool tieMoved = _tieMoved;
        Point position = e.GetCurrentPoint(StringCanvas).Position;
        (sender as UIElement)?.ReleasePointerCapture(e.Pointer);
        EndTieDrag();
        e.Handled = true;
        // A release without movement counts as a click and opens the card.
        if (!tieMoved)
        {
            await OpenCardAsync(from.Card);
            return;
        }

        // Releasing over empty space or over the source card does nothing.
        if (CardAt(position) is {} target && target != from)
            await TieCardsAsync(from.Card, target.Card);
    }
}
