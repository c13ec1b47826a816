/*
 * Wires up parts of the products maintenance form in code. Each SetUp method receives an element
 * that already exists. It stores a field reference where later logic needs one, places the element
 * in a grid cell when it sits in a two-column layout, and attaches a change or click handler. Some
 * methods instead give the element a brush, font or style from application resources. The fields
 * stay null until their SetUp method runs, so any code that reads them depends on setup happening
 * first.
 */
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.Configuration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Data.Dto;
using AreaStore = Galtaro.Api.Client.Store<Galtaro.Data.Dto.Area>;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products
{
    public sealed partial class ProductsControl : UserControl
    {
        /// <summary>
        /// Both area stores have the same type and differ only in the area variant passed to the
        /// constructor: Accounts here and Maintenance for _areaStore1.
        /// </summary>
        private readonly AreaStore _areaStore = new(Variants.Areas.Accounts);
        private readonly AreaStore _areaStore1 = new(Variants.Areas.Maintenance);
        private readonly ProductStore _productStore = new();

        /// <summary>
        /// These references are filled in by the SetUp methods below, and each stays null until its
        /// method has run.
        /// </summary>
        private CheckBox TaxableCheck;
        private CheckBox SendToAccountingCheck;
        private TextBox PartNumberBox;
        private TextBox InventoryAccountBox;
        private TextBox SalesAccountBox;
        private TextBox ExpenseAccountBox;
        private TextBox CostAccountBox;
        private ToggleSwitch BatteryToggle;
        private TextBox BatterySymbolBox;
        private ToggleSwitch BatteryPlanToggle;
        private ComboBox BatteryProductCombo;
        private ComboBox RenewWithCombo;
        private NumberBox ShipmentsBox;
        private NumberBox FrequencyBox;
        private StackPanel BatteryPlanPanel;
        private ItemsControl SchedulesList;
        private ToggleSwitch BundleToggle;

        /// <summary>
        /// Reads from the application-wide resource dictionary, so keys resolve against app-level
        /// resources rather than this control's own. Callers cast the result, and the cast throws
        /// if the entry has another type.
        /// </summary>
        private static object LookupResource(string key)
        {
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Subscribes to both Checked and Unchecked, so a change in either direction reaches a
        /// handler. Each call adds another subscription, so setting up the same box twice would run
        /// each handler twice per change.
        /// </summary>
        private void SetUpTaxableCheck(CheckBox checkBox)
        {
            TaxableCheck = checkBox;
            checkBox.Checked += TaxableCheck_Checked;
            checkBox.Unchecked += TaxableCheck_Unchecked;
        }

        private void SetUpSendToAccountingCheck(CheckBox checkBox)
        {
            SendToAccountingCheck = checkBox;
            checkBox.Checked += SendToAccountingCheck_Checked;
            checkBox.Unchecked += SendToAccountingCheck_Unchecked;
        }

        private void SetUpPartNumberBox(TextBox textBox)
        {
            PartNumberBox = textBox;
            textBox.TextChanged += PartNumberBox_TextChanged;
        }

        /// <summary>
        /// The four account boxes form a two-by-two grid: inventory at (0,0), sales at (0,1),
        /// expense at (1,0) and cost at (1,1). Row and column only take effect when the parent is a
        /// Grid.
        /// </summary>
        private void SetUpInventoryAccountBox(TextBox textBox)
        {
            InventoryAccountBox = textBox;
            Grid.SetRow(textBox, 0);
            Grid.SetColumn(textBox, 0);
            textBox.TextChanged += InventoryAccountBox_TextChanged;
        }

        private void SetUpSalesAccountBox(TextBox textBox)
        {
            SalesAccountBox = textBox;
            Grid.SetRow(textBox, 0);
            Grid.SetColumn(textBox, 1);
            textBox.TextChanged += SalesAccountBox_TextChanged;
        }

        private void SetUpExpenseAccountBox(TextBox textBox)
        {
            ExpenseAccountBox = textBox;
            Grid.SetRow(textBox, 1);
            Grid.SetColumn(textBox, 0);
            textBox.TextChanged += ExpenseAccountBox_TextChanged;
        }

        private void SetUpCostAccountBox(TextBox textBox)
        {
            CostAccountBox = textBox;
            Grid.SetRow(textBox, 1);
            Grid.SetColumn(textBox, 1);
            textBox.TextChanged += CostAccountBox_TextChanged;
        }

        private void SetUpBatteryToggle(ToggleSwitch toggle)
        {
            BatteryToggle = toggle;
            toggle.Toggled += BatteryToggle_Toggled;
        }

        private void SetUpBatterySymbolBox(TextBox textBox)
        {
            BatterySymbolBox = textBox;
            textBox.TextChanged += BatterySymbolBox_TextChanged;
        }

        /// <summary>
        /// Uses the same divider brush as SetUpScheduleDivider, so both dividers follow one theme
        /// resource.
        /// </summary>
        private void SetUpBatteryDivider(Border border)
        {
            border.Background = (Brush)LookupResource("DividerStrokeColorDefaultBrush");
        }

        private void SetUpBatteryPlanToggle(ToggleSwitch toggle)
        {
            BatteryPlanToggle = toggle;
            toggle.Toggled += BatteryPlanToggle_Toggled;
        }

        /// <summary>
        /// The battery product and renew-with combos share a row in columns 0 and 1. The shipments
        /// and frequency boxes below split their row the same way.
        /// </summary>
        private void SetUpBatteryProductCombo(ComboBox comboBox)
        {
            BatteryProductCombo = comboBox;
            Grid.SetColumn(comboBox, 0);
            comboBox.SelectionChanged += BatteryProductCombo_SelectionChanged;
        }

        private void SetUpRenewWithCombo(ComboBox comboBox)
        {
            RenewWithCombo = comboBox;
            Grid.SetColumn(comboBox, 1);
            comboBox.SelectionChanged += RenewWithCombo_SelectionChanged;
        }

        private void SetUpShipmentsBox(NumberBox numberBox)
        {
            ShipmentsBox = numberBox;
            Grid.SetColumn(numberBox, 0);
            numberBox.ValueChanged += ShipmentsBox_ValueChanged;
        }

        private void SetUpFrequencyBox(NumberBox numberBox)
        {
            FrequencyBox = numberBox;
            Grid.SetColumn(numberBox, 1);
            numberBox.ValueChanged += FrequencyBox_ValueChanged;
        }

        /// <summary>
        /// Only the reference is kept here, with no handler or layout applied.
        /// </summary>
        private void SetUpBatteryPlanPanel(StackPanel panel)
        {
            BatteryPlanPanel = panel;
        }

        private void SetUpScheduleDivider(Border border)
        {
            border.Background = (Brush)LookupResource("DividerStrokeColorDefaultBrush");
        }

        private void SetUpScheduleIcon(FontIcon icon)
        {
            icon.FontFamily = (FontFamily)LookupResource("SymbolThemeFontFamily");
        }

        /// <summary>
        /// No field holds this link. Only its click handler is attached, so it is reached through
        /// that event alone.
        /// </summary>
        private void SetUpScheduleLink(HyperlinkButton button)
        {
            button.Click += ScheduleLink_Click;
        }

        private void SetUpScheduleCaption(TextBlock textBlock)
        {
            textBlock.Style = (Style)LookupResource("CaptionTextBlockStyle");
        }

        /// <summary>
        /// Like BatteryPlanPanel, this is stored without any handler.
        /// </summary>
        private void SetUpSchedulesList(ItemsControl itemsControl)
        {
            SchedulesList = itemsControl;
        }

        /// <summary>
        /// The toggle's Toggled event fires on each switch change, including changes made from
        /// code.
        /// </summary>
        private void SetUpBundleToggle(ToggleSwitch toggle)
        {
            BundleToggle = toggle;
            toggle.Toggled += BundleToggle_Toggled;
        }
    }
}
