/*
 * Builds the whole editor interface in code: a wrapping toolbar of formatting buttons and flyouts
 * wired to click handlers, above a rich edit box that fills the remaining row. It also registers
 * the toolbar and swatch button styles in Resources.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

public sealed partial class HtmlEmailEditor : UserControl
{
    /// <summary>
    /// Built in code rather than XAML; Busy and ErrorText share row 1 with Box, so they are drawn
    /// over the editing area, with ErrorText pinned to its bottom.
    /// </summary>
    private VariableSizedWrapGrid Toolbar;
    /// <summary>
    /// Each item's Tag holds a size factor as text, from 0.85 to 2.1, and every item shares
    /// Size_Click.
    /// </summary>
    private MenuFlyout SizeFlyout;
    private Flyout ColorFlyout;
    private Button ColorButton;
    /// <summary>
    /// Starts empty here; it wraps its children into rows of at most six.
    /// </summary>
    private VariableSizedWrapGrid SwatchGrid;
    private Flyout LinkFlyout;
    private Button LinkButton;
    private TextBox LinkAddressBox;
    private TextBlock LinkError;
    private RichEditBox Box;
    private ProgressRing Busy;
    private TextBlock ErrorText;

    /// <summary>
    /// Styles are stored in Resources so other code can look them up by key.
    /// </summary>
    private void InitializeComponent()
    {
        var appResources = Application.Current.Resources;

        var toolButtonStyle = new Style
        {
            TargetType = typeof(Button),
            BasedOn = (Style)appResources["GaltaroHeaderIconButtonStyle"],
        };
        toolButtonStyle.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(6, 4, 6, 4)));
        toolButtonStyle.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 30d));
        toolButtonStyle.Setters.Add(new Setter(FrameworkElement.MinHeightProperty, 28d));
        Resources["EditorToolButtonStyle"] = toolButtonStyle;

        var toolIconStyle = new Style { TargetType = typeof(FontIcon) };
        toolIconStyle.Setters.Add(new Setter(FontIcon.FontFamilyProperty, appResources["SymbolThemeFontFamily"]));
        toolIconStyle.Setters.Add(new Setter(FontIcon.FontSizeProperty, 14d));
        Resources["EditorToolIconStyle"] = toolIconStyle;

        var swatchButtonStyle = new Style { TargetType = typeof(Button) };
        swatchButtonStyle.Setters.Add(new Setter(FrameworkElement.WidthProperty, 24d));
        swatchButtonStyle.Setters.Add(new Setter(FrameworkElement.HeightProperty, 24d));
        swatchButtonStyle.Setters.Add(new Setter(FrameworkElement.MinWidthProperty, 0d));
        swatchButtonStyle.Setters.Add(new Setter(FrameworkElement.MinHeightProperty, 0d));
        swatchButtonStyle.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0)));
        swatchButtonStyle.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(2)));
        swatchButtonStyle.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(1)));
        swatchButtonStyle.Setters.Add(new Setter(Control.BorderBrushProperty, appResources["ControlStrokeColorDefaultBrush"]));
        Resources["SwatchButtonStyle"] = swatchButtonStyle;

        FontIcon ToolIcon(string glyph) => new FontIcon { Glyph = glyph, Style = toolIconStyle };

        Button ToolButton(object content, string automationId, string name, string toolTip, RoutedEventHandler click)
        {
            var button = new Button { Content = content, Style = toolButtonStyle };
            if (click != null)
            {
                button.Click += click;
            }

            AutomationProperties.SetAutomationId(button, automationId);
            AutomationProperties.SetName(button, name);
            ToolTipService.SetToolTip(button, toolTip);
            return button;
        }

        MenuFlyoutItem MenuItem(string text, string tag, string automationId, RoutedEventHandler click)
        {
            var item = new MenuFlyoutItem { Text = text };
            if (tag != null)
            {
                item.Tag = tag;
            }

            item.Click += click;
            AutomationProperties.SetAutomationId(item, automationId);
            return item;
        }

        var root = new Grid { RowSpacing = 4 };
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        Toolbar = new VariableSizedWrapGrid
        {
            Name = "Toolbar",
            Orientation = Orientation.Horizontal,
            ItemHeight = 32,
            ItemWidth = 34,
        };
        Grid.SetRow(Toolbar, 0);

        Toolbar.Children.Add(ToolButton(ToolIcon("\uE8DD"), "HtmlEditorBold", "Bold", "Bold (Ctrl+B)", Bold_Click));
        Toolbar.Children.Add(ToolButton(ToolIcon("\uE8DB"), "HtmlEditorItalic", "Italic", "Italic (Ctrl+I)", Italic_Click));
        Toolbar.Children.Add(ToolButton(ToolIcon("\uE8DC"), "HtmlEditorUnderline", "Underline", "Underline (Ctrl+U)", Underline_Click));

        SizeFlyout = new MenuFlyout { Placement = FlyoutPlacementMode.Bottom };
        SizeFlyout.Items.Add(MenuItem("Small", "0.85", "HtmlEditorSizeSmall", Size_Click));
        SizeFlyout.Items.Add(MenuItem("Normal", "1", "HtmlEditorSizeNormal", Size_Click));
        SizeFlyout.Items.Add(MenuItem("Large", "1.3", "HtmlEditorSizeLarge", Size_Click));
        SizeFlyout.Items.Add(MenuItem("Heading", "1.6", "HtmlEditorSizeHeading", Size_Click));
        SizeFlyout.Items.Add(MenuItem("Title", "2.1", "HtmlEditorSizeTitle", Size_Click));
        var sizeButton = ToolButton(ToolIcon("\uE8D2"), "HtmlEditorSize", "Text size", "Text size", null);
        sizeButton.Flyout = SizeFlyout;
        Toolbar.Children.Add(sizeButton);

        SwatchGrid = new VariableSizedWrapGrid
        {
            Name = "SwatchGrid",
            Orientation = Orientation.Horizontal,
            MaximumRowsOrColumns = 6,
        };
        var colorAutoButton = new Button { Content = "Automatic", HorizontalAlignment = HorizontalAlignment.Stretch };
        colorAutoButton.Click += AutoColor_Click;
        AutomationProperties.SetAutomationId(colorAutoButton, "HtmlEditorColorAuto");
        var colorPanel = new StackPanel { Spacing = 6 };
        colorPanel.Children.Add(SwatchGrid);
        colorPanel.Children.Add(colorAutoButton);
        ColorFlyout = new Flyout { Placement = FlyoutPlacementMode.Bottom, Content = colorPanel };
        ColorButton = ToolButton(ToolIcon("\uE8D3"), "HtmlEditorColor", "Text color", "Text color", null);
        ColorButton.Name = "ColorButton";
        ColorButton.Flyout = ColorFlyout;
        Toolbar.Children.Add(ColorButton);

        Toolbar.Children.Add(ToolButton(ToolIcon("\uE8E4"), "HtmlEditorAlignLeft", "Align left", "Align left", AlignLeft_Click));
        Toolbar.Children.Add(ToolButton(ToolIcon("\uE8E3"), "HtmlEditorAlignCenter", "Center", "Center", AlignCenter_Click));
        Toolbar.Children.Add(ToolButton(ToolIcon("\uE8E2"), "HtmlEditorAlignRight", "Align right", "Align right", AlignRight_Click));
        Toolbar.Children.Add(ToolButton(ToolIcon("\uE8FD"), "HtmlEditorBullets", "Bulleted list", "Bulleted list", Bullets_Click));
        Toolbar.Children.Add(ToolButton(
            new TextBlock { Text = "1.", FontWeight = FontWeights.SemiBold, FontSize = 13 },
            "HtmlEditorNumbers", "Numbered list", "Numbered list", Numbers_Click));
        Toolbar.Children.Add(ToolButton(
            new TextBlock { Text = "⇤", FontSize = 15 },
            "HtmlEditorOutdent", "Decrease indent", "Decrease indent", Outdent_Click));
        Toolbar.Children.Add(ToolButton(
            new TextBlock { Text = "⇥", FontSize = 15 },
            "HtmlEditorIndent", "Increase indent", "Increase indent", Indent_Click));

        LinkAddressBox = new TextBox
        {
            Name = "LinkAddressBox",
            Header = "Web address",
            PlaceholderText = "https://",
        };
        AutomationProperties.SetAutomationId(LinkAddressBox, "HtmlEditorLinkAddress");
        LinkAddressBox.KeyDown += LinkAddressBox_KeyDown;

        LinkError = new TextBlock
        {
            Name = "LinkError",
            Visibility = Visibility.Collapsed,
            TextWrapping = TextWrapping.Wrap,
            Foreground = (Brush)appResources["SystemFillColorCriticalBrush"],
            Style = (Style)appResources["CaptionTextBlockStyle"],
        };

        var removeLinkButton = new Button { Content = "Remove link" };
        removeLinkButton.Click += RemoveLink_Click;
        AutomationProperties.SetAutomationId(removeLinkButton, "HtmlEditorLinkRemove");

        var applyLinkButton = new Button { Content = "Apply", Style = (Style)appResources["AccentButtonStyle"] };
        applyLinkButton.Click += ApplyLink_Click;
        AutomationProperties.SetAutomationId(applyLinkButton, "HtmlEditorLinkApply");

        var linkActions = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        linkActions.Children.Add(removeLinkButton);
        linkActions.Children.Add(applyLinkButton);

        var linkPanel = new StackPanel { Spacing = 8, Width = 300 };
        linkPanel.Children.Add(LinkAddressBox);
        linkPanel.Children.Add(LinkError);
        linkPanel.Children.Add(linkActions);

        LinkFlyout = new Flyout { Placement = FlyoutPlacementMode.Bottom, Content = linkPanel };
        LinkFlyout.Opening += LinkFlyout_Opening;
        LinkButton = ToolButton(ToolIcon("\uE71B"), "HtmlEditorLink", "Link", "Link", null);
        LinkButton.Name = "LinkButton";
        LinkButton.Flyout = LinkFlyout;
        Toolbar.Children.Add(LinkButton);

        var pictureFlyout = new MenuFlyout { Placement = FlyoutPlacementMode.Bottom };
        pictureFlyout.Items.Add(MenuItem("Insert picture…", null, "HtmlEditorPictureInsert", AddPicture_Click));
        pictureFlyout.Items.Add(new MenuFlyoutSeparator());
        pictureFlyout.Items.Add(MenuItem("Selected picture: small", "200", "HtmlEditorPictureSmall", PictureSize_Click));
        pictureFlyout.Items.Add(MenuItem("Selected picture: medium", "400", "HtmlEditorPictureMedium", PictureSize_Click));
        pictureFlyout.Items.Add(MenuItem("Selected picture: full width", "600", "HtmlEditorPictureLarge", PictureSize_Click));
        var pictureButton = ToolButton(ToolIcon("\uE8B9"), "HtmlEditorPicture", "Picture", "Picture", null);
        pictureButton.Flyout = pictureFlyout;
        Toolbar.Children.Add(pictureButton);

        root.Children.Add(Toolbar);

        Box = new RichEditBox
        {
            Name = "Box",
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
        };
        Grid.SetRow(Box, 1);
        AutomationProperties.SetAutomationId(Box, "HtmlEmailEditorBox");
        AutomationProperties.SetName(Box, "Email body");
        ScrollViewer.SetHorizontalScrollBarVisibility(Box, ScrollBarVisibility.Disabled);
        ScrollViewer.SetVerticalScrollBarVisibility(Box, ScrollBarVisibility.Auto);
        Box.TextChanged += Box_TextChanged;
        Box.Paste += Box_OnPaste;
        root.Children.Add(Box);

        Busy = new ProgressRing
        {
            Name = "Busy",
            Width = 28,
            Height = 28,
            IsActive = false,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetRow(Busy, 1);
        root.Children.Add(Busy);

        ErrorText = new TextBlock
        {
            Name = "ErrorText",
            Visibility = Visibility.Collapsed,
            TextWrapping = TextWrapping.Wrap,
            Margin = new Thickness(8),
            VerticalAlignment = VerticalAlignment.Bottom,
            Foreground = (Brush)appResources["SystemFillColorCriticalBrush"],
            Style = (Style)appResources["CaptionTextBlockStyle"],
        };
        Grid.SetRow(ErrorText, 1);
        root.Children.Add(ErrorText);

        Content = root;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
    }
}
