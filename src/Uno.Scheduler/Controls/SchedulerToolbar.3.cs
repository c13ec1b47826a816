/*
 * Builds the toolbar's named child controls, one factory method per control, and adds a static
 * helper that loads raw image bytes into a bitmap. Most factories follow the same steps: create
 * the control, register it under a string name in the control's name scope, store it in a
 * like-named field, attach a change event to one of the class's On… handlers, set the base URI,
 * and call CreationComplete. The menu flyouts skip the last two steps, and the font icons are
 * stored in fields without a registered name. The order matters: the field is assigned and the
 * handler attached before CreationComplete, so the control is fully set up when it is marked as
 * created.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.Scheduler;

namespace Uno.Scheduler.Controls;

/// <summary>
/// A single-row toolbar providing controls for the scheduler view:
/// view selector, tick settings, zoom, column width, corner radius,
/// work time, first day of week, grouping and tile options.
/// </summary>
public sealed partial class SchedulerToolbar : UserControl
{
    /// <summary>
    /// Creates the view selector. The SelectionChanged lambda discards both sender and event args,
    /// so OnViewChanged receives nothing about the new selection from the event itself.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ComboBox __Create_ViewCombo()
    {
        var comboBox = new global::Microsoft.UI.Xaml.Controls.ComboBox();
        // Registering the combo under "ViewCombo" lets the name scope return this same instance
        // when the name is looked up; the field assignment that follows gives code-behind direct
        // access to it.
        this.__nameScope.RegisterName("ViewCombo", comboBox);
        ViewCombo = comboBox;
        comboBox.SelectionChanged += (sender, e) => OnViewChanged();

        // The base URI is set before CreationComplete, so it is already in place when the element
        // is marked as created.
        Uno.UI.FrameworkElementHelper.SetBaseUri(comboBox, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        comboBox.CreationComplete();

        return comboBox;
    }

    /// <summary>
    /// Creates a plain named panel with no events, assigned to the AdornmentGroupPanel field.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.StackPanel __Create_AdornmentGroupPanel()
    {
        var stackPanel = new global::Microsoft.UI.Xaml.Controls.StackPanel();
        this.__nameScope.RegisterName("AdornmentGroupPanel", stackPanel);
        AdornmentGroupPanel = stackPanel;

        Uno.UI.FrameworkElementHelper.SetBaseUri(stackPanel, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        stackPanel.CreationComplete();

        return stackPanel;
    }

    /// <summary>
    /// A MenuFlyout is a DependencyObject, not a FrameworkElement, so this factory only names and
    /// stores it, with no SetBaseUri or CreationComplete call.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.MenuFlyout __Create_AdornmentMenu()
    {
        var menuFlyout = new global::Microsoft.UI.Xaml.Controls.MenuFlyout();
        this.__nameScope.RegisterName("AdornmentMenu", menuFlyout);
        AdornmentMenu = menuFlyout;

        return menuFlyout;
    }

    /// <summary>
    /// Creates the adornment drop-down button. No Click or flyout wiring happens here, so any link
    /// to AdornmentMenu has to be made elsewhere in the class.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.DropDownButton __Create_AdornmentDropdown()
    {
        var dropDownButton = new global::Microsoft.UI.Xaml.Controls.DropDownButton();
        this.__nameScope.RegisterName("AdornmentDropdown", dropDownButton);
        AdornmentDropdown = dropDownButton;

        Uno.UI.FrameworkElementHelper.SetBaseUri(dropDownButton, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        dropDownButton.CreationComplete();

        return dropDownButton;
    }

    /// <summary>
    /// Creates the named panel held in CustomButtonPanel. It starts empty and carries no event
    /// handlers.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.StackPanel __Create_CustomButtonPanel()
    {
        var stackPanel = new global::Microsoft.UI.Xaml.Controls.StackPanel();
        this.__nameScope.RegisterName("CustomButtonPanel", stackPanel);
        CustomButtonPanel = stackPanel;

        Uno.UI.FrameworkElementHelper.SetBaseUri(stackPanel, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        stackPanel.CreationComplete();

        return stackPanel;
    }

    /// <summary>
    /// Same shape as the adornment menu: the flyout is named and stored only.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.MenuFlyout __Create_OverflowMenu()
    {
        var menuFlyout = new global::Microsoft.UI.Xaml.Controls.MenuFlyout();
        this.__nameScope.RegisterName("OverflowMenu", menuFlyout);
        OverflowMenu = menuFlyout;

        return menuFlyout;
    }

    /// <summary>
    /// The icon is stored in _component_10 but is never registered by name, so only the field gives
    /// access to it.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.FontIcon __Create_component_10()
    {
        var fontIcon = new global::Microsoft.UI.Xaml.Controls.FontIcon();
        _component_10 = fontIcon;
        // The font family is resolved from the "SymbolThemeFontFamily" resource through the global
        // parse context rather than being set as a fixed value, so the icon takes whatever font
        // that resource resolves to.
        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(fontIcon, global::Microsoft.UI.Xaml.Controls.FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", true, false, GlobalStaticResources.__ParseContext_);

        Uno.UI.FrameworkElementHelper.SetBaseUri(fontIcon, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        fontIcon.CreationComplete();

        return fontIcon;
    }

    /// <summary>
    /// Creates the overflow button. No Click handler is attached in this method.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Button __Create_OverflowButton()
    {
        var button = new global::Microsoft.UI.Xaml.Controls.Button();
        this.__nameScope.RegisterName("OverflowButton", button);
        OverflowButton = button;
        // A plain string is passed as the tooltip content, so hovering shows the text "More" with
        // no custom template.
        global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(button, "More");

        Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        button.CreationComplete();

        return button;
    }

    /// <summary>
    /// The tile options flyout is named and stored only, like the other menus.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.MenuFlyout __Create_TileOptionsMenu()
    {
        var menuFlyout = new global::Microsoft.UI.Xaml.Controls.MenuFlyout();
        this.__nameScope.RegisterName("TileOptionsMenu", menuFlyout);
        TileOptionsMenu = menuFlyout;

        return menuFlyout;
    }

    /// <summary>
    /// Second symbol icon, built the same way as _component_10 and reachable only through
    /// _component_11.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.FontIcon __Create_component_11()
    {
        var fontIcon = new global::Microsoft.UI.Xaml.Controls.FontIcon();
        _component_11 = fontIcon;
        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(fontIcon, global::Microsoft.UI.Xaml.Controls.FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", true, false, GlobalStaticResources.__ParseContext_);

        Uno.UI.FrameworkElementHelper.SetBaseUri(fontIcon, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        fontIcon.CreationComplete();

        return fontIcon;
    }

    /// <summary>
    /// The tiles button gets a "Visible tiles" tooltip and no click wiring here.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Button __Create_TilesButton()
    {
        var button = new global::Microsoft.UI.Xaml.Controls.Button();
        this.__nameScope.RegisterName("TilesButton", button);
        TilesButton = button;
        global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(button, "Visible tiles");

        Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        button.CreationComplete();

        return button;
    }

    /// <summary>
    /// Unlike the view combo, this lambda passes the combo itself to OnMajorTickChanged, so the
    /// handler receives the control whose selection changed.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ComboBox __Create_MajorTickCombo()
    {
        var comboBox = new global::Microsoft.UI.Xaml.Controls.ComboBox();
        this.__nameScope.RegisterName("MajorTickCombo", comboBox);
        MajorTickCombo = comboBox;
        comboBox.SelectionChanged += (sender, e) => OnMajorTickChanged(comboBox);

        Uno.UI.FrameworkElementHelper.SetBaseUri(comboBox, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        comboBox.CreationComplete();

        return comboBox;
    }

    /// <summary>
    /// The minor tick combo mirrors the major one: the lambda captures the local comboBox and
    /// passes it to OnMinorTickChanged.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ComboBox __Create_MinorTickCombo()
    {
        var comboBox = new global::Microsoft.UI.Xaml.Controls.ComboBox();
        this.__nameScope.RegisterName("MinorTickCombo", comboBox);
        MinorTickCombo = comboBox;
        comboBox.SelectionChanged += (sender, e) => OnMinorTickChanged(comboBox);

        Uno.UI.FrameworkElementHelper.SetBaseUri(comboBox, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        comboBox.CreationComplete();

        return comboBox;
    }

    /// <summary>
    /// Creates the zoom slider. ValueChanged fires on any change to Value, including changes made
    /// in code, so setting ZoomSlider.Value programmatically also runs OnZoomChanged.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Slider __Create_ZoomSlider()
    {
        var slider = new global::Microsoft.UI.Xaml.Controls.Slider();
        this.__nameScope.RegisterName("ZoomSlider", slider);
        ZoomSlider = slider;
        slider.ValueChanged += (sender, e) => OnZoomChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(slider, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        slider.CreationComplete();

        return slider;
    }

    /// <summary>
    /// The column width slider follows the zoom pattern: any change to its Value calls
    /// OnColumnWidthChanged with no arguments.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Slider __Create_ColumnWidthSlider()
    {
        var slider = new global::Microsoft.UI.Xaml.Controls.Slider();
        this.__nameScope.RegisterName("ColumnWidthSlider", slider);
        ColumnWidthSlider = slider;
        slider.ValueChanged += (sender, e) => OnColumnWidthChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(slider, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        slider.CreationComplete();

        return slider;
    }

    /// <summary>
    /// Any change to the corner radius slider's Value calls OnCornerRadiusChanged.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Slider __Create_CornerRadiusSlider()
    {
        var slider = new global::Microsoft.UI.Xaml.Controls.Slider();
        this.__nameScope.RegisterName("CornerRadiusSlider", slider);
        CornerRadiusSlider = slider;
        slider.ValueChanged += (sender, e) => OnCornerRadiusChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(slider, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        slider.CreationComplete();

        return slider;
    }

    /// <summary>
    /// Creates the work-start combo, placed in grid column 0 next to the work-end combo in column
    /// 1.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ComboBox __Create_WorkStartCombo()
    {
        var comboBox = new global::Microsoft.UI.Xaml.Controls.ComboBox();
        this.__nameScope.RegisterName("WorkStartCombo", comboBox);
        WorkStartCombo = comboBox;
        // Grid.SetColumn only has an effect when the combo's parent is a Grid; in any other parent
        // the attached value is ignored.
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(comboBox, 0);
        // Start and end both call the same OnWorkTimeChanged with no arguments, so the handler
        // cannot tell from the call which end changed.
        comboBox.SelectionChanged += (sender, e) => OnWorkTimeChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(comboBox, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        comboBox.CreationComplete();

        return comboBox;
    }

    /// <summary>
    /// The work-end combo sits in column 1, to the right of the start combo.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ComboBox __Create_WorkEndCombo()
    {
        var comboBox = new global::Microsoft.UI.Xaml.Controls.ComboBox();
        this.__nameScope.RegisterName("WorkEndCombo", comboBox);
        WorkEndCombo = comboBox;
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(comboBox, 1);
        comboBox.SelectionChanged += (sender, e) => OnWorkTimeChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(comboBox, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        comboBox.CreationComplete();

        return comboBox;
    }

    /// <summary>
    /// Like the tick combos, the first-day combo passes itself to OnFirstDayChanged.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ComboBox __Create_FirstDayCombo()
    {
        var comboBox = new global::Microsoft.UI.Xaml.Controls.ComboBox();
        this.__nameScope.RegisterName("FirstDayCombo", comboBox);
        FirstDayCombo = comboBox;
        comboBox.SelectionChanged += (sender, e) => OnFirstDayChanged(comboBox);

        Uno.UI.FrameworkElementHelper.SetBaseUri(comboBox, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        comboBox.CreationComplete();

        return comboBox;
    }

    /// <summary>
    /// Creates one of the two grouping-order radio buttons. Only Checked is handled, so
    /// OnGroupModeChanged runs when a radio becomes checked, not when it is cleared.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.RadioButton __Create_GroupResDateRadio()
    {
        var radioButton = new global::Microsoft.UI.Xaml.Controls.RadioButton();
        this.__nameScope.RegisterName("GroupResDateRadio", radioButton);
        GroupResDateRadio = radioButton;
        radioButton.Checked += (sender, e) => OnGroupModeChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(radioButton, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        radioButton.CreationComplete();

        return radioButton;
    }

    /// <summary>
    /// This second radio calls the same OnGroupModeChanged handler as GroupResDateRadio.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.RadioButton __Create_GroupDateResRadio()
    {
        var radioButton = new global::Microsoft.UI.Xaml.Controls.RadioButton();
        this.__nameScope.RegisterName("GroupDateResRadio", radioButton);
        GroupDateResRadio = radioButton;
        radioButton.Checked += (sender, e) => OnGroupModeChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(radioButton, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        radioButton.CreationComplete();

        return radioButton;
    }

    /// <summary>
    /// Toggling this switch calls OnShowTilesChanged, the same handler ShowTilesSwitch uses, so
    /// either switch changing runs the same handler with no arguments.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ToggleSwitch __Create_HideIdleSwitch()
    {
        var toggleSwitch = new global::Microsoft.UI.Xaml.Controls.ToggleSwitch();
        this.__nameScope.RegisterName("HideIdleSwitch", toggleSwitch);
        HideIdleSwitch = toggleSwitch;
        toggleSwitch.Toggled += (sender, e) => OnShowTilesChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(toggleSwitch, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        toggleSwitch.CreationComplete();

        return toggleSwitch;
    }

    /// <summary>
    /// Creates the named container held in GroupingSection. It has no event handlers.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.StackPanel __Create_GroupingSection()
    {
        var stackPanel = new global::Microsoft.UI.Xaml.Controls.StackPanel();
        this.__nameScope.RegisterName("GroupingSection", stackPanel);
        GroupingSection = stackPanel;

        Uno.UI.FrameworkElementHelper.SetBaseUri(stackPanel, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        stackPanel.CreationComplete();

        return stackPanel;
    }

    /// <summary>
    /// Toggled fires on every change of IsOn, including changes made in code, so setting it in code
    /// also runs OnShowTilesChanged.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.ToggleSwitch __Create_ShowTilesSwitch()
    {
        var toggleSwitch = new global::Microsoft.UI.Xaml.Controls.ToggleSwitch();
        this.__nameScope.RegisterName("ShowTilesSwitch", toggleSwitch);
        ShowTilesSwitch = toggleSwitch;
        toggleSwitch.Toggled += (sender, e) => OnShowTilesChanged();

        Uno.UI.FrameworkElementHelper.SetBaseUri(toggleSwitch, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        toggleSwitch.CreationComplete();

        return toggleSwitch;
    }

    /// <summary>
    /// Third symbol icon, resolved the same way and held only in _component_12.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.FontIcon __Create_component_12()
    {
        var fontIcon = new global::Microsoft.UI.Xaml.Controls.FontIcon();
        _component_12 = fontIcon;
        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(fontIcon, global::Microsoft.UI.Xaml.Controls.FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", true, false, GlobalStaticResources.__ParseContext_);

        Uno.UI.FrameworkElementHelper.SetBaseUri(fontIcon, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        fontIcon.CreationComplete();

        return fontIcon;
    }

    /// <summary>
    /// Creates the settings button with a "Settings" tooltip. No click wiring happens here.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.Button __Create_SettingsButton()
    {
        var button = new global::Microsoft.UI.Xaml.Controls.Button();
        this.__nameScope.RegisterName("SettingsButton", button);
        SettingsButton = button;
        global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(button, "Settings");

        Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        button.CreationComplete();

        return button;
    }

    /// <summary>
    /// Creates the right-hand panel and places it in grid column 2 of its parent.
    /// </summary>
    private global::Microsoft.UI.Xaml.Controls.StackPanel __Create_RightPanel()
    {
        var stackPanel = new global::Microsoft.UI.Xaml.Controls.StackPanel();
        this.__nameScope.RegisterName("RightPanel", stackPanel);
        RightPanel = stackPanel;
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(stackPanel, 2);

        Uno.UI.FrameworkElementHelper.SetBaseUri(stackPanel, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
        stackPanel.CreationComplete();

        return stackPanel;
    }

    /// <summary>
    /// Loads image data into the bitmap; data that cannot be decoded is ignored.
    /// </summary>
    private static async Task LoadImageAsync(byte[] bytes, BitmapImage bmp)
    {
        // Every exception is caught, so a failure leaves the bitmap as it was and the returned
        // task completes without faulting. A null array also ends up here, since the MemoryStream
        // constructor throws on null.
        try
        {
            // The using block disposes the MemoryStream only after the awaited SetSourceAsync has
            // completed, so the stream stays open while the bitmap reads from it.
            using (var stream = new MemoryStream(bytes))
            {
                // AsRandomAccessStream adapts the .NET stream to the IRandomAccessStream that
                // SetSourceAsync takes.
                await bmp.SetSourceAsync(stream.AsRandomAccessStream());
            }
        }
        catch
        {
        }
    }
}
