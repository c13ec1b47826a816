/*
 * Lays out the orders screen in code. A search row and a collapsible filter panel sit above a
 * paged, single-selection order list with a grand total and balance footer. Beside them, a second
 * split pane pairs a product picker with the order editor, and a toast lies over everything. The
 * list and totals bind to Orders, GrandTotalDisplay and GrandBalanceDisplay on the DataContext.
 * Styles, fonts and brushes come through ApplyResource.
 */
using System;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Products.Enums;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Products;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrdersControl : UserControl, IDisposable
{
    /// <summary>
    /// The outer split pane: filter content and the order list as master, and the nested product
    /// and editor pane as detail.
    /// </summary>
    private DockBlade MasterDetail;
    private TextBox SearchBox;
    private Button FilterToggleButton;
    private ItemsControl FilterChips;
    private StackPanel FilterFieldsPanel;
    private CalendarDatePicker FromPicker;
    private CalendarDatePicker ToPicker;
    private ComboBox TypeCombo;
    private ComboBox StatusCombo;
    private ListView OrdersList;
    private ProgressRing ListSpinner;
    private PagingControl OrdersPaging;
    private DockBlade ProductMasterDetail;
    /// <summary>
    /// Starts collapsed, with Outgoing checked and Incoming unchecked.
    /// </summary>
    private StackPanel AddDirectionPanel;
    private CheckBox OutgoingDirectionCheck;
    private CheckBox IncomingDirectionCheck;
    private ProductPickerControl OrderProductPicker;
    private OrderEditorControl OrderEditor;
    private ToastControl AddToast;

    /// <summary>
    /// Builds the whole visual tree in code; fields stay null until this runs.
    /// </summary>
    private void InitializeComponent()
    {
        Resources["PostedStatusBrushConverter"] = new PostedStatusBrushConverter();
        Resources["OrderListRowTemplate"] = new DataTemplate(this, BuildOrderListRowTemplate);

        // Search row with the filter toggle
        SearchBox = new TextBox
        {
            Name = "SearchBox",
            PlaceholderText = "Search orders…",
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(SearchBox, 0);
        SearchBox.TextChanged += SearchBox_TextChanged;

        FilterToggleButton = new Button
        {
            Name = "FilterToggleButton",
            Content = new SymbolIcon { Symbol = Symbol.Filter }
        };
        Grid.SetColumn(FilterToggleButton, 1);
        FilterToggleButton.Click += FilterToggleButton_Click;
        ToolTipService.SetToolTip(FilterToggleButton, "Filters");

        var searchRow = new Grid { Margin = new Thickness(0, 0, 0, 4), ColumnSpacing = 4 };
        searchRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        searchRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        searchRow.Children.Add(SearchBox);
        searchRow.Children.Add(FilterToggleButton);

        FilterChips = new ItemsControl
        {
            Name = "FilterChips",
            Margin = new Thickness(0, 0, 0, 8),
            Visibility = Visibility.Collapsed,
            ItemsPanel = new ItemsPanelTemplate(this, BuildFilterChipsPanel),
            ItemTemplate = new DataTemplate(this, BuildFilterChipTemplate)
        };

        // Filter fields
        var filterTitle = new TextBlock
        {
            Text = "Filter options",
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(filterTitle, 0);
        ApplyResource(filterTitle, FrameworkElement.StyleProperty, "BodyStrongTextBlockStyle");

        var closeFiltersButton = new Button
        {
            Content = "\uE711",
            Padding = new Thickness(6),
            Background = new SolidColorBrush(Colors.Transparent),
            BorderBrush = new SolidColorBrush(Colors.Transparent)
        };
        Grid.SetColumn(closeFiltersButton, 1);
        ApplyResource(closeFiltersButton, Control.FontFamilyProperty, "SymbolThemeFontFamily");
        closeFiltersButton.Click += CloseFiltersButton_Click;
        ToolTipService.SetToolTip(closeFiltersButton, "Close");

        var filterHeader = new Grid();
        filterHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        filterHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        filterHeader.Children.Add(filterTitle);
        filterHeader.Children.Add(closeFiltersButton);

        FromPicker = new CalendarDatePicker
        {
            Name = "FromPicker",
            Header = "From",
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        Grid.SetColumn(FromPicker, 0);
        FromPicker.DateChanged += FromPicker_DateChanged;

        ToPicker = new CalendarDatePicker
        {
            Name = "ToPicker",
            Header = "To",
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        Grid.SetColumn(ToPicker, 1);
        ToPicker.DateChanged += ToPicker_DateChanged;

        var dateRow = new Grid { ColumnSpacing = 8 };
        dateRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        dateRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        dateRow.Children.Add(FromPicker);
        dateRow.Children.Add(ToPicker);

        TypeCombo = new ComboBox
        {
            Name = "TypeCombo",
            Header = "Type",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            DisplayMemberPath = "Name",
            SelectedValuePath = "Id"
        };
        TypeCombo.SelectionChanged += TypeCombo_SelectionChanged;

        StatusCombo = new ComboBox
        {
            Name = "StatusCombo",
            Header = "Status",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            DisplayMemberPath = "Name",
            SelectedValuePath = "Id"
        };
        StatusCombo.SelectionChanged += StatusCombo_SelectionChanged;

        var clearFiltersButton = new Button
        {
            Content = "Clear Filters",
            HorizontalAlignment = HorizontalAlignment.Right
        };
        clearFiltersButton.Click += ClearFiltersButton_Click;

        FilterFieldsPanel = new StackPanel
        {
            Name = "FilterFieldsPanel",
            Spacing = 10,
            Padding = new Thickness(8, 4, 8, 8),
            Visibility = Visibility.Collapsed
        };
        FilterFieldsPanel.Children.Add(filterHeader);
        FilterFieldsPanel.Children.Add(dateRow);
        FilterFieldsPanel.Children.Add(TypeCombo);
        FilterFieldsPanel.Children.Add(StatusCombo);
        FilterFieldsPanel.Children.Add(clearFiltersButton);

        var filterContent = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Margin = new Thickness(0, 0, 0, 4)
        };
        filterContent.Children.Add(searchRow);
        filterContent.Children.Add(FilterChips);
        filterContent.Children.Add(FilterFieldsPanel);

        // Order list
        OrdersList = new ListView
        {
            Name = "OrdersList",
            SelectionMode = ListViewSelectionMode.Single,
            Padding = new Thickness(4, 8, 4, 8)
        };
        OrdersList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Orders") });
        OrdersList.SelectionChanged += OrdersList_SelectionChanged;
        ApplyResource(OrdersList, ItemsControl.ItemTemplateProperty, "OrderListRowTemplate");
        ApplyResource(OrdersList, ItemsControl.ItemContainerStyleProperty, "GaltaroListViewItemStyle");
        ScrollViewer.SetVerticalScrollBarVisibility(OrdersList, ScrollBarVisibility.Auto);

        ListSpinner = new ProgressRing
        {
            Name = "ListSpinner",
            IsActive = false,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Width = 32,
            Height = 32
        };

        var listHost = new Grid();
        Grid.SetRow(listHost, 0);
        listHost.Children.Add(OrdersList);
        listHost.Children.Add(ListSpinner);

        OrdersPaging = new PagingControl
        {
            Name = "OrdersPaging",
            Margin = new Thickness(0, 4, 0, 0),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            MaxNumberedPages = 5
        };
        Grid.SetRow(OrdersPaging, 1);

        // Totals footer
        var grandTotalLabel = new TextBlock { Text = "Grand Total", FontWeight = FontWeights.SemiBold };
        Grid.SetRow(grandTotalLabel, 0);
        Grid.SetColumn(grandTotalLabel, 0);
        ApplyResource(grandTotalLabel, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");

        var grandTotalValue = new TextBlock { FontWeight = FontWeights.SemiBold };
        Grid.SetRow(grandTotalValue, 0);
        Grid.SetColumn(grandTotalValue, 1);
        grandTotalValue.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("GrandTotalDisplay") });
        ApplyResource(grandTotalValue, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");

        var balanceLabel = new TextBlock { Text = "Balance" };
        Grid.SetRow(balanceLabel, 1);
        Grid.SetColumn(balanceLabel, 0);
        ApplyResource(balanceLabel, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
        ApplyResource(balanceLabel, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

        var balanceValue = new TextBlock();
        Grid.SetRow(balanceValue, 1);
        Grid.SetColumn(balanceValue, 1);
        balanceValue.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("GrandBalanceDisplay") });
        ApplyResource(balanceValue, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
        ApplyResource(balanceValue, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

        var totalsFooter = new Grid
        {
            Padding = new Thickness(8, 6, 8, 6),
            BorderThickness = new Thickness(0, 1, 0, 0)
        };
        totalsFooter.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        totalsFooter.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        totalsFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        totalsFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        totalsFooter.Children.Add(grandTotalLabel);
        totalsFooter.Children.Add(grandTotalValue);
        totalsFooter.Children.Add(balanceLabel);
        totalsFooter.Children.Add(balanceValue);
        Grid.SetRow(totalsFooter, 2);
        ApplyResource(totalsFooter, Panel.BackgroundProperty, "CardBackgroundFillColorSecondaryBrush");
        ApplyResource(totalsFooter, Grid.BorderBrushProperty, "DividerStrokeColorDefaultBrush");

        var masterContent = new Grid { RowSpacing = 0 };
        masterContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        masterContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        masterContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        masterContent.Children.Add(listHost);
        masterContent.Children.Add(OrdersPaging);
        masterContent.Children.Add(totalsFooter);

        // Product picker beside the order editor
        var addToLabel = new TextBlock
        {
            Text = "Add to:",
            VerticalAlignment = VerticalAlignment.Center
        };
        ApplyResource(addToLabel, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");

        OutgoingDirectionCheck = new CheckBox
        {
            Name = "OutgoingDirectionCheck",
            Content = "Outgoing",
            IsChecked = true
        };

        IncomingDirectionCheck = new CheckBox
        {
            Name = "IncomingDirectionCheck",
            Content = "Incoming"
        };

        AddDirectionPanel = new StackPanel
        {
            Name = "AddDirectionPanel",
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Visibility = Visibility.Collapsed,
            Padding = new Thickness(12, 8, 12, 0),
            VerticalAlignment = VerticalAlignment.Center
        };
        AddDirectionPanel.Children.Add(addToLabel);
        AddDirectionPanel.Children.Add(OutgoingDirectionCheck);
        AddDirectionPanel.Children.Add(IncomingDirectionCheck);
        Grid.SetRow(AddDirectionPanel, 0);

        OrderProductPicker = new ProductPickerControl
        {
            Name = "OrderProductPicker",
            PersistenceKey = "OrderProductPicker",
            DefaultStatus = ProductStatusEnum.Active,
            DefaultTagType = ProductTagTypeEnum.Category
        };
        Grid.SetRow(OrderProductPicker, 1);

        var productMasterContent = new Grid();
        productMasterContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        productMasterContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        productMasterContent.Children.Add(AddDirectionPanel);
        productMasterContent.Children.Add(OrderProductPicker);

        OrderEditor = new OrderEditorControl { Name = "OrderEditor" };

        ProductMasterDetail = new DockBlade
        {
            Name = "ProductMasterDetail",
            LayoutMode = DockBladeLayoutMode.AlwaysSplit,
            DetailFirst = true,
            MirrorLayout = true,
            PaneWidth = 320,
            MasterMinWidth = 260,
            PaneTitle = "Products",
            Row0Height = new GridLength(1, GridUnitType.Star),
            Row2Height = new GridLength(3, GridUnitType.Star),
            Placeholder = ""
        };
        ProductMasterDetail.MasterContent = productMasterContent;
        ProductMasterDetail.DetailContent = OrderEditor;

        MasterDetail = new DockBlade
        {
            Name = "MasterDetail",
            LayoutMode = DockBladeLayoutMode.AlwaysSplit,
            PaneWidth = 320,
            PaneTitle = "Orders",
            Placeholder = "Select an order"
        };
        MasterDetail.FilterContent = filterContent;
        MasterDetail.MasterContent = masterContent;
        MasterDetail.DetailContent = ProductMasterDetail;

        AddToast = new ToastControl { Name = "AddToast" };

        var root = new Grid();
        root.Children.Add(MasterDetail);
        root.Children.Add(AddToast);

        Content = root;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
    }

    /// <summary>
    /// Sets the property only when the key resolves, checking this control's resources before the
    /// application's; a missing key leaves the property at its default rather than throwing.
    /// </summary>
    private void ApplyResource(DependencyObject target, DependencyProperty property, string key)
    {
        // Local resources win, so the converter and row template registered at the start of
        // InitializeComponent must be added before any ApplyResource call that names them.
        if (Resources.TryGetValue(key, out var value)
            || (Application.Current?.Resources?.TryGetValue(key, out value) ?? false))
        {
            // Because || short-circuits, the application lookup only fills value when the local
            // lookup failed.
            target.SetValue(property, value);
        }
    }
}
