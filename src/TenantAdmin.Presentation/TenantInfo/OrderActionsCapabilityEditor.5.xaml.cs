/*
 * Builds the editor's input controls in code: each Add method appends a styled label TextBlock and
 * then its input control to a panel the caller supplies, and keeps the input in a field so the
 * class's change handlers can reach it. Styles are looked up by key in the application resources
 * when each control is created. The column-mapping grid gives each mapped value its own row. Only
 * the two date rows also get a format box beside their column box.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.UI.Extensions;
using Galtaro.Common;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class OrderActionsCapabilityEditor : UserControl
{
    /// <summary>
    /// FindStyle casts each looked-up resource to Style, so each key must name a Style resource; a
    /// value of another type would make the cast throw.
    /// </summary>
    private const string FieldLabelStyle = "GaltaroFieldLabelStyle";
    private const string FieldTextBoxStyle = "GaltaroFieldTextBoxStyle";
    private const string FieldComboBoxStyle = "GaltaroFieldComboBoxStyle";
    private const string SectionHeaderStyle = "GaltaroListSectionHeaderTextStyle";
    private const string CaptionStyle = "GaltaroCaptionTextStyle";
    private const string BodyTextStyle = "GaltaroBodyTextStyle";

    /// <summary>
    /// These are assigned by the Add and Populate methods rather than by markup, so each stays null
    /// until its method has run.
    /// </summary>
    private TextBox NameBox;
    private TextBox IdBox;
    private ToggleSwitch HeaderRowToggle;
    private ComboBox DelimiterCombo;
    private TextBox SkuColumnBox;
    private TextBox QtyColumnBox;
    private TextBox OrderDateColumnBox;
    private TextBox OrderDateFormatBox;
    private TextBox InstallDateColumnBox;
    private TextBox InstallDateFormatBox;
    private ToggleSwitch UpdateDatesToggle;

    /// <summary>
    /// The lookup happens at call time, so application resources must already be loaded before any
    /// control is built.
    /// </summary>
    private static Style FindStyle(string key) => (Style)Application.Current.Resources[key];

    /// <summary>
    /// Row and column default to 0 and only take effect when the parent is a Grid; other panels
    /// ignore these attached values.
    /// </summary>
    private static TextBlock CreateTextBlock(string styleKey, int row = 0, int column = 0)
    {
        var text = new TextBlock { Style = FindStyle(styleKey) };
        Grid.SetRow(text, row);
        Grid.SetColumn(text, column);
        return text;
    }

    /// <summary>
    /// The handler is subscribed before the box is returned, so later programmatic Text assignments
    /// raise it as well.
    /// </summary>
    private static TextBox CreateTextBox(TextChangedEventHandler handler, int row = 0, int column = 0)
    {
        var box = new TextBox { Style = FindStyle(FieldTextBoxStyle) };
        Grid.SetRow(box, row);
        Grid.SetColumn(box, column);
        box.TextChanged += handler;
        return box;
    }

    /// <summary>
    /// The label is added before the box, so in a stacking panel it sits directly above its input.
    /// </summary>
    private void AddNameField(Panel panel)
    {
        NameBox = CreateTextBox(NameBox_TextChanged);
        panel.Children.Add(CreateTextBlock(FieldLabelStyle));
        panel.Children.Add(NameBox);
    }

    private void AddIdField(Panel panel)
    {
        IdBox = CreateTextBox(IdBox_TextChanged);
        panel.Children.Add(CreateTextBlock(FieldLabelStyle));
        panel.Children.Add(IdBox);
    }

    private void AddHeaderRowField(Panel panel)
    {
        HeaderRowToggle = new ToggleSwitch();
        HeaderRowToggle.Toggled += HeaderRowToggle_Toggled;
        panel.Children.Add(CreateTextBlock(FieldLabelStyle));
        panel.Children.Add(HeaderRowToggle);
    }

    private void AddDelimiterField(Panel panel)
    {
        DelimiterCombo = new ComboBox { Style = FindStyle(FieldComboBoxStyle) };
        DelimiterCombo.SelectionChanged += DelimiterCombo_SelectionChanged;
        panel.Children.Add(CreateTextBlock(FieldLabelStyle));
        panel.Children.Add(DelimiterCombo);
    }

    private static void AddSectionHeader(Panel panel)
    {
        panel.Children.Add(CreateTextBlock(SectionHeaderStyle));
    }

    private static void AddCaption(Panel panel)
    {
        panel.Children.Add(CreateTextBlock(CaptionStyle));
    }

    /// <summary>
    /// Row 0 holds two header labels in columns 1 and 2, and rows 1 to 4 each put a body-text
    /// caption in column 0 beside their boxes. For example, the order-date row is row 3, with its
    /// column box in column 1 and its format box in column 2.
    /// </summary>
    private void PopulateColumnMappingGrid(Grid grid)
    {
        SkuColumnBox = CreateTextBox(SkuColumnBox_TextChanged, 1, 1);
        QtyColumnBox = CreateTextBox(QtyColumnBox_TextChanged, 2, 1);
        OrderDateColumnBox = CreateTextBox(OrderDateColumnBox_TextChanged, 3, 1);
        OrderDateFormatBox = CreateTextBox(OrderDateFormatBox_TextChanged, 3, 2);
        InstallDateColumnBox = CreateTextBox(InstallDateColumnBox_TextChanged, 4, 1);
        InstallDateFormatBox = CreateTextBox(InstallDateFormatBox_TextChanged, 4, 2);

        grid.Children.Add(CreateTextBlock(FieldLabelStyle, 0, 1));
        grid.Children.Add(CreateTextBlock(FieldLabelStyle, 0, 2));
        grid.Children.Add(CreateTextBlock(BodyTextStyle, 1));
        grid.Children.Add(SkuColumnBox);
        grid.Children.Add(CreateTextBlock(BodyTextStyle, 2));
        grid.Children.Add(QtyColumnBox);
        grid.Children.Add(CreateTextBlock(BodyTextStyle, 3));
        grid.Children.Add(OrderDateColumnBox);
        grid.Children.Add(OrderDateFormatBox);
        grid.Children.Add(CreateTextBlock(BodyTextStyle, 4));
        grid.Children.Add(InstallDateColumnBox);
        grid.Children.Add(InstallDateFormatBox);
    }

    /// <summary>
    /// This follows the same label-then-toggle order as AddHeaderRowField, with its own Toggled
    /// handler.
    /// </summary>
    private void AddUpdateDatesField(Panel panel)
    {
        UpdateDatesToggle = new ToggleSwitch();
        UpdateDatesToggle.Toggled += UpdateDatesToggle_Toggled;
        panel.Children.Add(CreateTextBlock(FieldLabelStyle));
        panel.Children.Add(UpdateDatesToggle);
    }
}
