/*
 * Builds the control's visual tree in code, filling a DockBlade's filter, master and details areas
 * with the add buttons and status bars, the selectable list with its spinner, and the scrollable
 * settings sections.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Docking;
using Galtaro.Components.Primitives;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    /// <summary>
    /// These fields stay null until InitializeComponent assigns them.
    /// </summary>
    private Button AddHostButton;
    private Button AddTypeButton;
    private InfoBar StatusBar;
    private InfoBar ErrorBar;
    private ListView SectionList;
    private ProgressRing ListSpinner;
    private TextBox BookingUrlBox;
    private Button RegenerateButton;
    private TextBox AnnouncementBox;
    private TypeableDatePicker AnnouncementFromPicker;
    private TypeableDatePicker AnnouncementUntilPicker;
    private NumberBox MinLeadBox;
    private NumberBox MaxDaysBox;
    private ToggleSwitch ShowWeekendsToggle;
    private ComboBox EmployeeRoleCombo;

    /// <summary>
    /// Casts the application resource under key to Style, so each key passed here must name a
    /// Style.
    /// </summary>
    private static Style ResourceStyle(string key) => (Style)Application.Current.Resources[key];

    private void InitializeComponent()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;

        // filter pane: add buttons and status messages
        AddHostButton = new Button { Name = nameof(AddHostButton) };
        AddHostButton.Click += OnAddHostClick;
        AddTypeButton = new Button { Name = nameof(AddTypeButton) };
        AddTypeButton.Click += OnAddTypeClick;

        var addButtons = new StackPanel();
        addButtons.Children.Add(AddHostButton);
        addButtons.Children.Add(AddTypeButton);

        StatusBar = new InfoBar { Name = nameof(StatusBar) };
        ErrorBar = new InfoBar { Name = nameof(ErrorBar) };

        var filterPanel = new StackPanel();
        filterPanel.Children.Add(addButtons);
        filterPanel.Children.Add(StatusBar);
        filterPanel.Children.Add(ErrorBar);

        // master pane: hosts and meeting types
        SectionList = new ListView
        {
            Name = nameof(SectionList),
            ItemContainerStyle = ResourceStyle("GaltaroListViewItemStyle"),
        };
        SectionList.SelectionChanged += OnSelectionChanged;
        ListSpinner = new ProgressRing { Name = nameof(ListSpinner) };

        var masterGrid = new Grid();
        masterGrid.Children.Add(SectionList);
        masterGrid.Children.Add(ListSpinner);

        // details pane: booking link
        BookingUrlBox = new TextBox
        {
            Name = nameof(BookingUrlBox),
            Style = ResourceStyle("GaltaroFieldTextBoxStyle"),
        };
        Grid.SetColumn(BookingUrlBox, 0);

        var copyBookingUrlButton = new Button();
        AutomationProperties.SetAutomationId(copyBookingUrlButton, "MeetingSchedulerCopyBookingUrlButton");
        Grid.SetColumn(copyBookingUrlButton, 1);
        copyBookingUrlButton.Click += OnCopyBookingUrlClick;

        RegenerateButton = new Button { Name = nameof(RegenerateButton) };
        Grid.SetColumn(RegenerateButton, 2);
        RegenerateButton.Click += OnRegenerateClick;

        var bookingUrlGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = GridLength.Auto },
            },
        };
        bookingUrlGrid.Children.Add(BookingUrlBox);
        bookingUrlGrid.Children.Add(copyBookingUrlButton);
        bookingUrlGrid.Children.Add(RegenerateButton);

        var bookingSection = new StackPanel();
        bookingSection.Children.Add(new TextBlock { Style = ResourceStyle("SubtitleTextBlockStyle") });
        bookingSection.Children.Add(new TextBlock());
        bookingSection.Children.Add(bookingUrlGrid);

        // announcement shown on the booking page
        AnnouncementBox = new TextBox
        {
            Name = nameof(AnnouncementBox),
            Style = ResourceStyle("GaltaroFieldTextBoxStyle"),
        };
        AutomationProperties.SetAutomationId(AnnouncementBox, "MeetingSchedulerAnnouncementBox");

        AnnouncementFromPicker = new TypeableDatePicker { Name = nameof(AnnouncementFromPicker) };
        Grid.SetColumn(AnnouncementFromPicker, 0);
        AutomationProperties.SetAutomationId(AnnouncementFromPicker, "MeetingSchedulerAnnouncementFrom");

        AnnouncementUntilPicker = new TypeableDatePicker { Name = nameof(AnnouncementUntilPicker) };
        Grid.SetColumn(AnnouncementUntilPicker, 1);
        AutomationProperties.SetAutomationId(AnnouncementUntilPicker, "MeetingSchedulerAnnouncementUntil");

        var announcementDates = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
            },
        };
        announcementDates.Children.Add(AnnouncementFromPicker);
        announcementDates.Children.Add(AnnouncementUntilPicker);

        var announcementSection = new StackPanel();
        announcementSection.Children.Add(new TextBlock { Style = ResourceStyle("SubtitleTextBlockStyle") });
        announcementSection.Children.Add(new TextBlock { Style = ResourceStyle("GaltaroFieldLabelStyle") });
        announcementSection.Children.Add(AnnouncementBox);
        announcementSection.Children.Add(new TextBlock { Style = ResourceStyle("GaltaroFieldLabelStyle") });
        announcementSection.Children.Add(new TextBlock { Style = ResourceStyle("GaltaroFieldLabelStyle") });
        announcementSection.Children.Add(announcementDates);

        // workspace defaults
        MinLeadBox = new NumberBox { Name = nameof(MinLeadBox) };
        MaxDaysBox = new NumberBox { Name = nameof(MaxDaysBox) };
        ShowWeekendsToggle = new ToggleSwitch { Name = nameof(ShowWeekendsToggle) };

        var defaultsSection = new StackPanel();
        defaultsSection.Children.Add(new TextBlock { Style = ResourceStyle("SubtitleTextBlockStyle") });
        defaultsSection.Children.Add(MinLeadBox);
        defaultsSection.Children.Add(MaxDaysBox);
        defaultsSection.Children.Add(ShowWeekendsToggle);

        // employee role
        EmployeeRoleCombo = new ComboBox
        {
            Name = nameof(EmployeeRoleCombo),
            Style = ResourceStyle("GaltaroFieldComboBoxStyle"),
        };

        var employeeSection = new StackPanel();
        employeeSection.Children.Add(new TextBlock { Style = ResourceStyle("SubtitleTextBlockStyle") });
        employeeSection.Children.Add(new TextBlock { Style = ResourceStyle("GaltaroFieldLabelStyle") });
        employeeSection.Children.Add(EmployeeRoleCombo);

        var detailsStack = new StackPanel();
        detailsStack.Children.Add(bookingSection);
        detailsStack.Children.Add(announcementSection);
        detailsStack.Children.Add(defaultsSection);
        detailsStack.Children.Add(employeeSection);

        var detailsScroller = new ScrollViewer { Content = detailsStack };
        Grid.SetRow(detailsScroller, 0);
        ScrollViewer.SetVerticalScrollBarVisibility(detailsScroller, ScrollBarVisibility.Visible);

        var detailsGrid = new Grid();
        detailsGrid.Children.Add(detailsScroller);

        var blade = new DockBlade
        {
            FilterContent = filterPanel,
            MasterContent = masterGrid,
            DetailsContent = detailsGrid,
        };

        var rootGrid = new Grid();
        rootGrid.Children.Add(blade);

        Content = rootGrid;
    }
}
