/*
 * Builds the control's visual tree in code: a filter pane with search, date range and type and
 * status combos, a master pane with the paged order list and totals, and a detail pane nesting a
 * second DockBlade for product picking and order editing. The list and totals bind to Orders,
 * GrandTotalDisplay and GrandBalanceDisplay on the inherited DataContext. Styles and brushes come
 * from FindLayoutResource.
 */
using System;
using System.Linq.Expressions;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.Storage;
using Galtaro.Api.Client;
using Galtaro.Common.Extensions;
using Galtaro.Data.Dto;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Dialogs;
using Galtaro.Shell.Infrastructure;
using Galtaro.Shell.Infrastructure.Extensions;
using Galtaro.Shell.Presentation.Products;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrdersControl : UserControl, IDisposable
{
    #region Layout Elements

    private TextBox SearchBox;
    private Button FilterToggleButton;
    private ItemsControl FilterChips;
    private CalendarDatePicker FromPicker;
    private CalendarDatePicker ToPicker;
    private ComboBox TypeCombo;
    private ComboBox StatusCombo;
    private StackPanel FilterFieldsPanel;
    private ListView OrdersList;
    private ProgressRing ListSpinner;
    private PagingControl OrdersPaging;
    private CheckBox OutgoingDirectionCheck;
    private CheckBox IncomingDirectionCheck;
    private StackPanel AddDirectionPanel;
    private ProductPickerControl OrderProductPicker;
    private OrderEditorControl OrderEditor;
    private DockBlade ProductMasterDetail;
    private DockBlade MasterDetail;

    #endregion

    #region Constructor

    public OrdersControl()
    {
        // Runs first because the element fields stay null until it assigns them.
        this.InitializeComponent();
        this.InitializeSubControlEvents();
        this.InitializeFilterContainers();
        this.InitializeCommands();
    }

    #endregion

    #region Layout

    private void InitializeComponent()
    {
        this.HorizontalAlignment = HorizontalAlignment.Stretch;
        this.VerticalAlignment = VerticalAlignment.Stretch;

        // Filter pane: search row
        this.SearchBox = new TextBox { Name = "SearchBox" };
        Grid.SetColumn(this.SearchBox, 0);
        this.SearchBox.TextChanged += this.SearchBox_TextChanged;

        this.FilterToggleButton = new Button { Name = "FilterToggleButton" };
        Grid.SetColumn(this.FilterToggleButton, 1);
        this.FilterToggleButton.Click += this.FilterToggleButton_Click;
        ToolTipService.SetToolTip(this.FilterToggleButton, "Filters");

        var searchGrid = new Grid();
        searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        searchGrid.Children.Add(this.SearchBox);
        searchGrid.Children.Add(this.FilterToggleButton);

        this.FilterChips = new ItemsControl { Name = "FilterChips" };

        // Filter pane: filter fields
        var filterHeaderText = new TextBlock();
        Grid.SetColumn(filterHeaderText, 0);
        filterHeaderText.Style = this.FindLayoutResource("BodyStrongTextBlockStyle") as Style;

        var closeFiltersButton = new Button();
        Grid.SetColumn(closeFiltersButton, 1);
        closeFiltersButton.FontFamily = this.FindLayoutResource("SymbolThemeFontFamily") as FontFamily;
        closeFiltersButton.Click += this.CloseFiltersButton_Click;
        ToolTipService.SetToolTip(closeFiltersButton, "Close");

        var filterHeaderGrid = new Grid();
        filterHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        filterHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        filterHeaderGrid.Children.Add(filterHeaderText);
        filterHeaderGrid.Children.Add(closeFiltersButton);

        this.FromPicker = new CalendarDatePicker { Name = "FromPicker" };
        Grid.SetColumn(this.FromPicker, 0);
        this.FromPicker.DateChanged += this.FromPicker_DateChanged;

        this.ToPicker = new CalendarDatePicker { Name = "ToPicker" };
        Grid.SetColumn(this.ToPicker, 1);
        this.ToPicker.DateChanged += this.ToPicker_DateChanged;

        var dateRangeGrid = new Grid();
        dateRangeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        dateRangeGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        dateRangeGrid.Children.Add(this.FromPicker);
        dateRangeGrid.Children.Add(this.ToPicker);

        this.TypeCombo = new ComboBox { Name = "TypeCombo" };
        this.TypeCombo.SelectionChanged += this.TypeCombo_SelectionChanged;

        this.StatusCombo = new ComboBox { Name = "StatusCombo" };
        this.StatusCombo.SelectionChanged += this.StatusCombo_SelectionChanged;

        var clearFiltersButton = new Button();
        clearFiltersButton.Click += this.ClearFiltersButton_Click;

        this.FilterFieldsPanel = new StackPanel { Name = "FilterFieldsPanel" };
        this.FilterFieldsPanel.Children.Add(filterHeaderGrid);
        this.FilterFieldsPanel.Children.Add(dateRangeGrid);
        this.FilterFieldsPanel.Children.Add(this.TypeCombo);
        this.FilterFieldsPanel.Children.Add(this.StatusCombo);
        this.FilterFieldsPanel.Children.Add(clearFiltersButton);

        var filterPanel = new StackPanel();
        filterPanel.Children.Add(searchGrid);
        filterPanel.Children.Add(this.FilterChips);
        filterPanel.Children.Add(this.FilterFieldsPanel);

        // Master pane: order list
        this.OrdersList = new ListView { Name = "OrdersList" };
        this.OrdersList.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("Orders") });
        this.OrdersList.SelectionChanged += this.OrdersList_SelectionChanged;
        this.OrdersList.ItemTemplate = this.FindLayoutResource("OrderListRowTemplate") as DataTemplate;
        this.OrdersList.ItemContainerStyle = this.FindLayoutResource("GaltaroListViewItemStyle") as Style;
        ScrollViewer.SetVerticalScrollBarVisibility(this.OrdersList, ScrollBarVisibility.Auto);

        this.ListSpinner = new ProgressRing { Name = "ListSpinner" };

        var listGrid = new Grid();
        listGrid.Children.Add(this.OrdersList);
        listGrid.Children.Add(this.ListSpinner);

        this.OrdersPaging = new PagingControl { Name = "OrdersPaging" };
        Grid.SetRow(this.OrdersPaging, 1);

        // Master pane: totals
        var grandTotalLabel = new TextBlock();
        Grid.SetRow(grandTotalLabel, 0);
        Grid.SetColumn(grandTotalLabel, 0);
        this.ApplyBodyFontSize(grandTotalLabel);

        var grandTotalText = new TextBlock();
        Grid.SetRow(grandTotalText, 0);
        Grid.SetColumn(grandTotalText, 1);
        grandTotalText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("GrandTotalDisplay") });
        this.ApplyBodyFontSize(grandTotalText);

        var grandBalanceLabel = new TextBlock();
        Grid.SetRow(grandBalanceLabel, 1);
        Grid.SetColumn(grandBalanceLabel, 0);
        this.ApplyBodyFontSize(grandBalanceLabel);
        grandBalanceLabel.Foreground = this.FindLayoutResource("TextFillColorSecondaryBrush") as Brush;

        var grandBalanceText = new TextBlock();
        Grid.SetRow(grandBalanceText, 1);
        Grid.SetColumn(grandBalanceText, 1);
        grandBalanceText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("GrandBalanceDisplay") });
        this.ApplyBodyFontSize(grandBalanceText);
        grandBalanceText.Foreground = this.FindLayoutResource("TextFillColorSecondaryBrush") as Brush;

        var totalsGrid = new Grid();
        Grid.SetRow(totalsGrid, 2);
        totalsGrid.Background = this.FindLayoutResource("CardBackgroundFillColorSecondaryBrush") as Brush;
        totalsGrid.BorderBrush = this.FindLayoutResource("DividerStrokeColorDefaultBrush") as Brush;
        totalsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        totalsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        totalsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        totalsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        totalsGrid.Children.Add(grandTotalLabel);
        totalsGrid.Children.Add(grandTotalText);
        totalsGrid.Children.Add(grandBalanceLabel);
        totalsGrid.Children.Add(grandBalanceText);

        var masterGrid = new Grid();
        masterGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        masterGrid.Children.Add(listGrid);
        masterGrid.Children.Add(this.OrdersPaging);
        masterGrid.Children.Add(totalsGrid);

        // Detail pane: product picking and order editing
        var directionLabel = new TextBlock();
        directionLabel.Foreground = this.FindLayoutResource("TextFillColorSecondaryBrush") as Brush;

        this.OutgoingDirectionCheck = new CheckBox { Name = "OutgoingDirectionCheck" };
        this.IncomingDirectionCheck = new CheckBox { Name = "IncomingDirectionCheck" };

        this.AddDirectionPanel = new StackPanel { Name = "AddDirectionPanel" };
        Grid.SetRow(this.AddDirectionPanel, 0);
        this.AddDirectionPanel.Children.Add(directionLabel);
        this.AddDirectionPanel.Children.Add(this.OutgoingDirectionCheck);
        this.AddDirectionPanel.Children.Add(this.IncomingDirectionCheck);

        this.OrderProductPicker = new ProductPickerControl { Name = "OrderProductPicker" };
        Grid.SetRow(this.OrderProductPicker, 1);

        var productGrid = new Grid();
        productGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        productGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        productGrid.Children.Add(this.AddDirectionPanel);
        productGrid.Children.Add(this.OrderProductPicker);

        this.OrderEditor = new OrderEditorControl { Name = "OrderEditor" };

        this.ProductMasterDetail = new DockBlade
        {
            Name = "ProductMasterDetail",
            MasterContent = productGrid,
            DetailContent = this.OrderEditor,
        };

        this.MasterDetail = new DockBlade
        {
            Name = "MasterDetail",
            FilterContent = filterPanel,
            MasterContent = masterGrid,
            DetailContent = this.ProductMasterDetail,
        };

        var rootGrid = new Grid();
        rootGrid.Children.Add(this.MasterDetail);

        this.Content = rootGrid;
    }

    private void ApplyBodyFontSize(TextBlock textBlock)
    {
        // A missing key or a non-double value leaves the TextBlock's default font size.
        if (this.FindLayoutResource("GaltaroFontSizeBody") is double bodyFontSize)
        {
            textBlock.FontSize = bodyFontSize;
        }
    }

    private object FindLayoutResource(string key)
    {
        // The control's own resources override application-wide ones with the same key. If neither
        // has the key, the result is null, and the callers' as casts pass that null on.
        if (this.Resources.TryGetValue(key, out var localResource))
        {
            return localResource;
        }

        return Application.Current.Resources.TryGetValue(key, out var appResource) ? appResource : null;
    }

    #endregion
}
