/*
 * Builds the move editor's whole visual tree in code. InitializeComponent first registers two row
 * templates as resources, because the list views read their templates back from Resources by key.
 * It then stacks six grid rows (header, warning bar, pick list, scan row, items area, actions),
 * keeps each named element in a field, and wires events to the class's handlers. Static helpers at
 * the end look up application resources and build rows, columns, labels and item styles.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Presentation.Products;

namespace Galtaro.Shell.Presentation.Inventory;

/// <summary>
/// A user control for creating and editing inventory moves. Presents a header (title, From/To route, date and
/// status), a cross-company warning, a collapsible pick-list showing what is needed, what is on the van, what is
/// already in the move and what is still to pull, a scan box with item quantity and product search, the items
/// list itself, and delete/post actions.
/// </summary>
public sealed partial class InventoryMoveEditorControl : UserControl
{
    private TextBlock TitleText;
    private TextBlock RouteText;
    private TextBlock DateText;
    private Border StatusBadge;
    private TextBlock StatusText;
    private InfoBar CrossCompanyBar;
    private Expander PickListExpander;
    private ComboBox RoleCombo;
    private Button EntityButton;
    private Flyout EntityFlyout;
    private EntityPickerControl EntityPicker;
    private CalendarDatePicker PickFromPicker;
    private CalendarDatePicker PickToPicker;
    private CheckBox IncludePostedCheck;
    private ListView PickListList;
    private TextBlock PickListEmptyText;
    private Grid ScanRow;
    private TextBox ScanBox;
    private NumberBox QuantityBox;
    private Flyout ProductFlyout;
    private ProductPickerControl ProductPicker;
    private ListView ItemsList;
    private TextBlock EmptyText;
    private ProgressRing EditorSpinner;
    private Button DeleteMoveButton;
    private Button PostButton;

    private void InitializeComponent()
    {
        Resources["PickListRowTemplate"] = Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => BuildMoveRowTemplate());
        Resources["MoveItemTemplate"] = CreateMoveItemTemplate();

        var root = new Grid { RowSpacing = 10, Padding = new Thickness(12) };
        AddRows(root, GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto, Star, GridLength.Auto);

        // Header card: title, route, date and status badge.
        var header = new Grid
        {
            ColumnSpacing = 10,
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(12, 10, 12, 10),
            Background = (Brush)FindResource("CardBackgroundFillColorDefaultBrush"),
            BorderBrush = (Brush)FindResource("CardStrokeColorDefaultBrush"),
        };
        AddColumns(header, Star, GridLength.Auto);

        TitleText = new TextBlock { Name = "TitleText", FontWeight = FontWeights.SemiBold, FontSize = 16 };
        RouteText = new TextBlock { Name = "RouteText", Foreground = (Brush)FindResource("TextFillColorSecondaryBrush") };
        DateText = new TextBlock
        {
            Name = "DateText",
            FontSize = (double)FindResource("GaltaroFontSizeCaption"),
            Foreground = (Brush)FindResource("TextFillColorSecondaryBrush"),
        };
        var titleStack = new StackPanel { Spacing = 3 };
        titleStack.Children.Add(TitleText);
        titleStack.Children.Add(RouteText);
        titleStack.Children.Add(DateText);
        Grid.SetColumn(titleStack, 0);
        header.Children.Add(titleStack);

        StatusText = new TextBlock
        {
            Name = "StatusText",
            FontSize = 11,
            FontWeight = FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Colors.White),
        };
        StatusBadge = new Border
        {
            Name = "StatusBadge",
            Background = new SolidColorBrush(Colors.SteelBlue),
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(10, 2, 10, 2),
            VerticalAlignment = VerticalAlignment.Top,
            Child = StatusText,
        };
        Grid.SetColumn(StatusBadge, 1);
        header.Children.Add(StatusBadge);

        Grid.SetRow(header, 0);
        root.Children.Add(header);

        CrossCompanyBar = new InfoBar
        {
            Name = "CrossCompanyBar",
            Severity = InfoBarSeverity.Warning,
            IsClosable = false,
            IsOpen = false,
            Title = "Cross-company move",
            Message = "The From and To locations belong to different companies. Posting will create an Order, Purchase Order, and Packing Slip in both companies' books.",
        };
        Grid.SetRow(CrossCompanyBar, 1);
        root.Children.Add(CrossCompanyBar);

        // Pick list: who the goods are for, the date range, and the running list.
        PickListExpander = new Expander
        {
            Name = "PickListExpander",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Header = new TextBlock { Text = "Pick List", VerticalAlignment = VerticalAlignment.Center },
        };
        var pickPanel = new StackPanel { Spacing = 10, Padding = new Thickness(2, 4, 2, 4) };

        var whoGrid = new Grid { ColumnSpacing = 8 };
        AddColumns(whoGrid, Star, Star);

        var roleStack = new StackPanel { Spacing = 3 };
        roleStack.Children.Add(CreateLabel("Role", "GaltaroFontSizeBody"));
        RoleCombo = new ComboBox
        {
            Name = "RoleCombo",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            DisplayMemberPath = "Name",
            SelectedValuePath = "Id",
        };
        RoleCombo.SelectionChanged += RoleCombo_SelectionChanged;
        roleStack.Children.Add(RoleCombo);
        Grid.SetColumn(roleStack, 0);
        whoGrid.Children.Add(roleStack);

        var personStack = new StackPanel { Spacing = 3 };
        personStack.Children.Add(CreateLabel("Person", "GaltaroFontSizeBody"));
        EntityPicker = new EntityPickerControl { Name = "EntityPicker", Width = 360, Height = 300 };
        EntityPicker.EntityChosen += EntityPicker_EntityChosen;
        EntityFlyout = new Flyout { Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.Bottom, Content = EntityPicker };
        EntityButton = new Button
        {
            Name = "EntityButton",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            Content = "Choose...",
            Flyout = EntityFlyout,
        };
        personStack.Children.Add(EntityButton);
        Grid.SetColumn(personStack, 1);
        whoGrid.Children.Add(personStack);

        pickPanel.Children.Add(whoGrid);

        var rangeGrid = new Grid { ColumnSpacing = 8 };
        AddColumns(rangeGrid, Star, Star, GridLength.Auto, GridLength.Auto);

        var fromStack = new StackPanel { Spacing = 3 };
        fromStack.Children.Add(CreateLabel("From", "GaltaroFontSizeBody"));
        PickFromPicker = new CalendarDatePicker { Name = "PickFromPicker", HorizontalAlignment = HorizontalAlignment.Stretch };
        fromStack.Children.Add(PickFromPicker);
        Grid.SetColumn(fromStack, 0);
        rangeGrid.Children.Add(fromStack);

        var toStack = new StackPanel { Spacing = 3 };
        toStack.Children.Add(CreateLabel("To", "GaltaroFontSizeBody"));
        PickToPicker = new CalendarDatePicker { Name = "PickToPicker", HorizontalAlignment = HorizontalAlignment.Stretch };
        toStack.Children.Add(PickToPicker);
        Grid.SetColumn(toStack, 1);
        rangeGrid.Children.Add(toStack);

        IncludePostedCheck = new CheckBox
        {
            Name = "IncludePostedCheck",
            Content = "Include posted",
            VerticalAlignment = VerticalAlignment.Bottom,
        };
        Grid.SetColumn(IncludePostedCheck, 2);
        rangeGrid.Children.Add(IncludePostedCheck);

        var loadButton = new Button
        {
            Content = "Load",
            VerticalAlignment = VerticalAlignment.Bottom,
            Style = (Style)FindResource("AccentButtonStyle"),
        };
        loadButton.Click += LoadPickListButton_Click;
        Grid.SetColumn(loadButton, 3);
        rangeGrid.Children.Add(loadButton);

        pickPanel.Children.Add(rangeGrid);

        PickListList = new ListView
        {
            Name = "PickListList",
            SelectionMode = ListViewSelectionMode.None,
            MaxHeight = 220,
            ItemContainerStyle = CreateItemContainerStyle(zeroMinHeight: true),
            ItemTemplate = (DataTemplate)Resources["PickListRowTemplate"],
        };
        ScrollViewer.SetVerticalScrollBarVisibility(PickListList, ScrollBarVisibility.Auto);

        var columnHeaders = new Grid { Padding = new Thickness(8, 0, 8, 0), ColumnSpacing = 10 };
        AddColumns(columnHeaders, Star, GridLength.Auto, GridLength.Auto, GridLength.Auto, GridLength.Auto);
        string[] headerTexts = { "Product", "Need", "On Van", "In Move", "To Pull" };
        for (var column = 0; column < headerTexts.Length; column++)
        {
            var label = CreateLabel(headerTexts[column], "GaltaroFontSizeCaption");
            Grid.SetColumn(label, column);
            columnHeaders.Children.Add(label);
        }
        columnHeaders.SetBinding(VisibilityProperty, new Binding { Source = PickListList, Path = new PropertyPath("Visibility") });
        pickPanel.Children.Add(columnHeaders);

        pickPanel.Children.Add(PickListList);

        PickListEmptyText = new TextBlock
        {
            Name = "PickListEmptyText",
            Visibility = Visibility.Collapsed,
            Foreground = (Brush)FindResource("TextFillColorSecondaryBrush"),
        };
        pickPanel.Children.Add(PickListEmptyText);

        PickListExpander.Content = pickPanel;
        Grid.SetRow(PickListExpander, 2);
        root.Children.Add(PickListExpander);

        // Scan row: scan box, quantity, and product search.
        ScanRow = new Grid { Name = "ScanRow", ColumnSpacing = 8 };
        AddColumns(ScanRow, Star, new GridLength(110), GridLength.Auto);

        ScanBox = new TextBox
        {
            Name = "ScanBox",
            PlaceholderText = "Scan or type serial, SKU, or barcode — Enter to add",
        };
        ScanBox.KeyDown += ScanBox_KeyDown;
        Grid.SetColumn(ScanBox, 0);
        ScanRow.Children.Add(ScanBox);

        QuantityBox = new NumberBox
        {
            Name = "QuantityBox",
            Minimum = 1,
            Value = 1,
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
        };
        ToolTipService.SetToolTip(QuantityBox, "Quantity (non-serialized items)");
        Grid.SetColumn(QuantityBox, 1);
        ScanRow.Children.Add(QuantityBox);

        ProductPicker = new ProductPickerControl { Name = "ProductPicker", Width = 360, Height = 300 };
        ProductPicker.ProductChosen += ProductPicker_ProductChosen;
        ProductFlyout = new Flyout { Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.Bottom, Content = ProductPicker };
        var findButton = new Button { Flyout = ProductFlyout, Content = new SymbolIcon(Symbol.Find) };
        ToolTipService.SetToolTip(findButton, "Find a product to add");
        Grid.SetColumn(findButton, 2);
        ScanRow.Children.Add(findButton);

        Grid.SetRow(ScanRow, 3);
        root.Children.Add(ScanRow);

        // Items in the move, with empty text and busy spinner layered on top.
        var itemsArea = new Grid();

        ItemsList = new ListView
        {
            Name = "ItemsList",
            SelectionMode = ListViewSelectionMode.None,
            ItemContainerStyle = CreateItemContainerStyle(zeroMinHeight: false),
            ItemTemplate = (DataTemplate)Resources["MoveItemTemplate"],
        };
        ScrollViewer.SetVerticalScrollBarVisibility(ItemsList, ScrollBarVisibility.Auto);
        itemsArea.Children.Add(ItemsList);

        EmptyText = new TextBlock
        {
            Name = "EmptyText",
            Text = "No items yet — scan something to get started.",
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Visibility = Visibility.Collapsed,
            Foreground = (Brush)FindResource("TextFillColorSecondaryBrush"),
        };
        itemsArea.Children.Add(EmptyText);

        EditorSpinner = new ProgressRing
        {
            Name = "EditorSpinner",
            IsActive = false,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Width = 32,
            Height = 32,
        };
        itemsArea.Children.Add(EditorSpinner);

        Grid.SetRow(itemsArea, 4);
        root.Children.Add(itemsArea);

        // Actions.
        var actions = new Grid { ColumnSpacing = 8 };
        AddColumns(actions, GridLength.Auto, Star, GridLength.Auto);

        DeleteMoveButton = new Button { Name = "DeleteMoveButton", Content = CreateIconContent(Symbol.Delete, "Delete Move") };
        DeleteMoveButton.Click += DeleteMoveButton_Click;
        Grid.SetColumn(DeleteMoveButton, 0);
        actions.Children.Add(DeleteMoveButton);

        PostButton = new Button
        {
            Name = "PostButton",
            Content = CreateIconContent(Symbol.Accept, "Post Move"),
            Style = (Style)FindResource("AccentButtonStyle"),
        };
        PostButton.Click += PostButton_Click;
        Grid.SetColumn(PostButton, 2);
        actions.Children.Add(PostButton);

        Grid.SetRow(actions, 5);
        root.Children.Add(actions);

        Content = root;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
    }

    /// <summary>
    /// One proportional share of the space left over after Auto and fixed sizes. Every grid here
    /// reuses it.
    /// </summary>
    private static readonly GridLength Star = new(1, GridUnitType.Star);

    /// <summary>
    /// Reads from the application-wide dictionary. Callers cast the result, so a key holding
    /// another type throws InvalidCastException.
    /// </summary>
    private static object FindResource(string key) => Application.Current.Resources[key];

    /// <summary>
    /// Rows are appended in argument order, so the Nth length becomes row index N-1 for
    /// Grid.SetRow. For example, the root's fifth length, Star, is row 4, which holds the items
    /// area.
    /// </summary>
    private static void AddRows(Grid grid, params GridLength[] heights)
    {
        foreach (var height in heights)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = height });
        }
    }

    private static void AddColumns(Grid grid, params GridLength[] widths)
    {
        foreach (var width in widths)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = width });
        }
    }

    private static TextBlock CreateLabel(string text, string fontSizeKey) => new()
    {
        Text = text,
        FontSize = (double)FindResource(fontSizeKey),
        Foreground = (Brush)FindResource("TextFillColorSecondaryBrush"),
    };

    /// <summary>
    /// Zero padding and stretched content let each row template span the full item width.
    /// </summary>
    private static Style CreateItemContainerStyle(bool zeroMinHeight)
    {
        var style = new Style { TargetType = typeof(ListViewItem) };
        style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
        style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0)));
        // Only the pick list passes true, which drops the item's minimum height so its rows stay
        // compact.
        if (zeroMinHeight)
        {
            style.Setters.Add(new Setter(FrameworkElement.MinHeightProperty, 0d));
        }
        return style;
    }

    private static StackPanel CreateIconContent(Symbol symbol, string text)
    {
        var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        panel.Children.Add(new SymbolIcon(symbol));
        panel.Children.Add(new TextBlock { Text = text });
        return panel;
    }
}
