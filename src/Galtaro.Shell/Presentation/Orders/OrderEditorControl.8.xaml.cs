/*
 * Builds the order editor's footer elements in code: a totals grid made of tax, subtotal and
 * balance groups, a divider, a show/hide tab, a report action bar with unpost and post buttons,
 * and a loading overlay. Each Create method constructs its element, stores the parts that need
 * updating in the matching fields, sets the grid row, and returns the element for the caller to
 * place. Theme values come through FindResource. When a key is missing or holds another type, that
 * styling step is skipped and the element keeps its default look. Running a Create method again
 * replaces the stored field with a new element.
 */
namespace Galtaro.Shell.Presentation.Orders;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.Permissions;

public sealed partial class OrderEditorControl : UserControl
{
    private const string CaptionFontSizeKey = "GaltaroFontSizeCaption";
    private const string SecondaryTextBrushKey = "TextFillColorSecondaryBrush";
    private const string PrimaryTextBrushKey = "TextFillColorPrimaryBrush";

    private HyperlinkButton TaxCodeLink;
    private TextBlock TaxRateText;
    private TextBlock TaxText;
    private TextBlock NonTaxText;
    private TextBlock TaxableText;
    private TextBlock SubtotalText;
    private TextBlock TotalText;
    private TextBlock PaidText;
    private TextBlock BalanceText;
    private Grid FooterTotalsGrid;
    private FontIcon FooterTabIcon;
    private Button FooterTab;
    private Button UnpostButton;
    private Button PostButton;
    private ReportActionBar ReportBar;
    private Grid LoadingOverlay;

    /// <summary>
    /// Returns null when the application resources lack the key. Callers then use type patterns
    /// such as "is double", which reject both a missing value and a value of the wrong type.
    /// </summary>
    private static object? FindResource(string key) =>
        Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

    /// <summary>
    /// Builds a label for column 0 of a totals group. foregroundKey selects the brush, secondary by
    /// default, so one row can be given a different emphasis.
    /// </summary>
    private static TextBlock CreateTotalsLabel(int row, string foregroundKey = SecondaryTextBrushKey)
    {
        var label = new TextBlock();
        Grid.SetRow(label, row);
        Grid.SetColumn(label, 0);

        if (FindResource(CaptionFontSizeKey) is double fontSize)
        {
            label.FontSize = fontSize;
        }

        if (FindResource(foregroundKey) is Brush foreground)
        {
            label.Foreground = foreground;
        }

        return label;
    }

    /// <summary>
    /// Builds a value for column 1. Values keep the inherited font size unless captionSize is true.
    /// </summary>
    private static TextBlock CreateTotalsValue(int row, bool captionSize = false)
    {
        var value = new TextBlock();
        Grid.SetRow(value, row);
        Grid.SetColumn(value, 1);

        // The flag is tested first, so the resource lookup only runs when caption size is
        // requested.
        if (captionSize && FindResource(CaptionFontSizeKey) is double fontSize)
        {
            value.FontSize = fontSize;
        }

        return value;
    }

