/*
 * Builds the control's visual tree in code: converters and styles go into Resources, then a card
 * with a header showing the item count and a resolve button, an info bar, an expander holding
 * filters and four bulk account pickers, and an items list. Event handlers hold only a weak
 * reference to the control.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Uno.UI;
using Uno.UI.DataBinding;
using Uno.UI.Helpers.Xaml;
using Galtaro.Shell.Helpers;

namespace QuickBooksOnline.Presentation.Shared;

public sealed partial class QboItemsResolveControl : UserControl
{
    /// <summary>
    /// The label and panel styles are created first because each account field built later reuses
    /// them.
    /// </summary>
    [UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
    [UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
    private void InitializeComponent()
    {
        var weakThis = ((IWeakReferenceProvider)this).WeakReference;

        var boolToVisibilityConverter = new BoolToVisibilityConverter();
        Resources["BoolToVisibilityConverter"] = boolToVisibilityConverter;
        Resources["MissingToBorderBrushConverter"] = new MissingToBorderBrushConverter();

        var ringStyle = new Style { TargetType = typeof(Border) };
        ringStyle.Setters.Add(new Setter(Border.BorderThicknessProperty, new Thickness(1.0)));
        ringStyle.Setters.Add(new Setter(Border.CornerRadiusProperty, new CornerRadius(6.0)));
        ringStyle.Setters.Add(new Setter(Border.PaddingProperty, new Thickness(1.0)));
        Resources["AccountFieldRingStyle"] = ringStyle;

        var panelStyle = new Style { TargetType = typeof(StackPanel) };
        panelStyle.Setters.Add(new Setter(StackPanel.SpacingProperty, 2.0));
        panelStyle.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 240.0));
        Resources["AccountFieldPanelStyle"] = panelStyle;

        var labelStyle = new Style { TargetType = typeof(TextBlock) };
        var labelFontSizeSetter = new Setter
        {
            Property = TextBlock.FontSizeProperty,
            Value = ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroFontSizeCaption", typeof(object), null)
        };
        _component_0 = labelFontSizeSetter;
        labelStyle.Setters.Add(labelFontSizeSetter);
        var labelForegroundSetter = SetterExtensions.ApplyThemeResourceUpdateValues(
            new Setter { Property = TextBlock.ForegroundProperty }, "TextFillColorSecondaryBrush", null, true, false);
        labelForegroundSetter.Value = ResourceResolverSingleton.Instance.ResolveResourceStatic("TextFillColorSecondaryBrush", typeof(object), null);
        _component_1 = labelForegroundSetter;
        labelStyle.Setters.Add(labelForegroundSetter);
        Resources["AccountFieldLabelStyle"] = labelStyle;

        var rootBorder = new Border
        {
            BorderThickness = new Thickness(1.0),
            CornerRadius = new CornerRadius(6.0),
            Padding = new Thickness(16.0)
        };
        ApplyResource(rootBorder, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", true);
        _component_24 = rootBorder;

        var contentPanel = new StackPanel { Spacing = 12.0 };

        var headerGrid = new Grid();
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });

        var titlePanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8.0 };
        var titleIcon = new FontIcon
        {
            Glyph = "\uE7BA",
            FontSize = 16.0,
            VerticalAlignment = VerticalAlignment.Center
        };
        ApplyResource(titleIcon, IconElement.ForegroundProperty, "SystemFillColorCautionBrush", true);
        _component_2 = titleIcon;
        titlePanel.Children.Add(titleIcon);

        var titleText = new TextBlock
        {
            Text = "Items",
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center
        };
        ApplyResource(titleText, TextBlock.FontSizeProperty, "GaltaroFontSizeTitle", false);
        _component_3 = titleText;
        titlePanel.Children.Add(titleText);

        var countText = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        countText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ItemCount"), Source = this });
        ApplyResource(countText, TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false);
        ApplyResource(countText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true);
        _component_4 = countText;
        titlePanel.Children.Add(countText);

        Grid.SetColumn(titlePanel, 0);
        headerGrid.Children.Add(titlePanel);

        var resolvePanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8.0 };
        var resolvingRing = new ProgressRing { Width = 16.0, Height = 16.0 };
        resolvingRing.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsResolving"), Source = this });
        resolvingRing.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("IsResolving"),
            Source = this,
            Converter = boolToVisibilityConverter
        });
        _component_5 = resolvingRing;
        resolvePanel.Children.Add(resolvingRing);

        var resolveButton = new Button { Content = "Resolve Items" };
        ApplyResource(resolveButton, FrameworkElement.StyleProperty, "AccentButtonStyle", false);
        resolveButton.Click += new __QboItemsResolveControl_5403e9a1372a798ca89108d07dd96ba8.__UseConΞ0_BorΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_But_Cli_Click_Handler(weakThis).Invoke;
        _component_6 = resolveButton;
        resolvePanel.Children.Add(resolveButton);

        Grid.SetColumn(resolvePanel, 1);
        headerGrid.Children.Add(resolvePanel);
        contentPanel.Children.Add(headerGrid);

        NoInventoryInfoBar = new InfoBar
        {
            Name = "NoInventoryInfoBar",
            IsOpen = false,
            IsClosable = false,
            Severity = InfoBarSeverity.Informational,
            Title = "This QuickBooks company doesn't track inventory"
        };
        contentPanel.Children.Add(NoInventoryInfoBar);

        BatchExpander = new Expander
        {
            Name = "BatchExpander",
            IsExpanded = false,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch
        };

        var expanderHeader = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
        expanderHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
        expanderHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
        expanderHeader.Children.Add(new TextBlock
        {
            Text = "Expand to Filter & batch updates",
            VerticalAlignment = VerticalAlignment.Center
        });

        FilterSummaryText = new TextBlock
        {
            Name = "FilterSummaryText",
            Margin = new Thickness(12.0, 0.0, 0.0, 0.0),
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(FilterSummaryText, 1);
        ApplyResource(FilterSummaryText, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false);
        ApplyResource(FilterSummaryText, TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", true);
        _component_7 = FilterSummaryText;
        expanderHeader.Children.Add(FilterSummaryText);
        BatchExpander.Header = expanderHeader;

        var batchPanel = new StackPanel { Spacing = 12.0 };

        var filterPanel = new Galtaro.Shell.Controls.WrapPanel { ColumnSpacing = 8.0, RowSpacing = 8.0 };

        SearchBox = new AutoSuggestBox
        {
            Name = "SearchBox",
            MinWidth = 220.0,
            QueryIcon = new SymbolIcon { Symbol = Symbol.Find },
            PlaceholderText = "Search name or SKU..."
        };
        SearchBox.TextChanged += new __QboItemsResolveControl_5403e9a1372a798ca89108d07dd96ba8.__UseConΞ0_BorΞ0_StaPanΞ2_ExpΞ0_StaPanΞ0_WraPanΞ0_AutSugBox_TexCha_TextChanged_Handler(weakThis).Invoke;
        filterPanel.Children.Add(SearchBox);

        TypeFilterBox = new ComboBox
        {
            Name = "TypeFilterBox",
            MinWidth = 150.0
        };
        TypeFilterBox.Items.Add(new ComboBoxItem { Content = "All types" });
        TypeFilterBox.Items.Add(new ComboBoxItem { Content = "Inventory" });
        TypeFilterBox.Items.Add(new ComboBoxItem { Content = "Non-Inventory" });
        TypeFilterBox.Items.Add(new ComboBoxItem { Content = "Service" });
        TypeFilterBox.SelectedIndex = 0;
        TypeFilterBox.SelectionChanged += new __QboItemsResolveControl_5403e9a1372a798ca89108d07dd96ba8.__UseConΞ0_BorΞ0_StaPanΞ2_ExpΞ0_StaPanΞ0_WraPanΞ1_ComBox_SelCha_SelectionChanged_Handler(weakThis).Invoke;
        filterPanel.Children.Add(TypeFilterBox);

        MissingOnlyBox = new CheckBox
        {
            Name = "MissingOnlyBox",
            Content = "Missing accounts only",
            IsChecked = false,
            VerticalAlignment = VerticalAlignment.Center
        };
        MissingOnlyBox.Checked += new __QboItemsResolveControl_5403e9a1372a798ca89108d07dd96ba8.__UseConΞ0_BorΞ0_StaPanΞ2_ExpΞ0_StaPanΞ0_WraPanΞ2_CheBox_Che_Checked_Handler(weakThis).Invoke;
        MissingOnlyBox.Unchecked += new __QboItemsResolveControl_5403e9a1372a798ca89108d07dd96ba8.__UseConΞ0_BorΞ0_StaPanΞ2_ExpΞ0_StaPanΞ0_WraPanΞ2_CheBox_Unc_Unchecked_Handler(weakThis).Invoke;
        filterPanel.Children.Add(MissingOnlyBox);

        batchPanel.Children.Add(filterPanel);

        var bulkBorder = new Border
        {
            BorderThickness = new Thickness(1.0),
            CornerRadius = new CornerRadius(4.0),
            Padding = new Thickness(12.0)
        };
        ApplyResource(bulkBorder, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", true);
        ApplyResource(bulkBorder, Border.BackgroundProperty, "ControlFillColorTertiaryBrush", true);
        _component_22 = bulkBorder;

        var bulkPanel = new StackPanel { Spacing = 8.0 };
        var bulkTitle = new TextBlock
        {
            Text = "Set accounts on all shown items",
            FontWeight = FontWeights.SemiBold
        };
        ApplyResource(bulkTitle, TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false);
        _component_8 = bulkTitle;
        bulkPanel.Children.Add(bulkTitle);

        var accountsPanel = new Galtaro.Shell.Controls.WrapPanel { ColumnSpacing = 8.0, RowSpacing = 8.0 };

        var incomeField = CreateAccountField("Income Account", "BulkIncomeBox", "Select income account...", "IncomeAccounts", panelStyle, labelStyle, out var incomeLabel, out var incomeBox);
        _component_9 = incomeLabel;
        _component_10 = incomeBox;
        BulkIncomeBox = incomeBox;
        _component_11 = incomeField;
        accountsPanel.Children.Add(incomeField);

        var cogsField = CreateAccountField("COGS Account", "BulkCogsBox", "Select COGS account...", "CogsAccounts", panelStyle, labelStyle, out var cogsLabel, out var cogsBox);
        _component_12 = cogsLabel;
        _component_13 = cogsBox;
        BulkCogsBox = cogsBox;
        _component_14 = cogsField;
        accountsPanel.Children.Add(cogsField);

        var assetField = CreateAccountField("Asset Account", "BulkAssetBox", "Select asset account...", "AssetAccounts", panelStyle, labelStyle, out var assetLabel, out var assetBox);
        _component_15 = assetLabel;
        _component_16 = assetBox;
        BulkAssetBox = assetBox;
        _component_17 = assetField;
        accountsPanel.Children.Add(assetField);

        var expenseField = CreateAccountField("Expense Account", "BulkExpenseBox", "Select expense account...", "ExpenseAccounts", panelStyle, labelStyle, out var expenseLabel, out var expenseBox);
        _component_18 = expenseLabel;
        _component_19 = expenseBox;
        BulkExpenseBox = expenseBox;
        _component_20 = expenseField;
        accountsPanel.Children.Add(expenseField);

        bulkPanel.Children.Add(accountsPanel);

        var applyPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8.0 };
        ApplyToShownButton = new Button
        {
            Name = "ApplyToShownButton",
            Content = "Apply to shown items"
        };
        ApplyToShownButton.Click += new __QboItemsResolveControl_5403e9a1372a798ca89108d07dd96ba8.__UseConΞ0_BorΞ0_StaPanΞ2_ExpΞ0_StaPanΞ1_BorΞ0_StaPanΞ2_StaPanΞ0_But_Cli_Click_Handler(weakThis).Invoke;
        applyPanel.Children.Add(ApplyToShownButton);

        ApplyResultText = new TextBlock
        {
            Name = "ApplyResultText",
            VerticalAlignment = VerticalAlignment.Center
        };
        ApplyResource(ApplyResultText, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false);
        ApplyResource(ApplyResultText, TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", true);
        _component_21 = ApplyResultText;
        applyPanel.Children.Add(ApplyResultText);

        bulkPanel.Children.Add(applyPanel);
        bulkBorder.Child = bulkPanel;
        batchPanel.Children.Add(bulkBorder);

        BatchExpander.Content = batchPanel;
        contentPanel.Children.Add(BatchExpander);

        NoMatchesText = new TextBlock
        {
            Name = "NoMatchesText",
            Text = "No items match the current filter.",
            Visibility = Visibility.Collapsed
        };
        ApplyResource(NoMatchesText, TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false);
        ApplyResource(NoMatchesText, TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", true);
        _component_23 = NoMatchesText;
        contentPanel.Children.Add(NoMatchesText);

        ItemsList = new ItemsRepeater
        {
            Name = "ItemsList",
            Layout = new StackLayout { Spacing = 4.0 },
            ItemTemplate = new DataTemplate(this, (NewFrameworkTemplateBuilder)Build_UseConΞ0_BorΞ0_StaPanΞ4_IteRep_IteTemΞ0_DatTem)
        };
        contentPanel.Children.Add(ItemsList);

        rootBorder.Child = contentPanel;
        Content = rootBorder;

        Name = "ItemsControlRoot";
        ItemsControlRoot = this;

        Bindings = new QboItemsResolveControl_Bindings(this);
        Loading += __UpdateBindingsAndResources;
    }

    private StackPanel CreateAccountField(string label, string boxName, string placeholder, string itemsSourcePath, Style panelStyle, Style labelStyle, out TextBlock labelText, out ComboBox accountBox)
    {
        var field = new StackPanel { Style = panelStyle };

        labelText = new TextBlock
        {
            Text = label,
            Style = labelStyle
        };
        field.Children.Add(labelText);

        accountBox = new ComboBox
        {
            Name = boxName,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            PlaceholderText = placeholder,
            DisplayMemberPath = "FullyQualifiedName"
        };
        ApplyResource(accountBox, Control.FontSizeProperty, "GaltaroFontSizeBody", false);
        // Each picker's list binds to the control property named by itemsSourcePath and shows each
        // account's FullyQualifiedName.
        accountBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath(itemsSourcePath), Source = this });
        field.Children.Add(accountBox);

        return field;
    }

    private static void ApplyResource(DependencyObject target, DependencyProperty property, string key, bool isThemeResource)
    {
        ResourceResolverSingleton.Instance.ApplyResource(target, property, key, isThemeResource, false, null);
    }
}
