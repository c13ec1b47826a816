/*
 * Builds, in code, one cleanup row: a bordered card whose grid sets a Galtaro-side record (column
 * 0) beside a QBO-side record (column 1), with an action panel in a third column. Every shown
 * value comes from a binding made by Bind, whose path is read against the row's DataContext.
 * Converters, brushes and font sizes are looked up by key through FindResource each time an
 * element is built, so the application resources must be loaded before CreateCleanupRow runs.
 * CreateCleanupRow calls the small factory helpers and places each result in its cell with Place.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Presentation.Common;
using System;
using Grid = Microsoft.UI.Xaml.Controls.Grid;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;

namespace QuickBooksOnline.Presentation.Cleanup;

public sealed partial class CleanupControl : UserControl
{
    /// <summary>
    /// Resource keys shared by several helpers, so each converter or size is always fetched under
    /// the same key.
    /// </summary>
    private const string CaptionFontSizeKey = "GaltaroFontSizeCaption";
    private const string BoolToVisibilityKey = "BoolToVisibilityConverter";
    private const string StringToVisibilityKey = "StringToVisibility";
    private const string MatchHighlightKey = "MatchHighlightConverter";

    /// <summary>
    /// Grid layout: rows 0–5 are name, contact or description, link/id, status, mismatch note and
    /// best candidate. The two star columns split the free width evenly, and the auto column holds
    /// the actions at no less than 220 wide.
    /// </summary>
    private Border CreateCleanupRow()
    {
        var grid = new Grid { ColumnSpacing = 16, RowSpacing = 2 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, MinWidth = 220 });
        for (var row = 0; row < 6; row++)
        {
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        var headerGrid = new Grid { ColumnSpacing = 6 };
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // The Galtaro name is compared against HighlightCompare, while the QBO name in row 0,
        // column 1 is compared against ProductName.
        var header = CreateHighlightedName("GaltaroHeader", "HighlightCompare");
        Grid.SetColumn(header, 0);
        headerGrid.Children.Add(header);
        var jumpButton = new JumpToButton
        {
            Caption = "Go to customer",
            IconSize = 12,
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(jumpButton, 1);
        jumpButton.SetBinding(JumpToButton.EntityIdProperty, Bind("GaltaroEntityId"));
        // The jump button is hidden unless CanJumpToGaltaro is true, so it never offers a link with
        // no usable id.
        jumpButton.SetBinding(UIElement.VisibilityProperty, Bind("CanJumpToGaltaro", BoolToVisibilityKey));
        headerGrid.Children.Add(jumpButton);
        Place(grid, headerGrid, 0, 0);

        Place(grid, CreateHighlightedName("QboItemName", "ProductName"), 0, 1);

        Place(grid, CreateContactPanel("GaltaroAddress", "GaltaroPhone", "GaltaroEmail", "HasGaltaroContact"), 1, 0);
        // Shares cell (1,0) with the contact panel; the inverted HasGaltaroContact binding means
        // exactly one of the two is visible, so the product description shows only when there is
        // no contact data.
        Place(grid, CreateDescription("ProductDescription", "HasGaltaroContact"), 1, 0);

        Place(grid, CreateContactPanel("QboAddress", "QboPhone", "QboEmail", "HasQboContact"), 1, 1);
        Place(grid, CreateDescription("QboItemDescription", "HasQboContact"), 1, 1);

        // Each caption line is a literal label, a separate single-space Run and a bound Run, so
        // "Id:" followed by a QboItemId of 42 renders as "Id: 42" in one TextBlock.
        Place(grid, CreateCaptionLine(new Run { Text = "QBO link:" }, new Run { Text = " " }, CreateBoundRun("LinkedAccountingId")), 2, 0);
        Place(grid, CreateCaptionLine(new Run { Text = "Id:" }, new Run { Text = " " }, CreateBoundRun("QboItemId")), 2, 1);
        Place(grid, CreateCaptionLine(new Run { Text = "Status:" }, new Run { Text = " " }, CreateBoundRun("ProductStatusName")), 3, 0);
        Place(grid, CreateCaptionLine(new Run { Text = "Status:" }, new Run { Text = " " }, CreateBoundRun("QboItemActiveLabel")), 3, 1);

        var mismatch = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            FontSize = (double)FindResource(CaptionFontSizeKey),
            Foreground = (Brush)FindResource("SystemFillColorCautionBrush"),
        };
        mismatch.SetBinding(TextBlock.TextProperty, Bind("MismatchReason"));
        // Spans both record columns so a long reason wraps across the full width, not just the
        // Galtaro side.
        Place(grid, mismatch, 4, 0, columnSpan: 2);

        var bestCandidate = CreateCaptionLine(
            new Run { Text = "Best candidate:" },
            new Run { Text = " " },
            CreateBoundRun("BestCandidateName"),
            new Run { Text = " " },
            new Run { Text = "(" },
            CreateBoundRun("BestMatchReason"),
            new Run { Text = ")" });
        // FallbackValue Collapsed hides the line when the BestMatchReason path cannot be resolved,
        // for example before a DataContext is set.
        bestCandidate.SetBinding(UIElement.VisibilityProperty, Bind("BestMatchReason", StringToVisibilityKey, fallbackValue: Visibility.Collapsed));
        Place(grid, bestCandidate, 5, 0, columnSpan: 2);

        // rowSpan 5 covers rows 0–4, so the action panel sits beside everything except the
        // best-candidate line in row 5.
        Place(grid, CreateActionPanel(), 0, 2, rowSpan: 5);

        var card = new Border
        {
            Padding = new Thickness(12, 10, 12, 10),
            CornerRadius = new CornerRadius(4),
            BorderThickness = new Thickness(1),
            BorderBrush = (Brush)FindResource("CardStrokeColorDefaultBrush"),
            Background = (Brush)FindResource("CardBackgroundFillColorDefaultBrush"),
            Child = grid,
        };
        // Opacity is bound on the card itself, so RowOpacity dims the whole row, actions included.
        card.SetBinding(UIElement.OpacityProperty, Bind("RowOpacity"));
        return card;
    }

    /// <summary>
    /// Stacks, from the top, a status badge, a "No action needed" indicator, the resolve options
    /// and a working indicator. Visibility for the last three is bound to separate flags, so which
    /// ones show at once depends only on the row's values.
    /// </summary>
    private StackPanel CreateActionPanel()
    {
        var panel = new StackPanel
        {
            Spacing = 6,
            MinWidth = 220,
            VerticalAlignment = VerticalAlignment.Top,
        };

        var statusText = new TextBlock
        {
            FontWeight = FontWeights.SemiBold,
            FontSize = (double)FindResource(CaptionFontSizeKey),
        };
        statusText.SetBinding(TextBlock.TextProperty, Bind("StatusLabel"));
        panel.Children.Add(new Border
        {
            Padding = new Thickness(6, 2, 6, 2),
            CornerRadius = new CornerRadius(3),
            HorizontalAlignment = HorizontalAlignment.Left,
            Background = (Brush)FindResource("ControlFillColorTertiaryBrush"),
            Child = statusText,
        });

        var cleanPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        cleanPanel.Children.Add(new FontIcon
        {
            Glyph = "\uE73E",
            FontSize = 18,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = (Brush)FindResource("SystemFillColorSuccessBrush"),
        });
        cleanPanel.Children.Add(CreateTertiaryCaption("No action needed"));
        cleanPanel.SetBinding(UIElement.VisibilityProperty, Bind("IsCleanMatch", BoolToVisibilityKey));
        panel.Children.Add(cleanPanel);

        // Items of an ItemsControl are wrapped in ContentPresenter containers, and this style
        // stretches those containers so each option template fills the panel's width.
        var containerStyle = new Style(typeof(ContentPresenter));
        containerStyle.Setters.Add(new Setter(ContentPresenter.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
        containerStyle.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch));
        var options = new ItemsControl
        {
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            ItemsPanel = CreateOptionsPanelTemplate(),
            ItemContainerStyle = containerStyle,
            ItemTemplate = CreateOptionTemplate(),
        };
        options.SetBinding(ItemsControl.ItemsSourceProperty, Bind("Options"));
        // The options stay visible but are disabled while IsNotResolving is false, and the working
        // indicator below is driven by IsResolving.
        options.SetBinding(Control.IsEnabledProperty, Bind("IsNotResolving"));
        options.SetBinding(UIElement.VisibilityProperty, Bind("HasResolveOptions", BoolToVisibilityKey));
        panel.Children.Add(options);

        var resolvingPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        resolvingPanel.Children.Add(new ProgressRing { IsActive = true, Width = 16, Height = 16 });
        resolvingPanel.Children.Add(CreateTertiaryCaption("Working..."));
        resolvingPanel.SetBinding(UIElement.VisibilityProperty, Bind("IsResolving", BoolToVisibilityKey));
        panel.Children.Add(resolvingPanel);

        return panel;
    }

    /// <summary>
    /// The text goes through MatchHighlight.TextProperty, not TextBlock.Text. CompareWith is bound
    /// to a second path, and MatchBrush is a fixed resource value, not a binding.
    /// </summary>
    private static TextBlock CreateHighlightedName(string textPath, string comparePath)
    {
        var name = new TextBlock
        {
            FontWeight = FontWeights.SemiBold,
            FontSize = 13,
            TextWrapping = TextWrapping.Wrap,
        };
        name.SetBinding(MatchHighlight.TextProperty, Bind(textPath));
        name.SetBinding(MatchHighlight.CompareWithProperty, Bind(comparePath));
        name.SetValue(MatchHighlight.MatchBrushProperty, FindResource("ForestGreenBrush"));
        return name;
    }

    /// <summary>
    /// Each line is colored by the AddressMatches, PhoneMatches or EmailMatches flag. Those paths
    /// are the same for both sides, so the Galtaro and QBO panels color their lines alike. Only the
    /// address wraps, and phone and email stay on one line.
    /// </summary>
    private static StackPanel CreateContactPanel(string addressPath, string phonePath, string emailPath, string visibilityPath)
    {
        var panel = new StackPanel { Spacing = 0 };
        panel.Children.Add(CreateContactLine(addressPath, "AddressMatches", TextWrapping.Wrap));
        panel.Children.Add(CreateContactLine(phonePath, "PhoneMatches", TextWrapping.NoWrap));
        panel.Children.Add(CreateContactLine(emailPath, "EmailMatches", TextWrapping.NoWrap));
        panel.SetBinding(UIElement.VisibilityProperty, Bind(visibilityPath, BoolToVisibilityKey));
        return panel;
    }

    private static TextBlock CreateContactLine(string textPath, string matchPath, TextWrapping wrapping)
    {
        var line = new TextBlock
        {
            TextWrapping = wrapping,
            FontSize = (double)FindResource(CaptionFontSizeKey),
        };
        line.SetBinding(TextBlock.TextProperty, Bind(textPath));
        // Foreground comes from the match converter applied to the Matches flag, so the line's
        // color follows whether that field matched.
        line.SetBinding(TextBlock.ForegroundProperty, Bind(matchPath, MatchHighlightKey));
        // Each line collapses on its own when its text converts to Collapsed. The panel can stay
        // visible with only some lines shown.
        line.SetBinding(UIElement.VisibilityProperty, Bind(textPath, StringToVisibilityKey, fallbackValue: Visibility.Collapsed));
        return line;
    }

    private static TextBlock CreateDescription(string textPath, string contactPath)
    {
        var description = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            FontSize = (double)FindResource(CaptionFontSizeKey),
            Foreground = (Brush)FindResource("TextFillColorSecondaryBrush"),
        };
        description.SetBinding(TextBlock.TextProperty, Bind(textPath));
        // The "invert" parameter flips the contact flag. FallbackValue Visible keeps the
        // description shown when the contact flag cannot be resolved.
        description.SetBinding(UIElement.VisibilityProperty, Bind(contactPath, BoolToVisibilityKey, "invert", Visibility.Visible));
        return description;
    }

    /// <summary>
    /// The inlines are appended in the order given, which is the left-to-right order they render
    /// in.
    /// </summary>
    private static TextBlock CreateCaptionLine(params Inline[] inlines)
    {
        var line = new TextBlock
        {
            FontSize = (double)FindResource(CaptionFontSizeKey),
            Foreground = (Brush)FindResource("TextFillColorSecondaryBrush"),
        };
        foreach (var inline in inlines)
        {
            line.Inlines.Add(inline);
        }
        return line;
    }

    private static TextBlock CreateTertiaryCaption(string text)
    {
        return new TextBlock
        {
            Text = text,
            VerticalAlignment = VerticalAlignment.Center,
            FontSize = (double)FindResource(CaptionFontSizeKey),
            Foreground = (Brush)FindResource("TextFillColorTertiaryBrush"),
        };
    }

    /// <summary>
    /// Run is a text element with no SetBinding method of its own, so the binding is attached
    /// through BindingOperations.
    /// </summary>
    private static Run CreateBoundRun(string path)
    {
        var run = new Run();
        BindingOperations.SetBinding(run, Run.TextProperty, Bind(path));
        return run;
    }

    /// <summary>
    /// Row and column are set before the element is added. Spans are written only when greater than
    /// 1, since an unset span already counts as 1.
    /// </summary>
    private static void Place(Grid grid, FrameworkElement element, int row, int column, int columnSpan = 1, int rowSpan = 1)
    {
        Grid.SetRow(element, row);
        Grid.SetColumn(element, column);
        if (columnSpan > 1)
        {
            Grid.SetColumnSpan(element, columnSpan);
        }
        if (rowSpan > 1)
        {
            Grid.SetRowSpan(element, rowSpan);
        }
        grid.Children.Add(element);
    }

    /// <summary>
    /// With no Source set, the path is resolved against the target's DataContext. Each optional
    /// argument is applied only when non-null, so a null fallback leaves the binding's default in
    /// place, and the converter is fetched from resources on every call.
    /// </summary>
    private static Binding Bind(string path, string? converterKey = null, object? converterParameter = null, object? fallbackValue = null)
    {
        var binding = new Binding { Path = new PropertyPath(path) };
        if (converterKey != null)
        {
            binding.Converter = (IValueConverter)FindResource(converterKey);
        }
        if (converterParameter != null)
        {
            binding.ConverterParameter = converterParameter;
        }
        if (fallbackValue != null)
        {
            binding.FallbackValue = fallbackValue;
        }
        return binding;
    }

    /// <summary>
    /// Keys are read only from the application-level dictionary, so a resource declared on this
    /// control or its parents is not found here.
    /// </summary>
    private static object FindResource(string key) => Application.Current.Resources[key];
}
