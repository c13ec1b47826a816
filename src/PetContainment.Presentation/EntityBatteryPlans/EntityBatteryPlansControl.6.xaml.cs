/*
 * Builds the battery view's layout in code, piece by piece: a filter bar, a plan list, a wide-only
 * pane, a splitter and a shipments editor. Each builder returns a detached element, and some set
 * their own Grid row or column so the caller only has to add them to a shared parent grid. Data
 * reaches the view through bindings on the inherited DataContext (IsNarrow, IsSaving,
 * EditingRow.ShipmentRows). User input goes out through the event handlers wired here.
 */
namespace PetContainment.Presentation.EntityBatteryPlans
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Data;
    using CommunityToolkit.WinUI.Controls;

    /// <summary>
    /// Battery view: pick a section + entity → edit every battery's
    /// shipment-plan calendars (single-width + double-width) on a shared
    /// month grid.
    /// </summary>
    public sealed partial class EntityBatteryPlansControl : UserControl
    {
        /// <summary>
        /// Lays out a title, a three-option filter and a two-option sort in columns 0, 1 and 2 of
        /// one grid.
        /// </summary>
        private Grid BuildFilterBar()
        {
            var title = new TextBlock();
            Grid.SetColumn(title, 0);

            var filter = new Segmented();
            filter.Items.Add(new SegmentedItem());
            filter.Items.Add(new SegmentedItem());
            filter.Items.Add(new SegmentedItem());
            // Every selection change on the filter or sort control goes to Filter_Changed or
            // Sort_Changed, the only places these controls are observed.
            filter.SelectionChanged += Filter_Changed;

            var filterPanel = new StackPanel();
            filterPanel.Children.Add(filter);
            Grid.SetColumn(filterPanel, 1);

            var sort = new Segmented();
            sort.Items.Add(new SegmentedItem());
            sort.Items.Add(new SegmentedItem());
            sort.SelectionChanged += Sort_Changed;

            var sortPanel = new StackPanel();
            sortPanel.Children.Add(sort);
            Grid.SetColumn(sortPanel, 2);

            var bar = new Grid();
            bar.Children.Add(title);
            bar.Children.Add(filterPanel);
            bar.Children.Add(sortPanel);
            // Row 0 of the parent layout; the splitter and editor take rows 3 and 4, so these
            // indexes must stay consistent with the parent's row definitions.
            Grid.SetRow(bar, 0);
            return bar;
        }

        private ListView BuildPlanList()
        {
            var plans = new ListView();
            // No row is set here, so the caller decides where the plan list sits.
            plans.SelectionChanged += Plan_SelectionChanged;
            return plans;
        }

        private Grid BuildWidePane()
        {
            var pane = new Grid();
            // With no Source, the binding reads IsNarrow from the DataContext. The converter is
            // fetched by key from application resources and cast when the pane is built, so a
            // resource that is not an IValueConverter fails here.
            pane.SetBinding(UIElement.VisibilityProperty, new Binding
            {
                Path = new PropertyPath("IsNarrow"),
                Converter = (IValueConverter)Application.Current.Resources["BoolToVisibilityConverter"],
                ConverterParameter = "invert",
            });
            return pane;
        }

        private GridSplitter BuildSplitter()
        {
            var splitter = new GridSplitter();
            Grid.SetRow(splitter, 3);
            return splitter;
        }

        private Grid BuildShipmentsEditor()
        {
            var title = new TextBlock();
            Grid.SetColumn(title, 0);

            var savingRing = new ProgressRing();
            // The ring spins while the bound IsSaving value is true.
            savingRing.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsSaving") });

            var status = new Grid();
            status.Children.Add(savingRing);

            var header = new Grid();
            header.Children.Add(title);
            header.Children.Add(status);

            // BuildShipmentRow serves as the item template, so every entry of
            // EditingRow.ShipmentRows gets its own freshly built row with its own handlers.
            var shipments = new ItemsControl { ItemTemplate = new DataTemplate(BuildShipmentRow) };
            shipments.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("EditingRow.ShipmentRows") });

            var content = new StackPanel();
            content.Children.Add(header);
            content.Children.Add(shipments);

            var editor = new Grid();
            // Wrapping the header and rows in a ScrollViewer keeps long shipment lists reachable
            // inside row 4.
            editor.Children.Add(new ScrollViewer { Content = content });
            Grid.SetRow(editor, 4);
            return editor;
        }

        private UIElement BuildShipmentRow()
        {
            var doubleBack = new Button();
            doubleBack.Click += ShipmentDoubleBack_Click;

            var singleBack = new Button();
            singleBack.Click += ShipmentSingleBack_Click;

            var scheduleCell = new Button();
            scheduleCell.Click += ScheduleCell_Click;

            var singleForward = new Button();
            singleForward.Click += ShipmentSingleForward_Click;

            var doubleForward = new Button();
            doubleForward.Click += ShipmentDoubleForward_Click;

            // The Add order is the on-screen order: double back, single back, schedule cell,
            // single forward, double forward.
            var navigation = new StackPanel();
            navigation.Children.Add(doubleBack);
            navigation.Children.Add(singleBack);
            navigation.Children.Add(scheduleCell);
            navigation.Children.Add(singleForward);
            navigation.Children.Add(doubleForward);

            var shipmentCombo = new ComboBox();
            shipmentCombo.SelectionChanged += OnShipmentComboChanged;

            var shipmentDate = new CalendarDatePicker();
            shipmentDate.DateChanged += OnShipmentDateChanged;

            var row = new Grid();
            row.Children.Add(new TextBlock());
            row.Children.Add(navigation);
            row.Children.Add(shipmentCombo);
            row.Children.Add(shipmentDate);

            return new Border { Child = row };
        }
    }
}
