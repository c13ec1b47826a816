/*
 * Binds the advanced-search criteria controls to data-context properties by path, places them in
 * grid rows and columns, and runs a timeout watchdog for a reserved search token. Each LayOut
 * helper takes the controls for one criteria group and sets them up through the shared binding
 * helpers. The watchdog and the answer path share _pendingToken, and the watchdog releases a
 * search only while that field still holds its own token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

public sealed partial class EntitySearchAreaControl : UserControl
{
    /// <summary>
    /// Watchdog for one reserved search token. If no answer has cleared
    /// the token within <c>DoorbellTimeout</c>, the search is released on
    /// the UI thread: the token is dropped, the Search button comes back
    /// and the user is told to try again. Cancelling <paramref name="ct"/>
    /// disarms it.
    /// </summary>
    private async Task WatchDoorbellTimeout(string token, CancellationToken ct)
    {
        // Task.Delay throws TaskCanceledException when ct is cancelled during the wait, so a
        // disarmed watchdog ends here without touching the UI.
        try
        {
            await Task.Delay(DoorbellTimeout, ct);
        }
        catch (TaskCanceledException)
        {
            return;
        }
        // This catches cancellation that arrives just as the delay finishes, so a disarmed
        // watchdog still does nothing.
        if (ct.IsCancellationRequested)
        {
            return;
        }
        // The release touches control state, so it is queued onto the UI thread; if
        // DispatcherQueue is null, nothing is queued and the search stays reserved.
        DispatcherQueue?.TryEnqueue(() =>
        {
            // If an answer already cleared the token or a newer search replaced it, this stale
            // watchdog must not re-enable the button or show the message.
            if (!string.Equals(_pendingToken, token, StringComparison.Ordinal))
            {
                return;
            }
            _pendingToken = null;
            SearchButton.IsEnabled = true;
            ShowStatus("Search timed out — the server may be busy or restarted. Please try again.");
        });
    }

    /// <summary>
    /// The binding has no Source, so it resolves against the DataContext; the PropertyChanged
    /// trigger writes each keystroke back instead of waiting for focus loss.
    /// </summary>
    private static void BindCriteriaText(TextBox box, string path) =>
        box.SetBinding(TextBox.TextProperty, new Binding
        {
            Path = new PropertyPath(path),
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
        });

    /// <summary>
    /// The picker's column is set before binding, so each From/To pair can share a row in its
    /// parent Grid.
    /// </summary>
    private static void BindCriteriaDate(CompactCalendarDatePicker picker, string path, int column)
    {
        Grid.SetColumn(picker, column);
        picker.SetBinding(CalendarDatePicker.DateProperty, new Binding
        {
            Path = new PropertyPath(path),
            Mode = BindingMode.TwoWay,
        });
    }

    /// <summary>
    /// Both bindings are one-way, so the picker reads its chip list and the save delegate from the
    /// data context.
    /// </summary>
    private static void BindChipPicker(ChipPickerControl picker, string itemsPath, string savePath)
    {
        picker.SetBinding(ChipPickerControl.ItemsProperty, new Binding { Path = new PropertyPath(itemsPath) });
        picker.SetBinding(ChipPickerControl.SaveAsyncProperty, new Binding { Path = new PropertyPath(savePath) });
    }

    private static void LayOutCreditCardField(TextBox lastFour) =>
        BindCriteriaText(lastFour, "CreditCardLastFour");

    private static void LayOutAddressFields(
        TextBox street,
        TextBox city,
        TextBox state,
        TextBox zipFrom,
        TextBox zipTo,
        TextBox county,
        TextBox territory)
    {
        BindCriteriaText(street, "Street");
        BindCriteriaText(city, "City");
        BindCriteriaText(state, "AddressState");
        // Column 0 and 1 place ZipFrom and ZipTo side by side, but only when their parent is a
        // Grid.
        Grid.SetColumn(zipFrom, 0);
        BindCriteriaText(zipFrom, "ZipFrom");
        Grid.SetColumn(zipTo, 1);
        BindCriteriaText(zipTo, "ZipTo");
        BindCriteriaText(county, "County");
        BindCriteriaText(territory, "Territory");
    }

    private static void LayOutDateFields(
        CompactCalendarDatePicker customerSinceFrom,
        CompactCalendarDatePicker customerSinceTo,
        CompactCalendarDatePicker dateCreatedFrom,
        CompactCalendarDatePicker dateCreatedTo)
    {
        BindCriteriaDate(customerSinceFrom, "CustomerSinceFrom", 0);
        BindCriteriaDate(customerSinceTo, "CustomerSinceTo", 1);
        BindCriteriaDate(dateCreatedFrom, "DateCreatedFrom", 0);
        BindCriteriaDate(dateCreatedTo, "DateCreatedTo", 1);
    }

    private static void LayOutChipFields(
        ChipPickerControl entityTypes,
        ChipPickerControl entityTags,
        ChipPickerControl entityGroups,
        ChipPickerControl sources,
        TextBox sourceCode)
    {
        BindChipPicker(entityTypes, "EntityTypeChips", "SaveEntityTypesDelegate");
        BindChipPicker(entityTags, "EntityTagChips", "SaveEntityTagsDelegate");
        BindChipPicker(entityGroups, "EntityGroupChips", "SaveEntityGroupsDelegate");
        BindChipPicker(sources, "SourceChips", "SaveSourcesDelegate");
        BindCriteriaText(sourceCode, "SourceCode");
    }

    /// <summary>
    /// Disabling horizontal scrolling keeps the criteria within the viewer's width, so only
    /// vertical scrolling appears when the content overflows.
    /// </summary>
    private static void LayOutResultsPane(
        ScrollViewer criteriaScroller,
        Grid firstRowGrid,
        Grid secondRowGrid,
        Button exportButton,
        Button messageButton,
        Button mapButton,
        StackPanel toolbar)
    {
        criteriaScroller.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        criteriaScroller.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
        // Both row grids go in row 1 and the toolbar in row 2 of their parent grids.
        Grid.SetRow(firstRowGrid, 1);
        Grid.SetRow(secondRowGrid, 1);
        ToolTipService.SetToolTip(exportButton, "Export — coming soon");
        ToolTipService.SetToolTip(messageButton, "Send Message — coming soon");
        ToolTipService.SetToolTip(mapButton, "Map — coming soon");
        Grid.SetRow(toolbar, 2);
    }

    private void LayOutSummaryText(TextBlock text)
    {
        // The block is stored in SummaryText so other members can reach it; this helper is not
        // static for that reason.
        SummaryText = text;
        Grid.SetColumn(text, 1);
        text.Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"];
        text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("CriteriaSummary") });
    }
}