    /// <summary>
    /// Creates a fixed layout of three auto-height rows, an auto-width label column and a star
    /// column that takes the remaining width. The children keep the row and column their creators
    /// already set, so callers pass label/value pairs placed in rows 0 to 2.
    /// </summary>
    private static Grid CreateTotalsGroup(params UIElement[] children)
    {
        var group = new Grid();

        for (var row = 0; row < 3; row++)
        {
            group.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        group.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        group.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        foreach (var child in children)
        {
            group.Children.Add(child);
        }

        return group;
    }

    private Grid CreateTaxTotalsGroup()
    {
        TaxCodeLink = new HyperlinkButton();
        Grid.SetRow(TaxCodeLink, 0);
        Grid.SetColumn(TaxCodeLink, 1);
        // Enables or disables the link according to the ChangeOrderTaxCode permission through
        // PermissionGate.
        PermissionGate.SetDisablesIfMissing(TaxCodeLink, PermissionEnum.ChangeOrderTaxCode);
        TaxCodeLink.Click += TaxCodeLink_Click;

        TaxRateText = CreateTotalsValue(1, captionSize: true);
        TaxText = CreateTotalsValue(2, captionSize: true);

        return CreateTotalsGroup(
            CreateTotalsLabel(0), TaxCodeLink,
            CreateTotalsLabel(1), TaxRateText,
            CreateTotalsLabel(2), TaxText);
    }

    private Grid CreateSubtotalsGroup()
    {
        NonTaxText = CreateTotalsValue(0);
        TaxableText = CreateTotalsValue(1);
        SubtotalText = CreateTotalsValue(2);

        return CreateTotalsGroup(
            CreateTotalsLabel(0), NonTaxText,
            CreateTotalsLabel(1), TaxableText,
            CreateTotalsLabel(2), SubtotalText);
    }

    private Grid CreateBalanceGroup()
    {
        TotalText = CreateTotalsValue(0);
        PaidText = CreateTotalsValue(1);
        BalanceText = CreateTotalsValue(2);

        return CreateTotalsGroup(
            CreateTotalsLabel(0), TotalText,
            CreateTotalsLabel(1), PaidText,
            CreateTotalsLabel(2, PrimaryTextBrushKey), BalanceText);
    }

    /// <summary>
    /// The grid goes in row 1 of its parent and is kept in FooterTotalsGrid so other members can
    /// reach it after construction.
    /// </summary>
    private Grid CreateFooterTotalsGrid()
    {
        FooterTotalsGrid = new Grid();
        Grid.SetRow(FooterTotalsGrid, 1);

        FooterTotalsGrid.Children.Add(CreateTaxTotalsGroup());
        FooterTotalsGrid.Children.Add(CreateSubtotalsGroup());
        FooterTotalsGrid.Children.Add(CreateBalanceGroup());

        return FooterTotalsGrid;
    }

    private static Border CreateFooterDivider()
    {
        var divider = new Border();
        // Shares row 3 with the footer tab built by CreateFooterTab.
        Grid.SetRow(divider, 3);

        if (FindResource("GaltaroSectionDividerBrush") is Brush borderBrush)
        {
            divider.BorderBrush = borderBrush;
        }

        return divider;
    }

    private Button CreateFooterTab()
    {
        FooterTabIcon = new FontIcon();

        if (FindResource("SymbolThemeFontFamily") is FontFamily symbolFont)
        {
            FooterTabIcon.FontFamily = symbolFont;
        }

        // The icon is kept in FooterTabIcon so its glyph can be changed outside this method.
        FooterTab = new Button { Content = FooterTabIcon };
        Grid.SetRow(FooterTab, 3);

        if (FindResource("GaltaroSlideTabButtonStyle") is Style tabStyle)
        {
            FooterTab.Style = tabStyle;
        }

        FooterTab.Click += FooterTab_Click;
        ToolTipService.SetToolTip(FooterTab, "Show/hide totals");

        return FooterTab;
    }

    private ReportActionBar CreateReportBar()
    {
        UnpostButton = new Button();
        UnpostButton.Click += UnpostButton_Click;

        PostButton = new Button();

        if (FindResource("AccentButtonStyle") is Style accentStyle)
        {
            PostButton.Style = accentStyle;
        }

        PostButton.Click += PostButton_Click;

        // Unpost is added before post, so it comes first in the stack panel.
        var trailingActions = new StackPanel();
        trailingActions.Children.Add(UnpostButton);
        trailingActions.Children.Add(PostButton);

        ReportBar = new ReportActionBar { TrailingActions = trailingActions };
        Grid.SetRow(ReportBar, 4);

        return ReportBar;
    }

    private Grid CreateLoadingOverlay()
    {
        // No grid row is set, so the overlay sits in row 0 of whichever grid hosts it.
        LoadingOverlay = new Grid();

        if (FindResource("SmokeBackgroundFillColorDefaultBrush") is Brush smoke)
        {
            LoadingOverlay.Background = smoke;
        }

        return LoadingOverlay;
    }
}
