/*
 * Sets up the formatting part of the editor's toolbar by position: each child of the toolbar grid
 * is cast to a button and given a style, an automation id, an accessible name, a tooltip and
 * usually a click handler. The text-size and text-color buttons get no click handler; their menu
 * items and flyout controls are wired instead. The size flyout, color flyout, color button and
 * swatch grid are kept in fields. Styles are looked up by key in the control's own resources
 * first, then in the application's.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;
public sealed partial class HtmlEmailEditor : UserControl
{
    /// <summary>
    /// Keys resolved by FindStyle; if neither resource dictionary holds a Style under the key,
    /// buttons and icons get a null style.
    /// </summary>
    private const string ToolButtonStyleKey = "EditorToolButtonStyle";
    private const string ToolIconStyleKey = "EditorToolIconStyle";

    /// <summary>
    /// Stays null until WireFormattingTools has run.
    /// </summary>
    private MenuFlyout SizeFlyout;
    private VariableSizedWrapGrid SwatchGrid;
    private Flyout ColorFlyout;
    private Button ColorButton;

    // Wires the formatting tools (underline through indent) of the toolbar.
    private void WireFormattingTools(VariableSizedWrapGrid toolbar)
    {
        // Children are read by fixed index (2 to 11). If an index is missing, Children throws. If
        // a child there is not a Button, the cast throws InvalidCastException.
        var underlineButton = (Button)toolbar.Children[2];
        SetUpToolButton(underlineButton, "HtmlEditorUnderline", "Underline", "Underline (Ctrl+U)", UnderlineButton_Click);

        var sizeButton = (Button)toolbar.Children[3];
        SizeFlyout = (MenuFlyout)sizeButton.Flyout;
        SetUpMenuItem(SizeFlyout.Items[0], "HtmlEditorSizeSmall", SizeSmallItem_Click);
        SetUpMenuItem(SizeFlyout.Items[1], "HtmlEditorSizeNormal", SizeNormalItem_Click);
        SetUpMenuItem(SizeFlyout.Items[2], "HtmlEditorSizeLarge", SizeLargeItem_Click);
        SetUpMenuItem(SizeFlyout.Items[3], "HtmlEditorSizeHeading", SizeHeadingItem_Click);
        SetUpMenuItem(SizeFlyout.Items[4], "HtmlEditorSizeTitle", SizeTitleItem_Click);
        // The "as" cast yields null when the content is not a FontIcon, and SetUpToolIcon then
        // does nothing.
        SetUpToolIcon(sizeButton.Content as FontIcon);
        // A null handler means the button has no Click wiring and only opens its attached flyout.
        SetUpToolButton(sizeButton, "HtmlEditorSize", "Text size", "Text size", null);

        ColorButton = (Button)toolbar.Children[4];
        ColorFlyout = (Flyout)ColorButton.Flyout;
        // Expects a StackPanel holding the swatch grid at index 0 and the automatic-color button
        // at index 1.
        var colorPanel = (StackPanel)ColorFlyout.Content;
        SwatchGrid = (VariableSizedWrapGrid)colorPanel.Children[0];
        var autoColorButton = (Button)colorPanel.Children[1];
        autoColorButton.Click += ColorAutoButton_Click;
        AutomationProperties.SetAutomationId(autoColorButton, "HtmlEditorColorAuto");
        SetUpToolIcon(ColorButton.Content as FontIcon);
        SetUpToolButton(ColorButton, "HtmlEditorColor", "Text color", "Text color", null);

        var alignLeftButton = (Button)toolbar.Children[5];
        SetUpToolIcon(alignLeftButton.Content as FontIcon);
        SetUpToolButton(alignLeftButton, "HtmlEditorAlignLeft", "Align left", "Align left", AlignLeftButton_Click);

        var alignCenterButton = (Button)toolbar.Children[6];
        SetUpToolIcon(alignCenterButton.Content as FontIcon);
        SetUpToolButton(alignCenterButton, "HtmlEditorAlignCenter", "Center", "Center", AlignCenterButton_Click);

        var alignRightButton = (Button)toolbar.Children[7];
        SetUpToolIcon(alignRightButton.Content as FontIcon);
        SetUpToolButton(alignRightButton, "HtmlEditorAlignRight", "Align right", "Align right", AlignRightButton_Click);

        var bulletsButton = (Button)toolbar.Children[8];
        SetUpToolIcon(bulletsButton.Content as FontIcon);
        SetUpToolButton(bulletsButton, "HtmlEditorBullets", "Bulleted list", "Bulleted list", BulletsButton_Click);

        // These three buttons, like underline, get no icon style.
        SetUpToolButton((Button)toolbar.Children[9], "HtmlEditorNumbers", "Numbered list", "Numbered list", NumbersButton_Click);
        SetUpToolButton((Button)toolbar.Children[10], "HtmlEditorOutdent", "Decrease indent", "Decrease indent", OutdentButton_Click);
        SetUpToolButton((Button)toolbar.Children[11], "HtmlEditorIndent", "Increase indent", "Increase indent", IndentButton_Click);
    }

    private void SetUpToolButton(Button button, string automationId, string name, string toolTip, RoutedEventHandler click)
    {
        button.Style = FindStyle(ToolButtonStyleKey);
        // Null is allowed for buttons whose action comes from a flyout.
        if (click != null)
        {
            button.Click += click;
        }
        AutomationProperties.SetAutomationId(button, automationId);
        AutomationProperties.SetName(button, name);
        ToolTipService.SetToolTip(button, toolTip);
    }

    private void SetUpToolIcon(FontIcon icon)
    {
        if (icon != null)
        {
            icon.Style = FindStyle(ToolIconStyleKey);
        }
    }

    private static void SetUpMenuItem(MenuFlyoutItemBase itemBase, string automationId, RoutedEventHandler click)
    {
        // A direct cast, so a separator or any other non-MenuFlyoutItem at that position throws.
        var item = (MenuFlyoutItem)itemBase;
        item.Click += click;
        AutomationProperties.SetAutomationId(item, automationId);
    }

    private Style FindStyle(string key)
    {
        // A local entry wins even if it is not a Style. In that case "as" returns null and the
        // application resources are not consulted.
        if (Resources.TryGetValue(key, out var local))
        {
            return local as Style;
        }
        // Application-level fallback. For example, when the control's Resources lack
        // "EditorToolIconStyle" but App.xaml defines it, that style is returned.
        return Application.Current.Resources.TryGetValue(key, out var global) ? global as Style : null;
    }
}
