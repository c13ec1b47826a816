/*
 * Wires up the toolbar's child elements one at a time. Each Initialize method receives an element,
 * stores it in the matching member, and may also place it in a Grid column, apply a themed
 * resource, set a tooltip or subscribe event handlers. ApplyResource is the shared theming helper
 * used by many of them. It looks a key up first in the control's own Resources and then in the
 * application's.
 */
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Uno;
using Uno.Extensions;
using Uno.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.Foundation;

namespace Galtaro.Components.Scheduler.Controls;

public sealed partial class SchedulerToolbar
{
    #region UserControl

    /// <summary>
    /// The control's own dictionary wins, so if both dictionaries define ViewSegmentStyle the local
    /// one is applied. When neither has the key, or the local lookup fails and Application.Current
    /// is null, the property keeps its current value and nothing is thrown.
    /// </summary>
    private void ApplyResource(DependencyObject target, DependencyProperty property, string key)
    {
        object value;
        if (Resources.TryGetValue(key, out value)
            || (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)))
        {
            target.SetValue(property, value);
        }
    }

    #endregion UserControl

    #region StackPanel 

    private void InitializeNavPanel(StackPanel panel)
    {
        NavPanel = panel;
        // The column takes effect only when the panel's parent is a Grid.
        Grid.SetColumn(panel, 0);
    }

    private void InitializeViewSegmentPanel(StackPanel panel)
    {
        ViewSegmentPanel = panel;
    }

    private void InitializeViewSegmented(Border border)
    {
        ViewSegmented = border;
        ApplyResource(border, Border.BorderBrushProperty, "ControlStrokeColorDefaultBrush");
        ApplyResource(border, Border.BackgroundProperty, "ControlFillColorDefaultBrush");
    }

    private void InitializeDayToggle(ToggleButton toggle)
    {
        DayToggle = toggle;
        // If ViewSegmentStyle is found in neither dictionary, the toggle keeps its default style.
        ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle");
        // The day, week, month, agenda and planner toggles all subscribe this same handler, so one
        // handler runs for whichever toggle is clicked. Calling an initializer twice for the same
        // toggle attaches it twice.
        toggle.Click += ViewToggle_Click;
    }

    private void InitializeWeekToggle(ToggleButton toggle)
    {
        WeekToggle = toggle;
        ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle");
        toggle.Click += ViewToggle_Click;
    }

    private void InitializeMonthToggle(ToggleButton toggle)
    {
        MonthToggle = toggle;
        ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle");
        toggle.Click += ViewToggle_Click;
    }

    private void InitializeAgendaToggle(ToggleButton toggle)
    {
        AgendaToggle = toggle;
        ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle");
        toggle.Click += ViewToggle_Click;
    }

    private void InitializePlannerToggle(ToggleButton toggle)
    {
        PlannerToggle = toggle;
        ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle");
        toggle.Click += ViewToggle_Click;
    }

    private void InitializeViewCombo(ComboBox combo)
    {
        ViewCombo = combo;
        // The view can be chosen both by the toggles and by this combo, each through its own
        // handler.
        combo.SelectionChanged += ViewCombo_SelectionChanged;
    }

    private void InitializeAdornmentGroupPanel(StackPanel panel)
    {
        AdornmentGroupPanel = panel;
    }

    private void InitializeCustomButtonPanel(StackPanel panel)
    {
        CustomButtonPanel = panel;
    }

    #endregion StackPanel 

    #region DropDownButton 

    private void InitializeAdornmentMenu(MenuFlyout menu)
    {
        AdornmentMenu = menu;
    }

    private void InitializeAdornmentDropdown(DropDownButton dropDown)
    {
        AdornmentDropdown = dropDown;
    }

    private void InitializePeriodFlyout(Flyout flyout)
    {
        PeriodFlyout = flyout;
        // Opening is raised before the flyout is shown and Opened after, so work can be split
        // across both moments.
        flyout.Opening += PeriodFlyout_Opening;
        flyout.Opened += PeriodFlyout_Opened;
    }

    private void InitializePickerContainer(Grid grid)
    {
        PickerContainer = grid;
        // SizeChanged is raised on the first layout as well as on every later size change of the
        // grid.
        grid.SizeChanged += PickerContainer_SizeChanged;
    }

    private void InitializeApplyDatesButton(Button button)
    {
        ApplyDatesButton = button;
        // Columns 2 and 3 put the apply button and the resize grip side by side in the same parent
        // grid.
        Grid.SetColumn(button, 2);
        ApplyResource(button, FrameworkElement.StyleProperty, "AccentButtonStyle");
        button.Click += ApplyDatesButton_Click;
    }

    /// <summary>
    /// The path is not kept in any member; only its fill brush is themed here.
    /// </summary>
    private void InitializeGlyphPath(Path path)
    {
        ApplyResource(path, Shape.FillProperty, "TextFillColorSecondaryBrush");
    }

    private void InitializeResizeGrip(ResizeGrip grip)
    {
        ResizeGrip = grip;
        Grid.SetColumn(grip, 3);
        // The tooltip text is a fixed literal and is not looked up from resources.
        ToolTipService.SetToolTip(grip, "Drag to resize");
        grip.ResizeStarted += ResizeGrip_ResizeStarted;
        grip.Resized += ResizeGrip_Resized;
        grip.ResizeCompleted += ResizeGrip_ResizeCompleted;
    }

    #endregion DropDownButton 

    #region Button 

    private void InitializeNextButton(Button button)
    {
        NextButton = button;
        button.Click += NextButton_Click;
    }

    private void InitializeTodayButton(Button button)
    {
        TodayButton = button;
        button.Click += TodayButton_Click;
    }

    private void InitializeOverflowMenu(MenuFlyout menu)
    {
        OverflowMenu = menu;
    }

    private void InitializeOverflowIcon(FontIcon icon)
    {
        // Uses the same two-step lookup; if the key is missing, the icon keeps its default font
        // family.
        ApplyResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
    }

    private void InitializeOverflowButton(Button button)
    {
        OverflowButton = button;
        ToolTipService.SetToolTip(button, "More");
    }

    private void InitializeTileOptionsMenu(MenuFlyout menu)
    {
        TileOptionsMenu = menu;
    }

    private void InitializeTilesIcon(FontIcon icon)
    {
        ApplyResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
    }

    private void InitializeTilesButton(Button button)
    {
        TilesButton = button;
        ToolTipService.SetToolTip(button, "Visible tiles");
    }

    private void InitializeMajorTickCombo(ComboBox combo)
    {
        MajorTickCombo = combo;
        // Major and minor tick combos each get their own handler, unlike the view toggles, which
        // share one.
        combo.SelectionChanged += MajorTickCombo_SelectionChanged;
    }

    private void InitializeMinorTickCombo(ComboBox combo)
    {
        MinorTickCombo = combo;
        combo.SelectionChanged += MinorTickCombo_SelectionChanged;
    }

    #endregion Button 
}
