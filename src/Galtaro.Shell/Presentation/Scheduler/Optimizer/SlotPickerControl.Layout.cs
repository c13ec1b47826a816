/*
 * Builds the slot picker's visual tree in code and defines the row type its slot list shows.
 * BuildLayout creates a six-row, three-column grid and stores each child control in a field of the
 * partial class, so those fields stay unset until it runs. It tags most children with automation
 * ids and makes the grid the control's content as its last step. SlotRow wraps one optimizer slot
 * and turns its fields into display strings and a band brush.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

/// <summary>
/// Technician-preference slot picker: a calendar scope, a technician filter, a time-of-day
/// filter, the ranked slot list, a scheduler view and a map. "Look further" searches the
/// days after the last one searched.
/// </summary>
public sealed partial class SlotPickerControl : UserControl
{
    private void BuildLayout()
    {
        Root = new Grid();
        // Every row is Auto height, so each row takes only the height of its content.
        for (var row = 0; row < 6; row++)
        {
            Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }
        // Columns get the default star width, so the three share the width equally.
        for (var column = 0; column < 3; column++)
        {
            Root.ColumnDefinitions.Add(new ColumnDefinition());
        }

        // The filter panel gets no row or column, so it sits in row 0, column 0.
        var filters = new StackPanel { Orientation = Orientation.Horizontal };

        CalendarBox = new ComboBox();
        AutomationProperties.SetAutomationId(CalendarBox, "SlotPickerCalendar");
        filters.Children.Add(CalendarBox);

        TechBox = new ComboBox();
        AutomationProperties.SetAutomationId(TechBox, "SlotPickerTech");
        filters.Children.Add(TechBox);

        TimeOfDayBox = new ComboBox();
        AutomationProperties.SetAutomationId(TimeOfDayBox, "SlotPickerTimeOfDay");
        filters.Children.Add(TimeOfDayBox);

        FromDatePicker = new CalendarDatePicker();
        AutomationProperties.SetAutomationId(FromDatePicker, "SlotPickerFrom");
        filters.Children.Add(FromDatePicker);

        DaysBox = new ComboBox();
        AutomationProperties.SetAutomationId(DaysBox, "SlotPickerDays");
        filters.Children.Add(DaysBox);

        LookFurtherButton = new Button();
        AutomationProperties.SetAutomationId(LookFurtherButton, "SlotPickerLookFurther");
        ToolTipService.SetToolTip(LookFurtherButton, "Search the days after the last one searched");
        filters.Children.Add(LookFurtherButton);

        StatusBar = new InfoBar();
        // The status bar goes in row 2 and spans all three columns.
        Grid.SetRow(StatusBar, 2);
        Grid.SetColumnSpan(StatusBar, 3);
        AutomationProperties.SetAutomationId(StatusBar, "SlotPickerStatus");

        Scheduler = new Galtaro.Components.Scheduler.Controls.SchedulerControl();
        AutomationProperties.SetAutomationId(Scheduler, "SlotPickerScheduler");

        SchedulerHost = new Border { Child = Scheduler };
        Grid.SetRow(SchedulerHost, 3);
        SchedulerHost.BorderBrush = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"];

        SlotList = new ListView();
        Grid.SetRow(SlotList, 1);
        AutomationProperties.SetAutomationId(SlotList, "SlotPickerGrid");

        // This grid holds the slot list and is placed in row 5, column 0 of Root.
        SlotGridHost = new Grid();
        Grid.SetRow(SlotGridHost, 5);
        SlotGridHost.Children.Add(SlotList);

        MapHost = new Border();
        // The map sits in column 2 across rows 3 to 5, beside the scheduler and the slot list.
        Grid.SetRow(MapHost, 3);
        Grid.SetRowSpan(MapHost, 3);
        Grid.SetColumn(MapHost, 2);
        MapHost.BorderBrush = (Microsoft.UI.Xaml.Media.Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"];
        AutomationProperties.SetAutomationId(MapHost, "SlotPickerMap");

        // Children are added after all grid positions are set; later children draw over earlier
        // ones where cells overlap.
        Root.Children.Add(filters);
        Root.Children.Add(StatusBar);
        Root.Children.Add(SchedulerHost);
        Root.Children.Add(SlotGridHost);
        Root.Children.Add(MapHost);

        Content = Root;
    }
}

/// <summary>
/// One ranked slot for the picker list.
/// </summary>
public sealed class SlotRow
{
    public SlotRow(OptimizerSlotDto slot)
    {
        Slot = slot;
    }

    public OptimizerSlotDto Slot { get; }

    public string RankText => Slot.Rank.ToString();

    /// <summary>
    /// Formats use the current culture, so names and separators follow the user's settings.
    /// </summary>
    public string DateText => Slot.Start.ToString("ddd M/d");

    /// <summary>
    /// For example, a start at 14:05 gives "2:05 PM".
    /// </summary>
    public string TimeText => Slot.Start.ToString("h:mm tt");

    public string Tech => Slot.ResourceName;

    public string BeforeText => $"{Slot.DriveBeforeMinutes} min";

    public string AfterText => $"{Slot.DriveAfterMinutes} min";

    /// <summary>
    /// The plus sign is literal, so a negative value would read "+-5 min".
    /// </summary>
    public string AddedText => $"+{Slot.AddedDriveMinutes} min";

    public string BandText => Slot.Band.ToString();

    public string AutomationName => $"#{Slot.Rank} {Slot.ResourceName} {Slot.Start:ddd M/d h:mm tt}";

    /// <summary>
    /// Each read creates a new brush. Good and Tight get their own colors, and any other band uses
    /// the fallback color.
    /// </summary>
    public Microsoft.UI.Xaml.Media.Brush BandBrush => new Microsoft.UI.Xaml.Media.SolidColorBrush(
        Slot.Band switch
        {
            SlotBand.Good => Windows.UI.Color.FromArgb(255, 0x2E, 0x7D, 0x32),
            SlotBand.Tight => Windows.UI.Color.FromArgb(255, 0xB2, 0x6A, 0x00),
            _ => Windows.UI.Color.FromArgb(255, 0x75, 0x75, 0x75)
        });

    /// <summary>
    /// Returning the automation text gives untemplated displays the same rank, technician and time
    /// string.
    /// </summary>
    public override string ToString() => AutomationName;
}
