/*
 * Wires the order search area's controls to their data in code: each helper binds one control to a
 * named property path on the DataContext that the control inherits, or sets its grid column, row
 * or tooltip. Combo boxes list a "WithAny" collection and write the chosen value back, text boxes
 * write on every keystroke (apart from the one-way entity name box), and chip pickers receive both
 * their chips and a save delegate. The helpers are static and keep no state, so they can run in
 * any order on controls that already exist.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Controls;
namespace Galtaro.Shell.Presentation.AdvancedSearch;
public sealed partial class OrderSearchAreaControl : UserControl
{
    /// <summary>
    /// With the Default trigger the target property decides when to write back; for TextBox.Text
    /// that happens when focus leaves the box, which is why callers pass PropertyChanged where each
    /// keystroke must reach the source.
    /// </summary>
    private static Binding TwoWay(string path, UpdateSourceTrigger trigger = UpdateSourceTrigger.Default) =>
        new Binding { Path = new PropertyPath(path), Mode = BindingMode.TwoWay, UpdateSourceTrigger = trigger };

    private static void ConfigureLookupBox(ComboBox box, string itemsPath, string selectedValuePath)
    {
        // The item list uses the binding's default mode because it only flows from the source,
        // while the selection is two-way so that picking an entry writes its value to the source
        // property.
        box.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath(itemsPath) });
        box.SetBinding(Selector.SelectedValueProperty, TwoWay(selectedValuePath));
    }

    private static void ConfigureRangeBox(TextBox box, string path)
    {
        // Range boxes always go in grid column 1. Their text reaches the source raw on every
        // keystroke and is not parsed here.
        Grid.SetColumn(box, 1);
        box.SetBinding(TextBox.TextProperty, TwoWay(path, UpdateSourceTrigger.PropertyChanged));
    }

    private static void ConfigureDatePicker(CompactCalendarDatePicker picker, int column, string path)
    {
        // Callers put each "From" picker in column 0 and each "To" picker in column 1, so a pair
        // sits side by side in one row.
        Grid.SetColumn(picker, column);
        picker.SetBinding(CalendarDatePicker.DateProperty, TwoWay(path));
    }

    private static void ConfigureChipPicker(ChipPickerControl picker, string itemsPath, string savePath)
    {
        picker.SetBinding(ChipPickerControl.ItemsProperty, new Binding { Path = new PropertyPath(itemsPath) });
        // Both bindings use the default mode, so the picker takes its chips and its save delegate
        // from the source without writing either back.
        picker.SetBinding(ChipPickerControl.SaveAsyncProperty, new Binding { Path = new PropertyPath(savePath) });
    }

    private static void ConfigureOrderIdBox(TextBox box) =>
        box.SetBinding(TextBox.TextProperty, TwoWay("OrderIdText", UpdateSourceTrigger.PropertyChanged));

    private static void ConfigureOrderStatusBox(ComboBox box) =>
        ConfigureLookupBox(box, "OrderStatusesWithAny", "OrderStatusId");

    private static void ConfigureOrderCategoryBox(ComboBox box) =>
        ConfigureLookupBox(box, "OrderCategoriesWithAny", "OrderCategoryId");

    private static void ConfigureAccountingClassBox(ComboBox box) =>
        ConfigureLookupBox(box, "AccountingClassesWithAny", "AccountingClassId");

    private static void ConfigureInventoryLocationBox(ComboBox box) =>
        ConfigureLookupBox(box, "InventoryLocationsWithAny", "InventoryLocationId");

    private static void ConfigurePostalCodeBox(TextBox box) =>
        box.SetBinding(TextBox.TextProperty, TwoWay("PostalCode", UpdateSourceTrigger.PropertyChanged));

    private static void ConfigureOrderRoleBox(ComboBox box) =>
        ConfigureLookupBox(box, "OrderRolesWithAny", "OrderRoleId");

    private static void ConfigureOrderEntityNameBox(TextBox box)
    {
        Grid.SetColumn(box, 0);
        // One-way: text typed here never reaches OrderEntityName. The box sits in column 0.
        box.SetBinding(TextBox.TextProperty, new Binding { Path = new PropertyPath("OrderEntityName"), Mode = BindingMode.OneWay });
    }

    private static void ConfigureTotalBox(TextBox box) => ConfigureRangeBox(box, "TotalText");

    private static void ConfigureBalanceBox(TextBox box) => ConfigureRangeBox(box, "BalanceText");

    private static void ConfigureOrderDateFrom(CompactCalendarDatePicker picker) => ConfigureDatePicker(picker, 0, "OrderDateFrom");

    private static void ConfigureOrderDateTo(CompactCalendarDatePicker picker) => ConfigureDatePicker(picker, 1, "OrderDateTo");

    private static void ConfigureInstallDateFrom(CompactCalendarDatePicker picker) => ConfigureDatePicker(picker, 0, "InstalledDateFrom");

    private static void ConfigureInstallDateTo(CompactCalendarDatePicker picker) => ConfigureDatePicker(picker, 1, "InstalledDateTo");

    private static void ConfigureOrderTypesPicker(ChipPickerControl picker) =>
        ConfigureChipPicker(picker, "OrderTypeChips", "SaveOrderTypesDelegate");

    private static void ConfigureEntityTagsPicker(ChipPickerControl picker) =>
        ConfigureChipPicker(picker, "EntityTagChips", "SaveEntityTagsDelegate");

    private static void ConfigureEntityGroupsPicker(ChipPickerControl picker) =>
        ConfigureChipPicker(picker, "EntityGroupChips", "SaveEntityGroupsDelegate");

    private static void ConfigureSourcesPicker(ChipPickerControl picker) =>
        ConfigureChipPicker(picker, "SourceChips", "SaveSourcesDelegate");

    private static void ConfigureScroller(ScrollViewer scroller)
    {
        // With horizontal scrolling disabled, content is measured to the viewport width and wraps
        // instead of scrolling sideways.
        ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
        ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Disabled);
    }

    /// <summary>
    /// Only the row is set; any column set earlier stays as it was.
    /// </summary>
    private static void PlaceInRow(FrameworkElement element, int row) => Grid.SetRow(element, row);

    /// <summary>
    /// Only a tooltip is attached here; no click handler is wired.
    /// </summary>
    private static void ConfigureExportButton(Button button) =>
        ToolTipService.SetToolTip(button, "Export — coming soon");

    private static void ConfigureMessageButton(Button button) =>
        ToolTipService.SetToolTip(button, "Send Message — coming soon");

    private static void ConfigureMapButton(Button button) =>
        ToolTipService.SetToolTip(button, "Map — coming soon");
}
