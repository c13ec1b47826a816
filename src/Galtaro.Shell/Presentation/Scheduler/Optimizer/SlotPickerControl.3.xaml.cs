/*
 * Builds the slot picker's layout in code. It has a title with a busy ring, a row of filters whose
 * change events are wired to handlers, a closable status bar and a read-only scheduler. Below
 * these sit a headed list of slots and a map column.
 */
using System;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Scheduler.Controls;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

public sealed partial class SlotPickerControl : UserControl
{
    private Grid Root;
    private RowDefinition SchedulerRow;
    private RowDefinition GridRow;
    private ColumnDefinition MainColumn;
    /// <summary>
    /// Starts at zero pixels, so the map takes no width until this column is resized.
    /// </summary>
    private ColumnDefinition MapColumn;
    private TextBlock TitleText;
    private ProgressRing BusyRing;
    private ComboBox CalendarBox;
    private ComboBox TechBox;
    private ComboBox TimeOfDayBox;
    private CalendarDatePicker FromDatePicker;
    private ComboBox DaysBox;
    private Button LookFurtherButton;
    private InfoBar StatusBar;
    private Border SchedulerHost;
    private SchedulerControl Scheduler;
    private Grid SlotGridHost;
    private ListView SlotList;
    private Border MapHost;

    /// <summary>
    /// MapHost spans rows 3 to 5 in column 2, beside the scheduler and the slot list.
    /// </summary>
    private void InitializeComponent()
    {
        Root = new Grid { Name = "Root", Padding = new Thickness(12, 8, 12, 8) };
        SchedulerRow = new RowDefinition { Height = new GridLength(3, GridUnitType.Star), MinHeight = 120 };
        GridRow = new RowDefinition { Height = new GridLength(2, GridUnitType.Star), MinHeight = 80 };
        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Root.RowDefinitions.Add(SchedulerRow);
        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Root.RowDefinitions.Add(GridRow);

        MainColumn = new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star), MinWidth = 320 };
        MapColumn = new ColumnDefinition { Width = new GridLength(0, GridUnitType.Pixel) };
        Root.ColumnDefinitions.Add(MainColumn);
        Root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Root.ColumnDefinitions.Add(MapColumn);

        // Title row
        var titlePanel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Margin = new Thickness(0, 0, 0, 8),
        };
        Grid.SetRow(titlePanel, 0);
        Grid.SetColumnSpan(titlePanel, 3);

        TitleText = new TextBlock
        {
            Name = "TitleText",
            Text = "Book a visit",
            Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"],
        };
        AutomationProperties.SetAutomationId(TitleText, "SlotPickerTitle");
        titlePanel.Children.Add(TitleText);

        BusyRing = new ProgressRing
        {
            Name = "BusyRing",
            Width = PlusSize,
            Height = PlusSize,
            IsActive = false,
        };
        titlePanel.Children.Add(BusyRing);
        Root.Children.Add(titlePanel);

        // Filter row
        var filterPanel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Margin = new Thickness(0, 0, 0, 8),
        };
        Grid.SetRow(filterPanel, 1);
        Grid.SetColumnSpan(filterPanel, 3);

        CalendarBox = new ComboBox
        {
            Name = "CalendarBox",
            Header = "Calendar",
            MinWidth = 180,
            DisplayMemberPath = "Name",
        };
        AutomationProperties.SetAutomationId(CalendarBox, "SlotPickerCalendar");
        CalendarBox.SelectionChanged += OnCalendarSelectionChanged;
        filterPanel.Children.Add(CalendarBox);

        TechBox = new ComboBox
        {
            Name = "TechBox",
            Header = "Tech",
            MinWidth = 160,
            DisplayMemberPath = "Name",
        };
        AutomationProperties.SetAutomationId(TechBox, "SlotPickerTech");
        TechBox.SelectionChanged += OnTechSelectionChanged;
        filterPanel.Children.Add(TechBox);

        TimeOfDayBox = new ComboBox
        {
            Name = "TimeOfDayBox",
            Header = "Time of day",
            MinWidth = 110,
        };
        TimeOfDayBox.Items.Add("Any time");
        TimeOfDayBox.Items.Add("AM only");
        TimeOfDayBox.Items.Add("PM only");
        AutomationProperties.SetAutomationId(TimeOfDayBox, "SlotPickerTimeOfDay");
        TimeOfDayBox.SelectionChanged += OnTimeOfDaySelectionChanged;
        filterPanel.Children.Add(TimeOfDayBox);

        FromDatePicker = new CalendarDatePicker
        {
            Name = "FromDatePicker",
            Header = "From",
        };
        AutomationProperties.SetAutomationId(FromDatePicker, "SlotPickerFrom");
        FromDatePicker.DateChanged += OnFromDateChanged;
        filterPanel.Children.Add(FromDatePicker);

        DaysBox = new ComboBox
        {
            Name = "DaysBox",
            Header = "Days",
            MinWidth = 90,
        };
        DaysBox.Items.Add("Default");
        DaysBox.Items.Add("7");
        DaysBox.Items.Add("14");
        DaysBox.Items.Add("30");
        AutomationProperties.SetAutomationId(DaysBox, "SlotPickerDays");
        DaysBox.SelectionChanged += OnDaysSelectionChanged;
        filterPanel.Children.Add(DaysBox);

        LookFurtherButton = new Button
        {
            Name = "LookFurtherButton",
            VerticalAlignment = VerticalAlignment.Bottom,
            Content = "Look further",
        };
        AutomationProperties.SetAutomationId(LookFurtherButton, "SlotPickerLookFurther");
        ToolTipService.SetToolTip(LookFurtherButton, "Search the days after the last one searched");
        LookFurtherButton.Click += OnLookFurtherClick;
        filterPanel.Children.Add(LookFurtherButton);
        Root.Children.Add(filterPanel);

        // Status
        StatusBar = new InfoBar
        {
            Name = "StatusBar",
            Margin = new Thickness(0, 0, 0, 8),
            IsOpen = false,
            IsClosable = true,
        };
        Grid.SetRow(StatusBar, 2);
        Grid.SetColumnSpan(StatusBar, 3);
        AutomationProperties.SetAutomationId(StatusBar, "SlotPickerStatus");
        Root.Children.Add(StatusBar);

        // Scheduler
        Scheduler = new SchedulerControl
        {
            Name = "Scheduler",
            IsReadOnly = true,
        };
        AutomationProperties.SetAutomationId(Scheduler, "SlotPickerScheduler");

        SchedulerHost = new Border
        {
            Name = "SchedulerHost",
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(4),
            BorderBrush = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"],
            Child = Scheduler,
        };
        Grid.SetRow(SchedulerHost, 3);
        Root.Children.Add(SchedulerHost);

        // Slot grid
        SlotGridHost = new Grid { Name = "SlotGridHost", RowSpacing = 2 };
        SlotGridHost.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        SlotGridHost.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Grid.SetRow(SlotGridHost, 5);

        var headerGrid = new Grid
        {
            Padding = new Thickness(12, 4, 12, 4),
            ColumnSpacing = 8,
        };
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });

        TextBlock AddHeader(string text, int column)
        {
            var header = new TextBlock { Text = text, FontWeight = FontWeights.SemiBold };
            Grid.SetColumn(header, column);
            headerGrid.Children.Add(header);
            return header;
        }

        AddHeader("#", 0);
        AddHeader("Date", 1);
        AddHeader("Time", 2);
        AddHeader("Tech", 3);
        AddHeader("Before", 4);
        AddHeader("After", 5);
        var addedHeader = AddHeader("Added", 6);
        ToolTipService.SetToolTip(addedHeader, "Drive minutes this visit adds to the tech's day (the ranking)");
        AddHeader("Band", 7);
        SlotGridHost.Children.Add(headerGrid);

        var itemStyle = new Style { TargetType = typeof(ListViewItem) };
        itemStyle.Setters.Add(new Setter(Control.TemplateProperty, Application.Current.Resources["GaltaroListViewItemTemplate"]));
        itemStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));

        SlotList = new ListView
        {
            Name = "SlotList",
            SelectionMode = ListViewSelectionMode.Single,
            ItemContainerStyle = itemStyle,
            ItemTemplate = new DataTemplate(BuildSlotRow),
        };
        Grid.SetRow(SlotList, 1);
        AutomationProperties.SetAutomationId(SlotList, "SlotPickerGrid");
        SlotList.SelectionChanged += OnSlotSelectionChanged;
        SlotList.DoubleTapped += OnSlotDoubleTapped;
        SlotGridHost.Children.Add(SlotList);
        Root.Children.Add(SlotGridHost);

        // Map
        MapHost = new Border
        {
            Name = "MapHost",
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(4),
            BorderBrush = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"],
        };
        Grid.SetRow(MapHost, 3);
        Grid.SetRowSpan(MapHost, 3);
        Grid.SetColumn(MapHost, 2);
        AutomationProperties.SetAutomationId(MapHost, "SlotPickerMap");
        Root.Children.Add(MapHost);

        Content = Root;
    }

    /// <summary>
    /// Runs the same Load as the filters, with forwardWindow set to true.
    /// </summary>
    private void OnLookFurtherClick(object sender, RoutedEventArgs e)
        => Load(forwardWindow: true);
}
