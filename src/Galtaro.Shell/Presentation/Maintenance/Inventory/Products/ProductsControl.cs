/*
 * Builds the products maintenance screen's whole visual tree in code: a fixed-width list pane on
 * the left and a tabbed editor pane on the right. InitializeComponent calls the two pane builders.
 * Those call one builder per editor tab and a set of small static factories for panels, field
 * grids, section headers, add buttons and dividers. Every named control is stored in a field of
 * the class and has its change or click event wired here, so handlers elsewhere in the class reach
 * the controls through those fields. Several elements start collapsed or inactive, so at first the
 * editor shows only its title and placeholder until other code switches visibility.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products
{
    public sealed partial class ProductsControl : UserControl
    {
        /// <summary>
        /// Lays out two columns: the list pane gets exactly 320 pixels and the editor pane takes
        /// all remaining width. For example, a 1000-pixel-wide control with 16 padding on each side
        /// and 16 column spacing leaves 1000 - 32 - 320 - 16 = 632 pixels for the editor.
        /// </summary>
        private void InitializeComponent()
        {
            var root = new Grid
            {
                Padding = new Thickness(16),
                ColumnSpacing = 16,
            };
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(320, GridUnitType.Pixel) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            root.Children.Add(BuildListPane());
            root.Children.Add(BuildEditorPane());

            Content = root;
        }

        /// <summary>
        /// Builds the left pane as three rows: header, search box, and a star row that gives the
        /// list all remaining height, so the ListView scrolls itself instead of growing past the
        /// window.
        /// </summary>
        private Grid BuildListPane()
        {
            var pane = new Grid { RowSpacing = 8 };
            AddRows(pane, GridLength.Auto, GridLength.Auto, new GridLength(1, GridUnitType.Star));

            var header = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 12,
            };
            // The title size is read from application resources, so it matches the editor title,
            // which uses the same key.
            header.Children.Add(new TextBlock
            {
                Text = "Products",
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = AppResource<double>("GaltaroFontSizeDialogTitle"),
            });
            // CreateAddButton already attaches NewProduct_Click, so attaching it again here would
            // make one click run the handler twice; the glyph is 16, slightly larger than the 14
            // used in section headers.
            var newProductButton = CreateAddButton(16, NewProduct_Click);
            newProductButton.VerticalAlignment = VerticalAlignment.Center;
            // The button shows only an icon, so the tooltip is its only text label.
            ToolTipService.SetToolTip(newProductButton, "New product");
            header.Children.Add(newProductButton);
            Grid.SetRow(header, 0);
            pane.Children.Add(header);

            SearchBox = new TextBox
            {
                Name = "SearchBox",
                PlaceholderText = "Search by SKU, name, description…",
            };
            // The handler is raised on every text change; this box does no filtering of the list
            // itself.
            SearchBox.TextChanged += SearchBox_TextChanged;
            Grid.SetRow(SearchBox, 1);
            pane.Children.Add(SearchBox);

            // The spinner and the list share listHost's single cell and overlap; the list is added
            // second, so it is drawn above the spinner. The spinner starts inactive, so it shows
            // nothing until code sets IsActive.
            var listHost = new Grid();
            ListSpinner = new ProgressRing
            {
                Name = "ListSpinner",
                IsActive = false,
                Width = 32,
                Height = 32,
            };
            listHost.Children.Add(ListSpinner);

            // Single selection means SelectionChanged reports at most one chosen product at a
            // time; each row's look comes from the builder method passed to DataTemplate along
            // with this control.
            ProductList = new ListView
            {
                Name = "ProductList",
                SelectionMode = ListViewSelectionMode.Single,
                ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ0_GriΞ2_GriΞ1_LisVie_IteTemΞ0_DatTem),
            };
            ProductList.SelectionChanged += ProductList_SelectionChanged;
            listHost.Children.Add(ProductList);
            Grid.SetRow(listHost, 2);
            pane.Children.Add(listHost);

            Grid.SetColumn(pane, 0);
            return pane;
        }

        /// <summary>
        /// Builds the right pane as a title row, a star body row for the editor and an auto row for
        /// the action bar, so the bar stays at the bottom while the tabs take the height between.
        /// </summary>
        private Grid BuildEditorPane()
        {
            var pane = new Grid { RowSpacing = 8 };
            AddRows(pane, GridLength.Auto, new GridLength(1, GridUnitType.Star), GridLength.Auto);

            // The title starts with a prompt and trims long text with an ellipsis, so a long
            // product name stays on one line within the pane's width.
            EditorTitle = new TextBlock
            {
                Name = "EditorTitle",
                Text = "Select a product",
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
                FontSize = AppResource<double>("GaltaroFontSizeDialogTitle"),
            };
            Grid.SetRow(EditorTitle, 0);
            pane.Children.Add(EditorTitle);

            // The spinner, placeholder and tab view all sit in the body grid's one cell and
            // overlap. The tabs start collapsed, so only the placeholder shows until other code
            // changes their visibility.
            var body = new Grid();
            EditorSpinner = new ProgressRing
            {
                Name = "EditorSpinner",
                IsActive = false,
                Width = 40,
                Height = 40,
            };
            body.Children.Add(EditorSpinner);

            EditorPlaceholder = new TextBlock
            {
                Name = "EditorPlaceholder",
                Text = "Select a product from the list, or create a new one.",
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Opacity = 0.6,
            };
            body.Children.Add(EditorPlaceholder);

            // With the add button hidden, reordering and dragging off, and each tab made
            // non-closable in CreateTab, the six tabs stay fixed in the order added below.
            EditorTabs = new TabView
            {
                Name = "EditorTabs",
                Visibility = Visibility.Collapsed,
                IsAddTabButtonVisible = false,
                CanReorderTabs = false,
                CanDragTabs = false,
            };
            // Form-style tabs are wrapped in a ScrollViewer because a StackPanel never scrolls on
            // its own. The list-based tabs are grids whose star row sizes their ListView; inside a
            // ScrollViewer that list would get unbounded height and stop scrolling by itself.
            EditorTabs.TabItems.Add(CreateTab("General", CreateScrollPage(BuildGeneralPanel())));
            EditorTabs.TabItems.Add(CreateTab("Pricing", BuildPricingGrid()));
            EditorTabs.TabItems.Add(CreateTab("Inventory", CreateScrollPage(BuildInventoryPanel())));
            EditorTabs.TabItems.Add(CreateTab("Type Settings", CreateScrollPage(BuildTypeSettingsPanel())));
            EditorTabs.TabItems.Add(CreateTab("Bundle", BuildBundleGrid()));
            EditorTabs.TabItems.Add(CreateTab("Commissions", BuildCommissionsGrid()));
            body.Children.Add(EditorTabs);
            Grid.SetRow(body, 1);
            pane.Children.Add(body);

            // The action bar starts collapsed, with the title its delete confirmation uses; its
            // save, cancel and delete requests go to handlers of this control.
            ActionBar = new EditorActionBar
            {
                Name = "ActionBar",
                Margin = new Thickness(0, 8, 0, 0),
                Visibility = Visibility.Collapsed,
                DeleteConfirmTitle = "Confirm Deletion",
            };
            Grid.SetRow(ActionBar, 2);
            ActionBar.SaveRequested += ActionBar_SaveRequested;
            ActionBar.CancelRequested += ActionBar_CancelRequested;
            ActionBar.DeleteRequested += ActionBar_DeleteRequested;
            pane.Children.Add(ActionBar);

            Grid.SetColumn(pane, 1);
            return pane;
        }

        /// <summary>
        /// Builds the General tab as a vertical form of single fields and multi-column rows.
        /// MaxLength caps what can be typed, e.g. 200 characters for the name and 2000 for
        /// description and note.
        /// </summary>
        private StackPanel BuildGeneralPanel()
        {
            var panel = CreateFormPanel(12);

            NameBox = new TextBox
            {
                Name = "NameBox",
                Header = "Name",
                MaxLength = 200,
            };
            NameBox.TextChanged += NameBox_TextChanged;
            panel.Children.Add(NameBox);

            var skuRow = CreateFieldGrid(2);
            SkuBox = new TextBox
            {
                Name = "SkuBox",
                Header = "SKU",
                MaxLength = 100,
            };
            Grid.SetColumn(SkuBox, 0);
            SkuBox.TextChanged += SkuBox_TextChanged;
            skuRow.Children.Add(SkuBox);

            // Minimum 0 keeps the price from going below zero, and with spin buttons hidden the
            // value can only be typed.
            SrpBox = new NumberBox
            {
                Name = "SrpBox",
                Header = "Suggested Retail Price",
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
                Minimum = 0,
            };
            Grid.SetColumn(SrpBox, 1);
            SrpBox.ValueChanged += SrpBox_ValueChanged;
            skuRow.Children.Add(SrpBox);
            panel.Children.Add(skuRow);

            // Three equal columns hold type, category and status. Each combo shows its items' Name
            // property, so the objects placed in them need one. Stretch makes each combo fill its
            // column instead of sizing to its text.
            var classificationRow = CreateFieldGrid(3);
            TypeCombo = new ComboBox
            {
                Name = "TypeCombo",
                Header = "Type",
                DisplayMemberPath = "Name",
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            Grid.SetColumn(TypeCombo, 0);
            TypeCombo.SelectionChanged += TypeCombo_SelectionChanged;
            classificationRow.Children.Add(TypeCombo);

            CategoryCombo = new ComboBox
            {
                Name = "CategoryCombo",
                Header = "Category",
                DisplayMemberPath = "Name",
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            Grid.SetColumn(CategoryCombo, 1);
            CategoryCombo.SelectionChanged += CategoryCombo_SelectionChanged;
            classificationRow.Children.Add(CategoryCombo);

            StatusCombo = new ComboBox
            {
                Name = "StatusCombo",
                Header = "Status",
                DisplayMemberPath = "Name",
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            Grid.SetColumn(StatusCombo, 2);
            StatusCombo.SelectionChanged += StatusCombo_SelectionChanged;
            classificationRow.Children.Add(StatusCombo);
            panel.Children.Add(classificationRow);

            // Description and note accept Enter for new lines and wrap. Their fixed heights of 72
            // and 60 keep the form from growing as text is added; the text scrolls inside the box
            // instead.
            DescriptionBox = new TextBox
            {
                Name = "DescriptionBox",
                Header = "Description",
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                Height = 72,
                MaxLength = 2000,
            };
            DescriptionBox.TextChanged += DescriptionBox_TextChanged;
            panel.Children.Add(DescriptionBox);

            NoteBox = new TextBox
            {
                Name = "NoteBox",
                Header = "Note",
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                Height = 60,
                MaxLength = 2000,
            };
            NoteBox.TextChanged += NoteBox_TextChanged;
            panel.Children.Add(NoteBox);

            var serialRow = CreateFieldGrid(2);
            // Prefix and mask share one two-column row; both are plain text capped at 50
            // characters.
            SerialPrefixBox = new TextBox
            {
                Name = "SerialPrefixBox",
                Header = "Serial Number Prefix",
                MaxLength = 50,
            };
            Grid.SetColumn(SerialPrefixBox, 0);
            SerialPrefixBox.TextChanged += SerialPrefixBox_TextChanged;
            serialRow.Children.Add(SerialPrefixBox);

            SerialMaskBox = new TextBox
            {
                Name = "SerialMaskBox",
                Header = "Serial Number Mask",
                MaxLength = 50,
            };
            Grid.SetColumn(SerialMaskBox, 1);
            SerialMaskBox.TextChanged += SerialMaskBox_TextChanged;
            serialRow.Children.Add(SerialMaskBox);
            panel.Children.Add(serialRow);

            // Checking and unchecking raise separate events, so both handlers are wired; a
            // CheckBox is two-state by default, so clicking never reaches the indeterminate state.
            VendorControlledCheck = new CheckBox
            {
                Name = "VendorControlledCheck",
                Content = "Vendor controlled",
            };
            VendorControlledCheck.Checked += VendorControlledCheck_Checked;
            VendorControlledCheck.Unchecked += VendorControlledCheck_Unchecked;
            panel.Children.Add(VendorControlledCheck);

            panel.Children.Add(new TextBlock
            {
                Text = "Tags",
                FontWeight = FontWeights.SemiBold,
            });

            // Tags are shown without selection support, and their arrangement comes from the items
            // panel template builder passed here.
            TagsHost = new ItemsControl
            {
                Name = "TagsHost",
                ItemsPanel = new ItemsPanelTemplate(this, Build_UseConΞ0_GriΞ1_GriΞ1_GriΞ2_TabVieΞ0_TabVieIteΞ0_ScrVieΞ0_StaPanΞ8_IteCon_ItePanΞ0_ItePanTem),
            };
            panel.Children.Add(TagsHost);

            return panel;
        }

        /// <summary>
        /// Builds the Pricing tab: a company picker row, a section header with an add button, and
        /// the prices list in the star row.
        /// </summary>
        private Grid BuildPricingGrid()
        {
            var grid = CreateTabGrid();
            AddRows(grid, GridLength.Auto, GridLength.Auto, new GridLength(1, GridUnitType.Star));

            var companyRow = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
            };
            // Company items are shown by their CompanyName property, unlike the other combos,
            // which use Name.
            PricingCompanyCombo = new ComboBox
            {
                Name = "PricingCompanyCombo",
                Header = "Company",
                MinWidth = 220,
                DisplayMemberPath = "CompanyName",
            };
            PricingCompanyCombo.SelectionChanged += PricingCompanyCombo_SelectionChanged;
            companyRow.Children.Add(PricingCompanyCombo);

            // Bottom alignment lines the button up with the combo's input box rather than its
            // header, since the header text above the box makes the combo taller than the button.
            AddCompanyButton = new Button
            {
                Name = "AddCompanyButton",
                Content = "Add company…",
                VerticalAlignment = VerticalAlignment.Bottom,
            };
            AddCompanyButton.Click += AddCompanyButton_Click;
            companyRow.Children.Add(AddCompanyButton);
            Grid.SetRow(companyRow, 0);
            grid.Children.Add(companyRow);

            var pricesHeader = CreateSectionHeader("Price plan prices", AddPrice_Click);
            Grid.SetRow(pricesHeader, 1);
            grid.Children.Add(pricesHeader);

            // Selection is off, so rows act only as containers for their template's controls, and
            // tapping a row selects nothing.
            PricesList = new ListView
            {
                Name = "PricesList",
                SelectionMode = ListViewSelectionMode.None,
                ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ1_GriΞ1_GriΞ2_TabVieΞ1_TabVieIteΞ0_GriΞ2_LisVie_IteTemΞ0_DatTem),
            };
            Grid.SetRow(PricesList, 2);
            grid.Children.Add(PricesList);

            return grid;
        }

        /// <summary>
        /// Builds the Inventory tab with the same company-picker pattern as Pricing, but with a
        /// separate combo, so each tab keeps its own company selection.
        /// </summary>
        private StackPanel BuildInventoryPanel()
        {
            var panel = CreateFormPanel(12);

            var companyRow = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
            };
            InventoryCompanyCombo = new ComboBox
            {
                Name = "InventoryCompanyCombo",
                Header = "Company",
                MinWidth = 220,
                DisplayMemberPath = "CompanyName",
            };
            InventoryCompanyCombo.SelectionChanged += InventoryCompanyCombo_SelectionChanged;
            companyRow.Children.Add(InventoryCompanyCombo);
            panel.Children.Add(companyRow);

            var costRow = CreateFieldGrid(2);
            // Cost is typed without spin buttons and cannot go below 0, the same as the suggested
            // retail price.
            CostBox = new NumberBox
            {
                Name = "CostBox",
                Header = "Cost",
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
                Minimum = 0,
            };
            Grid.SetColumn(CostBox, 0);
            CostBox.ValueChanged += CostBox_ValueChanged;
            costRow.Children.Add(CostBox);

            LocationCombo = new ComboBox
            {
                Name = "LocationCombo",
                Header = "Default Inventory Location",
                DisplayMemberPath = "Name",
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            Grid.SetColumn(LocationCombo, 1);
            LocationCombo.SelectionChanged += LocationCombo_SelectionChanged;
            costRow.Children.Add(LocationCombo);
            panel.Children.Add(costRow);

            var quantityRow = CreateFieldGrid(2);
            // Quantities use compact spin buttons that step by 1 and stop at 0; for example, one
            // click up from 5 gives 6, and one click down from 0 stays at 0.
            OptimalQtyBox = new NumberBox
            {
                Name = "OptimalQtyBox",
                Header = "Optimal Quantity",
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
                SmallChange = 1,
                Minimum = 0,
            };
            Grid.SetColumn(OptimalQtyBox, 0);
            OptimalQtyBox.ValueChanged += OptimalQtyBox_ValueChanged;
            quantityRow.Children.Add(OptimalQtyBox);

            ReorderLevelBox = new NumberBox
            {
                Name = "ReorderLevelBox",
                Header = "Reorder Level",
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
                SmallChange = 1,
                Minimum = 0,
            };
            Grid.SetColumn(ReorderLevelBox, 1);
            ReorderLevelBox.ValueChanged += ReorderLevelBox_ValueChanged;
            quantityRow.Children.Add(ReorderLevelBox);
            panel.Children.Add(quantityRow);

            // Taxable and send-to-accounting follow the two-event pattern, with a handler for
            // checking and another for unchecking.
            TaxableCheck = new CheckBox
            {
                Name = "TaxableCheck",
                Content = "Taxable",
            };
            TaxableCheck.Checked += TaxableCheck_Checked;
            TaxableCheck.Unchecked += TaxableCheck_Unchecked;
            panel.Children.Add(TaxableCheck);

            SendToAccountingCheck = new CheckBox
            {
                Name = "SendToAccountingCheck",
                Content = "Send to accounting",
            };
            SendToAccountingCheck.Checked += SendToAccountingCheck_Checked;
            SendToAccountingCheck.Unchecked += SendToAccountingCheck_Unchecked;
            panel.Children.Add(SendToAccountingCheck);

            PartNumberBox = new TextBox
            {
                Name = "PartNumberBox",
                Header = "Part Number",
                MaxLength = 100,
            };
            PartNumberBox.TextChanged += PartNumberBox_TextChanged;
            panel.Children.Add(PartNumberBox);

            panel.Children.Add(new TextBlock
            {
                Text = "Accounts",
                FontWeight = FontWeights.SemiBold,
            });

            // The accounts block is a 2×2 grid: CreateFieldGrid supplies two equal columns and
            // AddRows two auto rows. Inventory and Sales go on row 0, Expense and Cost on row 1; a
            // box without both row and column set would land in cell 0,0.
            var accounts = CreateFieldGrid(2);
            accounts.RowSpacing = 8;
            AddRows(accounts, GridLength.Auto, GridLength.Auto);

            InventoryAccountBox = new TextBox
            {
                Name = "InventoryAccountBox",
                Header = "Inventory Account",
                MaxLength = 100,
            };
            Grid.SetRow(InventoryAccountBox, 0);
            Grid.SetColumn(InventoryAccountBox, 0);
            InventoryAccountBox.TextChanged += InventoryAccountBox_TextChanged;
            accounts.Children.Add(InventoryAccountBox);

            SalesAccountBox = new TextBox
            {
                Name = "SalesAccountBox",
                Header = "Sales Account",
                MaxLength = 100,
            };
            Grid.SetRow(SalesAccountBox, 0);
            Grid.SetColumn(SalesAccountBox, 1);
            SalesAccountBox.TextChanged += SalesAccountBox_TextChanged;
            accounts.Children.Add(SalesAccountBox);

            ExpenseAccountBox = new TextBox
            {
                Name = "ExpenseAccountBox",
                Header = "Expense Account",
                MaxLength = 100,
            };
            Grid.SetRow(ExpenseAccountBox, 1);
            Grid.SetColumn(ExpenseAccountBox, 0);
            ExpenseAccountBox.TextChanged += ExpenseAccountBox_TextChanged;
            accounts.Children.Add(ExpenseAccountBox);

            CostAccountBox = new TextBox
            {
                Name = "CostAccountBox",
                Header = "Cost Account",
                MaxLength = 100,
            };
            Grid.SetRow(CostAccountBox, 1);
            Grid.SetColumn(CostAccountBox, 1);
            CostAccountBox.TextChanged += CostAccountBox_TextChanged;
            accounts.Children.Add(CostAccountBox);
            panel.Children.Add(accounts);

            return panel;
        }

        /// <summary>
        /// Builds the Type Settings tab as three sections separated by dividers (battery, battery
        /// plan, maintenance schedules), with 16 spacing between sections rather than the 12 of the
        /// other forms.
        /// </summary>
        private StackPanel BuildTypeSettingsPanel()
        {
            var panel = CreateFormPanel(16);

            var batterySection = new StackPanel { Spacing = 8 };
            BatteryToggle = new ToggleSwitch
            {
                Name = "BatteryToggle",
                Header = "Battery",
                OnContent = "This product is a battery",
                OffContent = "Not a battery",
            };
            BatteryToggle.Toggled += BatteryToggle_Toggled;
            batterySection.Children.Add(BatteryToggle);

            // The symbol box starts collapsed and nothing in this builder shows it again; MaxWidth
            // 200 with left alignment keeps the short field narrow instead of spanning the form.
            BatterySymbolBox = new TextBox
            {
                Name = "BatterySymbolBox",
                Header = "Symbol",
                MaxLength = 20,
                Visibility = Visibility.Collapsed,
                MaxWidth = 200,
                HorizontalAlignment = HorizontalAlignment.Left,
            };
            BatterySymbolBox.TextChanged += BatterySymbolBox_TextChanged;
            batterySection.Children.Add(BatterySymbolBox);
            panel.Children.Add(batterySection);

            panel.Children.Add(CreateDivider());

            var planSection = new StackPanel { Spacing = 8 };
            BatteryPlanToggle = new ToggleSwitch
            {
                Name = "BatteryPlanToggle",
                Header = "Battery Plan",
                OnContent = "This product is a battery plan",
                OffContent = "Not a battery plan",
            };
            BatteryPlanToggle.Toggled += BatteryPlanToggle_Toggled;
            planSection.Children.Add(BatteryPlanToggle);

            // All plan fields live inside this panel, so collapsing it hides the products, renewal
            // and shipment fields in one step.
            BatteryPlanPanel = new StackPanel
            {
                Name = "BatteryPlanPanel",
                Spacing = 8,
                Visibility = Visibility.Collapsed,
            };

            var planProductsRow = CreateFieldGrid(2);
            BatteryProductCombo = new ComboBox
            {
                Name = "BatteryProductCombo",
                Header = "Battery",
                DisplayMemberPath = "Name",
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            Grid.SetColumn(BatteryProductCombo, 0);
            BatteryProductCombo.SelectionChanged += BatteryProductCombo_SelectionChanged;
            planProductsRow.Children.Add(BatteryProductCombo);

            // Per its header, a blank selection means the plan renews with itself, so an empty
            // selection in this combo is a meaningful value rather than missing input.
            RenewWithCombo = new ComboBox
            {
                Name = "RenewWithCombo",
                Header = "Renews With (blank = itself)",
                DisplayMemberPath = "Name",
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };
            Grid.SetColumn(RenewWithCombo, 1);
            RenewWithCombo.SelectionChanged += RenewWithCombo_SelectionChanged;
            planProductsRow.Children.Add(RenewWithCombo);
            BatteryPlanPanel.Children.Add(planProductsRow);

            var shipmentsRow = CreateFieldGrid(2);
            ShipmentsBox = new NumberBox
            {
                Name = "ShipmentsBox",
                Header = "Number of Shipments",
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
                SmallChange = 1,
                Minimum = 0,
            };
            Grid.SetColumn(ShipmentsBox, 0);
            ShipmentsBox.ValueChanged += ShipmentsBox_ValueChanged;
            shipmentsRow.Children.Add(ShipmentsBox);

            // Per its header, frequency is counted in months. Both shipment fields are
            // whole-number steppers floored at 0, so 0 shipments or 0 months can be entered.
            FrequencyBox = new NumberBox
            {
                Name = "FrequencyBox",
                Header = "Shipment Frequency (months)",
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
                SmallChange = 1,
                Minimum = 0,
            };
            Grid.SetColumn(FrequencyBox, 1);
            FrequencyBox.ValueChanged += FrequencyBox_ValueChanged;
            shipmentsRow.Children.Add(FrequencyBox);
            BatteryPlanPanel.Children.Add(shipmentsRow);

            planSection.Children.Add(BatteryPlanPanel);
            panel.Children.Add(planSection);

            panel.Children.Add(CreateDivider());

            var schedulesSection = new StackPanel { Spacing = 8 };
            // The section header's add button is wired to AddSchedule_Click inside
            // CreateSectionHeader.
            schedulesSection.Children.Add(CreateSectionHeader("Maintenance Schedules", AddSchedule_Click));
            schedulesSection.Children.Add(new TextBlock
            {
                Text = "Schedules where this product is the equipment being serviced.",
                Opacity = 0.7,
                Style = AppResource<Style>("CaptionTextBlockStyle"),
            });

            // An ItemsControl has no scrolling of its own, so inside this scroll page it grows to
            // fit every schedule and the page's scroll viewer scrolls them.
            SchedulesList = new ItemsControl
            {
                Name = "SchedulesList",
                ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ1_GriΞ1_GriΞ2_TabVieΞ3_TabVieIteΞ0_ScrVieΞ0_StaPanΞ4_StaPanΞ2_IteCon_IteTemΞ0_DatTem),
            };
            schedulesSection.Children.Add(SchedulesList);
            panel.Children.Add(schedulesSection);

            return panel;
        }

        /// <summary>
        /// Builds the Bundle tab; the option checkbox, items header and items list all start
        /// collapsed, so only the bundle toggle shows until other code reveals them.
        /// </summary>
        private Grid BuildBundleGrid()
        {
            var grid = CreateTabGrid();
            AddRows(grid, GridLength.Auto, GridLength.Auto, new GridLength(1, GridUnitType.Star));

            var settings = new StackPanel { Spacing = 8 };
            BundleToggle = new ToggleSwitch
            {
                Name = "BundleToggle",
                Header = "Bundle",
                OnContent = "This product is a bundle of child products",
                OffContent = "Not a bundle",
            };
            BundleToggle.Toggled += BundleToggle_Toggled;
            settings.Children.Add(BundleToggle);

            ExpandedByDefaultCheck = new CheckBox
            {
                Name = "ExpandedByDefaultCheck",
                Content = "Expanded by default on orders",
                Visibility = Visibility.Collapsed,
            };
            ExpandedByDefaultCheck.Checked += ExpandedByDefaultCheck_Checked;
            ExpandedByDefaultCheck.Unchecked += ExpandedByDefaultCheck_Unchecked;
            settings.Children.Add(ExpandedByDefaultCheck);
            Grid.SetRow(settings, 0);
            grid.Children.Add(settings);

            // CreateSectionHeader returns a bare StackPanel with the add handler already attached,
            // so the name and collapsed state are set on the result afterwards.
            BundleItemsHeader = CreateSectionHeader("Bundle Items", AddBundleItem_Click);
            BundleItemsHeader.Name = "BundleItemsHeader";
            BundleItemsHeader.Visibility = Visibility.Collapsed;
            Grid.SetRow(BundleItemsHeader, 1);
            grid.Children.Add(BundleItemsHeader);

            BundleItemsList = new ListView
            {
                Name = "BundleItemsList",
                SelectionMode = ListViewSelectionMode.None,
                Visibility = Visibility.Collapsed,
                ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ1_GriΞ1_GriΞ2_TabVieΞ4_TabVieIteΞ0_GriΞ2_LisVie_IteTemΞ0_DatTem),
            };
            Grid.SetRow(BundleItemsList, 2);
            grid.Children.Add(BundleItemsList);

            return grid;
        }

        /// <summary>
        /// Builds the Commissions tab as a header row over a star row, so the rates list fills the
        /// remaining height and scrolls itself.
        /// </summary>
        private Grid BuildCommissionsGrid()
        {
            var grid = CreateTabGrid();
            AddRows(grid, GridLength.Auto, new GridLength(1, GridUnitType.Star));

            var header = CreateSectionHeader("Commission Rates", AddCommission_Click);
            Grid.SetRow(header, 0);
            grid.Children.Add(header);

            CommissionsList = new ListView
            {
                Name = "CommissionsList",
                SelectionMode = ListViewSelectionMode.None,
                ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ1_GriΞ1_GriΞ2_TabVieΞ5_TabVieIteΞ0_GriΞ1_LisVie_IteTemΞ0_DatTem),
            };
            Grid.SetRow(CommissionsList, 1);
            grid.Children.Add(CommissionsList);

            return grid;
        }

        /// <summary>
        /// Tabs are created non-closable, so no close button appears and the six-tab set cannot
        /// shrink.
        /// </summary>
        private static TabViewItem CreateTab(string header, UIElement content)
        {
            return new TabViewItem
            {
                Header = header,
                IsClosable = false,
                Content = content,
            };
        }

        /// <summary>
        /// Wraps a form panel in a scroll viewer whose vertical scrollbar is on Auto, so it appears
        /// only when the form is taller than the tab. The padding matches CreateTabGrid, so scroll
        /// pages and grid tabs share the same inset, and the wider right edge leaves space beside
        /// the scrollbar.
        /// </summary>
        private static ScrollViewer CreateScrollPage(StackPanel content)
        {
            var scroller = new ScrollViewer
            {
                Padding = new Thickness(4, 8, 16, 8),
                Content = content,
            };
            ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
            return scroller;
        }

        /// <summary>
        /// Form panels are capped at 640 wide and kept at the left edge, so on a wide window the
        /// fields keep that width instead of stretching across the editor.
        /// </summary>
        private static StackPanel CreateFormPanel(double spacing)
        {
            return new StackPanel
            {
                Spacing = spacing,
                MaxWidth = 640,
                HorizontalAlignment = HorizontalAlignment.Left,
            };
        }

        /// <summary>
        /// Supplies the padding and 12-pixel row spacing shared by the grid-based tabs; rows are
        /// added afterwards by the caller through AddRows.
        /// </summary>
        private static Grid CreateTabGrid()
        {
            return new Grid
            {
                Padding = new Thickness(4, 8, 16, 8),
                RowSpacing = 12,
            };
        }

        /// <summary>
        /// Adds equal star columns with 12 between them. For example, 3 columns in 624 pixels each
        /// get (624 - 2×12) / 3 = 200 pixels. With 0 columns nothing is added, and the grid keeps
        /// its single implicit column.
        /// </summary>
        private static Grid CreateFieldGrid(int columns)
        {
            var grid = new Grid { ColumnSpacing = 12 };
            for (var i = 0; i < columns; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }
            return grid;
        }

        /// <summary>
        /// Appends one row per height in order, so the first height becomes row 0 on an empty grid;
        /// existing rows are kept, and the new ones follow them.
        /// </summary>
        private static void AddRows(Grid grid, params GridLength[] heights)
        {
            foreach (var height in heights)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = height });
            }
        }

        /// <summary>
        /// Builds a header of a semibold title followed by an add button with a 14 glyph; the click
        /// handler is attached inside CreateAddButton, so callers must not attach it again.
        /// </summary>
        private static StackPanel CreateSectionHeader(string title, RoutedEventHandler addClick)
        {
            var header = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 12,
            };
            header.Children.Add(new TextBlock
            {
                Text = title,
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
            });
            header.Children.Add(CreateAddButton(14, addClick));
            return header;
        }

        /// <summary>
        /// Creates an icon-only hyperlink button whose 20 corner radius and 8 padding give it a
        /// rounded shape around the glyph; the click handler attached here is the only wiring the
        /// button gets.
        /// </summary>
        private static HyperlinkButton CreateAddButton(double glyphSize, RoutedEventHandler click)
        {
            var button = new HyperlinkButton
            {
                Padding = new Thickness(8),
                CornerRadius = new CornerRadius(20),
                Content = new FontIcon
                {
                    Glyph = "\uE109",
                    FontSize = glyphSize,
                    FontFamily = AppResource<FontFamily>("SymbolThemeFontFamily"),
                },
            };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Creates a one-pixel Border with no width set, so in a vertical StackPanel it stretches
        /// across the panel's full width.
        /// </summary>
        private static Border CreateDivider()
        {
            return new Border
            {
                Height = 1,
                Background = AppResource<Brush>("DividerStrokeColorDefaultBrush"),
            };
        }

        /// <summary>
        /// Looks the key up in application-level resources only, so resources defined on this
        /// control or its parents are not searched. The value is read once and assigned directly
        /// rather than as a resource reference, and the cast throws InvalidCastException if the
        /// entry's type differs from T.
        /// </summary>
        private static T AppResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }
    }
}
