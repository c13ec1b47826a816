/*
 * Builds in code, not markup, the card shown for each item in a resolve list. Each card has a
 * header (status icon, item details, inventory and bundle options, status badge) and then account
 * pickers. Every element binds to properties of the card's data context, and boolean flags decide
 * which sections are visible. Resources are looked up in the control's own dictionary first, then
 * the application's. Account selections do not write back through bindings; they go to the
 * selection handlers passed into each field.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Windows.UI.Text;
using Galtaro.Common;
using Galtaro.Data.Dto;
using Galtaro.Shell.Controls;

namespace QuickBooksOnline.Presentation.Shared;

public sealed partial class QboItemsResolveControl : UserControl
{
    public QboItemsResolveControl()
    {
        // The data context is set before InitializeComponent, so bindings in the control's markup
        // see the settings object as soon as they are created. Cards built by the template take
        // their data context from their list item instead.
        this.DataContext = new QboItemsResolveSettings();
        this.InitializeComponent();
    }

    // Template for one item card in the items list.
    public DataTemplate ItemCardTemplate => new DataTemplate(() => BuildItemCard());

    /// <summary>
    /// A key defined in the control's own Resources overrides an application-wide resource with the
    /// same name.
    /// </summary>
    private object FindResource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

    /// <summary>
    /// Binds against the current data context, one-way by default and with no converter unless one
    /// is given.
    /// </summary>
    private static Binding Bind(string path, BindingMode mode = BindingMode.OneWay, IValueConverter converter = null) =>
        new Binding { Path = new PropertyPath(path), Mode = mode, Converter = converter };

    /// <summary>
    /// Uses the shared bool-to-visibility converter, so the bound path must be a boolean property
    /// of the item.
    /// </summary>
    private void BindVisibility(FrameworkElement element, string path) =>
        element.SetBinding(VisibilityProperty, Bind(path, converter: (IValueConverter)FindResource("BoolToVisibilityConverter")));

    /// <summary>
    /// The caption-size resource must be a double, or this cast fails.
    /// </summary>
    private double CaptionFontSize => (double)FindResource("GaltaroFontSizeCaption");

    private Brush BrushResource(string key) => (Brush)FindResource(key);

    /// <summary>
    /// Gives caption-sized text a themed brush; callers then add wrapping, style or a binding as
    /// they need.
    /// </summary>
    private TextBlock CaptionText(string foregroundKey)
    {
        return new TextBlock
        {
            FontSize = CaptionFontSize,
            Foreground = BrushResource(foregroundKey),
        };
    }

    private Border BuildItemCard()
    {
        var card = new Border
        {
            Padding = new Thickness(10, 8, 10, 8),
            CornerRadius = new CornerRadius(4),
            BorderThickness = new Thickness(1),
            BorderBrush = BrushResource("CardStrokeColorDefaultBrush"),
            Background = BrushResource("CardBackgroundFillColorDefaultBrush"),
        };
        // Binding Opacity to RowOpacity lets the item dim its whole card, account fields included.
        card.SetBinding(OpacityProperty, Bind("RowOpacity"));

        var content = new StackPanel { Spacing = 6 };
        content.Children.Add(BuildHeader());
        content.Children.Add(BuildAccountFields());
        card.Child = content;
        return card;
    }

    /// <summary>
    /// Three columns: auto for the status icon, star for the details so they take whatever width
    /// remains, and auto for the badge.
    /// </summary>
    private Grid BuildHeader()
    {
        var header = new Grid { ColumnSpacing = 12 };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // Status icons
        var status = new Grid { VerticalAlignment = VerticalAlignment.Center, Width = 24 };
        // The ring and both icons sit stacked in the same 24-wide cell. The item's IsResolving,
        // IsResolved and HasError flags decide which ones show.
        var ring = new ProgressRing { IsActive = true, Width = 18, Height = 18 };
        BindVisibility(ring, "IsResolving");
        status.Children.Add(ring);

        var resolvedIcon = new FontIcon
        {
            Glyph = "\uE73E",
            FontSize = 18,
            Foreground = BrushResource("SystemFillColorSuccessBrush"),
        };
        ToolTipService.SetToolTip(resolvedIcon, "Resolved");
        BindVisibility(resolvedIcon, "IsResolved");
        status.Children.Add(resolvedIcon);

        var errorIcon = new FontIcon
        {
            Glyph = "\uE711",
            FontSize = 18,
            Foreground = BrushResource("SystemFillColorCriticalBrush"),
        };
        // Unlike the fixed "Resolved" tooltip, the error tooltip shows the item's current
        // ErrorMessage.
        errorIcon.SetBinding(ToolTipService.ToolTipProperty, Bind("ErrorMessage"));
        BindVisibility(errorIcon, "HasError");
        status.Children.Add(errorIcon);

        Grid.SetColumn(status, 0);
        header.Children.Add(status);

        // Item details
        var details = new StackPanel { Spacing = 2 };

        var name = new TextBlock { FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, FontSize = 13 };
        name.SetBinding(TextBlock.TextProperty, Bind("Name"));
        details.Children.Add(name);

        var description = CaptionText("TextFillColorSecondaryBrush");
        description.TextWrapping = TextWrapping.Wrap;
        description.SetBinding(TextBlock.TextProperty, Bind("Description"));
        BindVisibility(description, "HasDescription");
        details.Children.Add(description);

        var skuLine = CaptionText("TextFillColorTertiaryBrush");
        // Run is not a FrameworkElement and has no SetBinding method, so its bindings go through
        // BindingOperations.
        var sku = new Run();
        BindingOperations.SetBinding(sku, Run.TextProperty, Bind("Sku"));
        var productType = new Run();
        BindingOperations.SetBinding(productType, Run.TextProperty, Bind("ProductType"));
        // The fixed runs and the bound runs together read, for Sku "A12" and ProductType
        // "Inventory", as "SKU: A12  | Type: Inventory", with two spaces before the bar.
        skuLine.Inlines.Add(new Run { Text = "SKU:" });
        skuLine.Inlines.Add(new Run { Text = " " });
        skuLine.Inlines.Add(sku);
        skuLine.Inlines.Add(new Run { Text = " " });
        skuLine.Inlines.Add(new Run { Text = " | Type:" });
        skuLine.Inlines.Add(new Run { Text = " " });
        skuLine.Inlines.Add(productType);
        details.Children.Add(skuLine);

        var downgradeNote = CaptionText("TextFillColorTertiaryBrush");
        downgradeNote.TextWrapping = TextWrapping.Wrap;
        downgradeNote.FontStyle = FontStyle.Italic;
        downgradeNote.SetBinding(TextBlock.TextProperty, Bind("InventoryDowngradeNote"));
        // The italic downgrade note appears only when the item reports it has one.
        BindVisibility(downgradeNote, "HasInventoryDowngradeNote");
        details.Children.Add(downgradeNote);

        // Both added panels hide themselves through their own visibility flags, so usually neither
        // takes up space.
        details.Children.Add(BuildInventoryStartDateOffer());
        details.Children.Add(BuildBundleChoice());

        Grid.SetColumn(details, 1);
        header.Children.Add(details);

        // Status badge
        var statusText = new TextBlock
        {
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            FontSize = CaptionFontSize,
        };
        statusText.SetBinding(TextBlock.TextProperty, Bind("DisplayStatus"));
        var badge = new Border
        {
            Padding = new Thickness(6, 2, 6, 2),
            CornerRadius = new CornerRadius(3),
            VerticalAlignment = VerticalAlignment.Center,
            Background = BrushResource("ControlFillColorTertiaryBrush"),
            Child = statusText,
        };
        // The badge sits in the right-hand auto column and always shows the item's DisplayStatus
        // text.
        Grid.SetColumn(badge, 2);
        header.Children.Add(badge);

        return header;
    }

    private StackPanel BuildInventoryStartDateOffer()
    {
        var panel = new StackPanel { Spacing = 3, Margin = new Thickness(0, 4, 0, 0) };

        var backdate = new CheckBox
        {
            Content = "Backdate the QuickBooks inventory start date",
            MinWidth = 0,
        };
        // Two-way binding writes the user's choice back to BackdateInventoryStart.
        backdate.SetBinding(CheckBox.IsCheckedProperty, Bind("BackdateInventoryStart", BindingMode.TwoWay));
        panel.Children.Add(backdate);

        var note = CaptionText("TextFillColorTertiaryBrush");
        note.TextWrapping = TextWrapping.Wrap;
        note.SetBinding(TextBlock.TextProperty, Bind("InventoryStartDateNote"));
        panel.Children.Add(note);

        // The whole offer, checkbox and note together, is hidden unless HasInventoryStartDateOffer
        // is true.
        BindVisibility(panel, "HasInventoryStartDateOffer");
        return panel;
    }

    /// <summary>
    /// Shown only when IsLinkedToBundle is true. Inside it, the new-name box also needs
    /// HasBundleChoice.
    /// </summary>
    private StackPanel BuildBundleChoice()
    {
        var panel = new StackPanel { Spacing = 3, Margin = new Thickness(0, 4, 0, 0) };

        var prompt = CaptionText("SystemFillColorCautionBrush");
        prompt.TextWrapping = TextWrapping.Wrap;
        prompt.SetBinding(TextBlock.TextProperty, Bind("BundlePrompt"));
        panel.Children.Add(prompt);

        // Both options bind the same group name from the item. They exclude each other within a
        // card, and if items supply distinct names, each card's choice stays independent of the
        // other cards.
        panel.Children.Add(BuildBundleOption("RenameGaltaroLabel", "RenameGaltaroSelected"));
        panel.Children.Add(BuildBundleOption("RenameBundleLabel", "RenameBundleSelected"));

        var newName = new TextBox
        {
            PlaceholderText = "New name",
            MaxWidth = 360,
            HorizontalAlignment = HorizontalAlignment.Left,
            FontSize = CaptionFontSize,
        };
        // PropertyChanged pushes every keystroke into BundleNewName, instead of waiting for the
        // box to lose focus.
        newName.SetBinding(TextBox.TextProperty, new Binding
        {
            Path = new PropertyPath("BundleNewName"),
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
        });
        BindVisibility(newName, "HasBundleChoice");
        panel.Children.Add(newName);

        var appliedNote = CaptionText("TextFillColorTertiaryBrush");
        // This fixed text tells the user that the choices above take effect only when Resolve
        // Items is clicked.
        appliedNote.Text = "Applied when you click Resolve Items.";
        panel.Children.Add(appliedNote);

        BindVisibility(panel, "IsLinkedToBundle");
        return panel;
    }

    /// <summary>
    /// Content, group name and checked state all come from the item. Checked state is two-way, so
    /// selecting one option writes true to its flag.
    /// </summary>
    private RadioButton BuildBundleOption(string labelPath, string selectedPath)
    {
        var option = new RadioButton
        {
            VerticalContentAlignment = VerticalAlignment.Center,
            MinWidth = 0,
            MinHeight = 24,
            Padding = new Thickness(8, 0, 0, 0),
            FontSize = CaptionFontSize,
        };
        option.SetBinding(ContentControl.ContentProperty, Bind(labelPath));
        option.SetBinding(RadioButton.GroupNameProperty, Bind("BundleGroupName"));
        option.SetBinding(RadioButton.IsCheckedProperty, Bind(selectedPath, BindingMode.TwoWay));
        return option;
    }

    private WrapPanel BuildAccountFields()
    {
        // A wrap panel moves fields onto a new row when the card is too narrow to hold them side
        // by side.
        var fields = new WrapPanel { ColumnSpacing = 12, RowSpacing = 6 };

        fields.Children.Add(BuildAccountField("Income Account", "IncomeAccountPlaceholder", "IncomeAccounts",
            "IncomeAccountId", "IsIncomeAccountMissing", IncomeAccount_SelectionChanged));

        var cogs = BuildAccountField("COGS Account", "CogsAccountPlaceholder", "CogsAccounts",
            "CogsAccountId", "IsCogsAccountMissing", CogsAccount_SelectionChanged);
        // COGS and asset fields appear only when NeedsInventoryAccounts is true; the expense field
        // uses IsNonInventory instead.
        BindVisibility(cogs, "NeedsInventoryAccounts");
        fields.Children.Add(cogs);

        var asset = BuildAccountField("Asset Account", "AssetAccountPlaceholder", "AssetAccounts",
            "AssetAccountId", "IsAssetAccountMissing", AssetAccount_SelectionChanged);
        var invalidAsset = CaptionText("SystemFillColorCriticalBrush");
        invalidAsset.Text = "QuickBooks won't accept this account for an inventory item — it needs Detail Type \"Inventory\". Pick another.";
        invalidAsset.TextWrapping = TextWrapping.Wrap;
        BindVisibility(invalidAsset, "IsAssetAccountInvalidForInventory");
        // The warning is appended inside the asset field's panel, below its picker, and shows only
        // when IsAssetAccountInvalidForInventory is true.
        asset.Children.Add(invalidAsset);
        BindVisibility(asset, "NeedsInventoryAccounts");
        fields.Children.Add(asset);

        // Non-inventory items keep their expense account in the COGS slot.
        var expense = BuildAccountField("Expense Account", "ExpenseAccountPlaceholder", "ExpenseAccounts",
            "CogsAccountId", null, ExpenseAccount_SelectionChanged);
        BindVisibility(expense, "IsNonInventory");
        fields.Children.Add(expense);

        return fields;
    }

    /// <summary>
    /// Builds a labelled picker that lists accounts by FullyQualifiedName and reports their Id as
    /// the selected value. The selected-value binding is one-way, so any update to the item must
    /// come from the selectionChanged handler.
    /// </summary>
    private StackPanel BuildAccountField(string label, string placeholderPath, string itemsPath, string selectedPath,
        string missingPath, SelectionChangedEventHandler selectionChanged)
    {
        var panel = new StackPanel { Style = (Style)FindResource("AccountFieldPanelStyle") };

        panel.Children.Add(new TextBlock
        {
            Text = label,
            Style = (Style)FindResource("AccountFieldLabelStyle"),
        });

        var comboBox = new ComboBox
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            DisplayMemberPath = "FullyQualifiedName",
            SelectedValuePath = "Id",
            FontSize = (double)FindResource("GaltaroFontSizeBody"),
        };
        comboBox.SetBinding(ComboBox.PlaceholderTextProperty, Bind(placeholderPath));
        comboBox.SetBinding(ItemsControl.ItemsSourceProperty, Bind(itemsPath));
        comboBox.SetBinding(ComboBox.SelectedValueProperty, Bind(selectedPath));
        comboBox.SelectionChanged += selectionChanged;

        var ring = new Border
        {
            Style = (Style)FindResource("AccountFieldRingStyle"),
            Child = comboBox,
        };
        // With a path given, the converter turns the item's missing flag into the ring's border
        // brush.
        if (missingPath != null)
        {
            ring.SetBinding(Border.BorderBrushProperty,
                Bind(missingPath, converter: (IValueConverter)FindResource("MissingToBorderBrushConverter")));
        }
        panel.Children.Add(ring);

        return panel;
    }
}
