/*
 * Builds the product editor's input controls in code, with one factory method per control. Each
 * factory creates the control, stores it in the matching field, gives it a Name equal to that
 * field's name, and sets its Grid column or row. It then subscribes the control's change or click
 * handler and returns the control so the caller can place it. The fields are shared state that
 * other members reach the controls through. A factory must therefore run before its field is read,
 * and calling it again replaces the field with a new control.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl : UserControl
{
    /// <summary>
    /// Each field starts null and is set only by its Create method below, so reading one before
    /// that method runs yields null.
    /// </summary>
    private TextBox SkuBox;
    private NumberBox SrpBox;
    private ComboBox TypeCombo;
    private ComboBox CategoryCombo;
    private ComboBox StatusCombo;
    private TextBox DescriptionBox;
    private TextBox NoteBox;
    private TextBox SerialPrefixBox;
    private TextBox SerialMaskBox;
    private CheckBox VendorControlledCheck;
    private ItemsControl TagsHost;
    private ComboBox PricingCompanyCombo;
    private Button AddCompanyButton;
    private FontIcon AddCompanyIcon;
    private ListView PricesList;
    private ComboBox InventoryCompanyCombo;
    private NumberBox CostBox;
    private ComboBox LocationCombo;
    private NumberBox OptimalQtyBox;
    private NumberBox ReorderLevelBox;

    private TextBox CreateSkuBox()
    {
        SkuBox = new TextBox { Name = "SkuBox" };
        // Grid.SetColumn takes effect only once the box sits inside a Grid. Column 0 is the first,
        // so the SKU box lies left of the SRP box in column 1.
        Grid.SetColumn(SkuBox, 0);
        SkuBox.TextChanged += SkuBox_OnTextChanged;
        return SkuBox;
    }

    private NumberBox CreateSrpBox()
    {
        SrpBox = new NumberBox { Name = "SrpBox" };
        Grid.SetColumn(SrpBox, 1);
        // NumberBox reports a cleared entry as NaN in its Value, so this handler can receive NaN
        // as well as real numbers.
        SrpBox.ValueChanged += SrpBox_OnValueChanged;
        return SrpBox;
    }

    private ComboBox CreateTypeCombo()
    {
        TypeCombo = new ComboBox { Name = "TypeCombo" };
        // The type, category and status combos take columns 0, 1 and 2, so they line up side by
        // side when they share a three-column grid.
        Grid.SetColumn(TypeCombo, 0);
        TypeCombo.SelectionChanged += TypeCombo_OnSelectionChanged;
        return TypeCombo;
    }

    private ComboBox CreateCategoryCombo()
    {
        CategoryCombo = new ComboBox { Name = "CategoryCombo" };
        Grid.SetColumn(CategoryCombo, 1);
        CategoryCombo.SelectionChanged += CategoryCombo_OnSelectionChanged;
        return CategoryCombo;
    }

    private ComboBox CreateStatusCombo()
    {
        StatusCombo = new ComboBox { Name = "StatusCombo" };
        Grid.SetColumn(StatusCombo, 2);
        StatusCombo.SelectionChanged += StatusCombo_OnSelectionChanged;
        return StatusCombo;
    }

    private TextBox CreateDescriptionBox()
    {
        DescriptionBox = new TextBox { Name = "DescriptionBox" };
        DescriptionBox.TextChanged += DescriptionBox_OnTextChanged;
        return DescriptionBox;
    }

    private TextBox CreateNoteBox()
    {
        NoteBox = new TextBox { Name = "NoteBox" };
        NoteBox.TextChanged += NoteBox_OnTextChanged;
        return NoteBox;
    }

    private TextBox CreateSerialPrefixBox()
    {
        SerialPrefixBox = new TextBox { Name = "SerialPrefixBox" };
        Grid.SetColumn(SerialPrefixBox, 0);
        SerialPrefixBox.TextChanged += SerialPrefixBox_OnTextChanged;
        return SerialPrefixBox;
    }

    private TextBox CreateSerialMaskBox()
    {
        SerialMaskBox = new TextBox { Name = "SerialMaskBox" };
        Grid.SetColumn(SerialMaskBox, 1);
        SerialMaskBox.TextChanged += SerialMaskBox_OnTextChanged;
        return SerialMaskBox;
    }

    private CheckBox CreateVendorControlledCheck()
    {
        VendorControlledCheck = new CheckBox { Name = "VendorControlledCheck" };
        // CheckBox raises Checked and Unchecked as separate events, so both are wired.
        // Indeterminate is left unhandled, and a user click reaches that state only when
        // IsThreeState is set.
        VendorControlledCheck.Checked += VendorControlledCheck_OnChecked;
        VendorControlledCheck.Unchecked += VendorControlledCheck_OnUnchecked;
        return VendorControlledCheck;
    }

    private ItemsControl CreateTagsHost()
    {
        // Unlike the other factories, this one attaches no event handler and only names and stores
        // the host.
        TagsHost = new ItemsControl { Name = "TagsHost" };
        return TagsHost;
    }

    private ComboBox CreatePricingCompanyCombo()
    {
        PricingCompanyCombo = new ComboBox { Name = "PricingCompanyCombo" };
        PricingCompanyCombo.SelectionChanged += PricingCompanyCombo_OnSelectionChanged;
        return PricingCompanyCombo;
    }

    private Button CreateAddCompanyButton()
    {
        AddCompanyButton = new Button { Name = "AddCompanyButton" };
        AddCompanyButton.Click += AddCompanyButton_OnClick;
        return AddCompanyButton;
    }

    private FontIcon CreateAddCompanyIcon()
    {
        AddCompanyIcon = new FontIcon();
        // The icon font comes from the application's resource dictionary. If the key is absent or
        // holds something other than a FontFamily, the icon keeps its default font.
        if (Application.Current.Resources.TryGetValue("SymbolThemeFontFamily", out var fontFamily)
            && fontFamily is FontFamily symbolFont)
        {
            AddCompanyIcon.FontFamily = symbolFont;
        }
        return AddCompanyIcon;
    }

    private HyperlinkButton CreatePriceHyperlink()
    {
        // No field keeps this hyperlink, so each call yields a separate button that shares one
        // Click handler. That handler gets the clicked button as sender and can use it to tell the
        // buttons apart.
        var hyperlink = new HyperlinkButton();
        hyperlink.Click += PriceHyperlink_OnClick;
        return hyperlink;
    }

    private ListView CreatePricesList()
    {
        PricesList = new ListView { Name = "PricesList" };
        // Row indexes count from zero, so row 2 puts the price list in the grid's third row.
        Grid.SetRow(PricesList, 2);
        return PricesList;
    }

    private ComboBox CreateInventoryCompanyCombo()
    {
        InventoryCompanyCombo = new ComboBox { Name = "InventoryCompanyCombo" };
        InventoryCompanyCombo.SelectionChanged += InventoryCompanyCombo_OnSelectionChanged;
        return InventoryCompanyCombo;
    }

    private NumberBox CreateCostBox()
    {
        CostBox = new NumberBox { Name = "CostBox" };
        // Cost takes column 0 and location column 1, the same layout as optimal quantity and
        // reorder level below.
        Grid.SetColumn(CostBox, 0);
        CostBox.ValueChanged += CostBox_OnValueChanged;
        return CostBox;
    }

    private ComboBox CreateLocationCombo()
    {
        LocationCombo = new ComboBox { Name = "LocationCombo" };
        Grid.SetColumn(LocationCombo, 1);
        LocationCombo.SelectionChanged += LocationCombo_OnSelectionChanged;
        return LocationCombo;
    }

    private NumberBox CreateOptimalQtyBox()
    {
        OptimalQtyBox = new NumberBox { Name = "OptimalQtyBox" };
        Grid.SetColumn(OptimalQtyBox, 0);
        OptimalQtyBox.ValueChanged += OptimalQtyBox_OnValueChanged;
        return OptimalQtyBox;
    }

    private NumberBox CreateReorderLevelBox()
    {
        ReorderLevelBox = new NumberBox { Name = "ReorderLevelBox" };
        Grid.SetColumn(ReorderLevelBox, 1);
        ReorderLevelBox.ValueChanged += ReorderLevelBox_OnValueChanged;
        return ReorderLevelBox;
    }
}
