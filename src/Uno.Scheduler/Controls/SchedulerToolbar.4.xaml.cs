/*
 * Builds and wires the scheduler toolbar's visual pieces. One method returns a ToggleButton style.
 * Most of the others take an element that already exists, record it on the owning SchedulerToolbar
 * through __that, and configure it. Those element setups mostly run in the same order: register a
 * name in ly.__nameScope, assign the matching field or _component_ slot, set grid placement and
 * resources, attach event handlers, set the base URI, and finish with CreationComplete. Each
 * handler is built from the weak reference that ly exposes through IWeakReferenceProvider, not
 * from ly itself. Brushes and styles are looked up by resource key through
 * ResourceResolverSingleton rather than set as fixed values.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace Uno.Scheduler.Controls
{
    public sealed partial class SchedulerToolbar : UserControl
    {
        private sealed partial class ax
        {
            /// <summary>
            /// Returns a new ToggleButton style on each call. The setters let buttons placed side
            /// by side meet edge to edge. Each button has square corners, a transparent background,
            /// zero MinWidth and a border on its left edge only. Every setter passes through
            /// __PreserveProperties before it is added, and so does the finished style.
            /// </summary>
            internal object BuildSegmentToggleStyle(object __ResourceOwner_1)
            {
                var style = new Style { TargetType = typeof(ToggleButton) };
                style.Setters.Add(GlobalStaticResources.__PreserveProperties<Setter>(new Setter { Property = Control.CornerRadiusProperty, Value = new CornerRadius(0d) }));
                // The left border is 1 and the top, right and bottom are 0. Example: three buttons
                // in a row draw three one-pixel lines, one at each button's left edge. No line is
                // doubled where two neighbours touch.
                style.Setters.Add(GlobalStaticResources.__PreserveProperties<Setter>(new Setter { Property = Control.BorderThicknessProperty, Value = new Thickness(1d, 0d, 0d, 0d) }));
                var setters = style.Setters;
                // The border brush setter is created without a Value and tied to the theme key
                // DividerStrokeColorDefaultBrush. Its actual Value is assigned later, in
                // ApplyBorderBrushSetter.
                var borderBrushSetter = Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new Setter { Property = Control.BorderBrushProperty }, "DividerStrokeColorDefaultBrush", GlobalStaticResources.__ParseContext_, true, false);
                // The expression lz ?? (lz = ...) creates the handler delegate over
                // ApplyBorderBrushSetter on the first call and reuses it on later calls. Repeated
                // calls to BuildSegmentToggleStyle therefore share one delegate. The setter and
                // that delegate are handed to the XamlApply extension before the setter is added
                // to the style.
                setters.Add(GlobalStaticResources.__PreserveProperties<Setter>(SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8cXamlApplyExtensions.SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c_XamlApply(borderBrushSetter, lz ?? (lz = new SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8cXamlApplyExtensions.XamlApplyHandler0(ApplyBorderBrushSetter)))));
                style.Setters.Add(GlobalStaticResources.__PreserveProperties<Setter>(new Setter { Property = FrameworkElement.BackgroundProperty, Value = new SolidColorBrush(Microsoft.UI.Colors.Transparent) }));
                // The padding runs left, top, right, bottom. That gives 28 horizontal units in
                // total, with the bottom one unit larger than the top.
                style.Setters.Add(GlobalStaticResources.__PreserveProperties<Setter>(new Setter { Property = Control.PaddingProperty, Value = new Thickness(14d, 5d, 14d, 6d) }));
                // With MinWidth at zero, a segment's width comes only from its content plus the 28
                // units of horizontal padding.
                style.Setters.Add(GlobalStaticResources.__PreserveProperties<Setter>(new Setter { Property = FrameworkElement.MinWidthProperty, Value = 0d }));
                style.Setters.Add(GlobalStaticResources.__PreserveProperties<Setter>(new Setter { Property = FrameworkElement.VerticalAlignmentProperty, Value = VerticalAlignment.Stretch }));
                return GlobalStaticResources.__PreserveProperties<Style>(style);
            }

            /// <summary>
            /// Stores the setter in _component_0. It then gives the setter a Value by resolving
            /// DividerStrokeColorDefaultBrush, the same key BuildSegmentToggleStyle attached when
            /// it created the setter, so the two strings must be changed together. Passing
            /// typeof(object) accepts the resource whatever its type.
            /// </summary>
            internal void ApplyBorderBrushSetter(Setter setter)
            {
                __that._component_0 = setter;
                setter.Value = Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("DividerStrokeColorDefaultBrush", typeof(object), GlobalStaticResources.__ParseContext_);
            }

            /// <summary>
            /// Registers the button as "PrevButton" so name lookups find it, and assigns the
            /// PrevButton field. Only after that does it attach the click handler and call
            /// CreationComplete.
            /// </summary>
            internal void SetupPrevButton(Button button)
            {
                ly.__nameScope.RegisterName("PrevButton", button);
                __that.PrevButton = button;
                // The handler receives ly's weak reference rather than ly, so subscribing to Click
                // does not hand the button a direct reference to ly.
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ0_But_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                button.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                // CreationComplete comes last, as in the other element setups, after properties,
                // handlers and the base URI are in place.
                button.CreationComplete();
            }

            /// <summary>
            /// Places the navigator in row 0 of its parent grid, above the separator in row 1 and
            /// the summary in row 2. Its SelectionChanged event is wired to a handler built the
            /// same weak-reference way.
            /// </summary>
            internal void SetupRangeCalendar(MultiMonthDateNavigator navigator)
            {
                ly.__nameScope.RegisterName("RangeCalendar", navigator);
                __that.RangeCalendar = navigator;
                Grid.SetRow(navigator, 0);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ0_MulMonDatNav_SelCha_SelectionChanged_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                navigator.SelectionChanged += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(navigator, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                navigator.CreationComplete();
            }

            /// <summary>
            /// The separator is kept only in _component_1 and registers no name, so a name lookup
            /// cannot reach it. Its foreground comes from the theme key
            /// TextFillColorSecondaryBrush.
            /// </summary>
            internal void SetupRangeSeparator(TextBlock textBlock)
            {
                __that._component_1 = textBlock;
                Grid.SetRow(textBlock, 1);
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(textBlock, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                Uno.UI.FrameworkElementHelper.SetBaseUri(textBlock, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                textBlock.CreationComplete();
            }

            /// <summary>
            /// Row 2 puts the summary below the separator. Unlike the separator, it gets no
            /// foreground resource here.
            /// </summary>
            internal void SetupRangeSummary(TextBlock textBlock)
            {
                ly.__nameScope.RegisterName("RangeSummary", textBlock);
                __that.RangeSummary = textBlock;
                Grid.SetRow(textBlock, 2);
                Uno.UI.FrameworkElementHelper.SetBaseUri(textBlock, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                textBlock.CreationComplete();
            }

            /// <summary>
            /// Column 0 of its grid, to the left of ApplyDatesButton in column 2. Clicks go to a
            /// handler of its own.
            /// </summary>
            internal void SetupClearDatesButton(Button button)
            {
                ly.__nameScope.RegisterName("ClearDatesButton", button);
                __that.ClearDatesButton = button;
                Grid.SetColumn(button, 0);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ0_But_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                button.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                button.CreationComplete();
            }

            /// <summary>
            /// The button is stored in both _component_2 and ApplyDatesButton, and the _component_
            /// slot is assigned before the name is registered.
            /// </summary>
            internal void SetupApplyDatesButton(Button button)
            {
                __that._component_2 = button;
                ly.__nameScope.RegisterName("ApplyDatesButton", button);
                __that.ApplyDatesButton = button;
                Grid.SetColumn(button, 2);
                // Passing isThemeResourceExtension false resolves AccentButtonStyle as a static
                // resource lookup, where the brushes elsewhere use theme lookups.
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(button, FrameworkElement.StyleProperty, "AccentButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ1_But_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                button.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                button.CreationComplete();
            }

            /// <summary>
            /// The path is kept only in _component_3, with no registered name. Its fill uses the
            /// same secondary text theme brush as the range separator.
            /// </summary>
            internal void SetupChevronPath(Path path)
            {
                __that._component_3 = path;
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(path, Shape.FillProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                Uno.UI.FrameworkElementHelper.SetBaseUri(path, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                path.CreationComplete();
            }

            /// <summary>
            /// Places the grip in column 3, to the right of both date buttons. Its tooltip is the
            /// fixed literal "Drag to resize", not a resource.
            /// </summary>
            internal void SetupResizeGrip(ResizeGrip grip)
            {
                ly.__nameScope.RegisterName("ResizeGrip", grip);
                __that.ResizeGrip = grip;
                Grid.SetColumn(grip, 3);
                ToolTipService.SetToolTip(grip, "Drag to resize");
                // ResizeStarted, Resized and ResizeCompleted each get a separate handler instance,
                // and all three are built from the same weak reference.
                var startedHandler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_ResSta_ResizeStarted_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                grip.ResizeStarted += startedHandler.Invoke;
                var resizedHandler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_Res_Resized_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                grip.Resized += resizedHandler.Invoke;
                var completedHandler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_ResCom_ResizeCompleted_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                grip.ResizeCompleted += completedHandler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(grip, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                grip.CreationComplete();
            }

            /// <summary>
            /// Only registers the name and assigns the field. No grid placement, resources or
            /// handlers are set here.
            /// </summary>
            internal void SetupPickerContainer(Grid grid)
            {
                ly.__nameScope.RegisterName("PickerContainer", grid);
                __that.PickerContainer = grid;
                Uno.UI.FrameworkElementHelper.SetBaseUri(grid, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                grid.CreationComplete();
            }

            /// <summary>
            /// Only subscribes to Opening. The flyout gets no registered name, no field, no base
            /// URI and no CreationComplete call here.
            /// </summary>
            internal void SetupPickerFlyout(Flyout flyout)
            {
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_Fly_Ope_Opening_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                flyout.Opening += handler.Invoke;
            }

            /// <summary>
            /// Registers the name and assigns the field but attaches no event handler. The button's
            /// behaviour therefore comes from its own drop-down rather than from a handler wired
            /// here.
            /// </summary>
            internal void SetupPeriodButton(DropDownButton button)
            {
                ly.__nameScope.RegisterName("PeriodButton", button);
                __that.PeriodButton = button;
                Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                button.CreationComplete();
            }

            /// <summary>
            /// Same steps as SetupPrevButton, with the NextButton field and a click handler type of
            /// its own.
            /// </summary>
            internal void SetupNextButton(Button button)
            {
                ly.__nameScope.RegisterName("NextButton", button);
                __that.NextButton = button;
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ2_But_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                button.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                button.CreationComplete();
            }

            /// <summary>
            /// Same steps as SetupPrevButton, with the TodayButton field and its own click handler
            /// type.
            /// </summary>
            internal void SetupTodayButton(Button button)
            {
                ly.__nameScope.RegisterName("TodayButton", button);
                __that.TodayButton = button;
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ0_StaPanΞ3_But_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                button.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(button, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                button.CreationComplete();
            }

            /// <summary>
            /// Puts the navigation panel in column 0 of its grid. Otherwise it only registers the
            /// name and assigns the field.
            /// </summary>
            internal void SetupNavPanel(StackPanel panel)
            {
                ly.__nameScope.RegisterName("NavPanel", panel);
                __that.NavPanel = panel;
                Grid.SetColumn(panel, 0);
                Uno.UI.FrameworkElementHelper.SetBaseUri(panel, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                panel.CreationComplete();
            }

            /// <summary>
            /// The five view toggles (Day, Week, Month, Agenda and Planner) share this exact body.
            /// They differ only in registered name, field, _component_ slot (4 through 8) and click
            /// handler type. Each resolves ViewSegmentStyle as a static resource, so an edit here
            /// usually has to be repeated in the other four.
            /// </summary>
            internal void SetupDayToggle(ToggleButton toggle)
            {
                __that._component_4 = toggle;
                ly.__nameScope.RegisterName("DayToggle", toggle);
                __that.DayToggle = toggle;
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ0_TogBut_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                toggle.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(toggle, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                toggle.CreationComplete();
            }

            /// <summary>
            /// Same steps as SetupDayToggle, using WeekToggle, _component_5 and its own click
            /// handler.
            /// </summary>
            internal void SetupWeekToggle(ToggleButton toggle)
            {
                __that._component_5 = toggle;
                ly.__nameScope.RegisterName("WeekToggle", toggle);
                __that.WeekToggle = toggle;
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ1_TogBut_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                toggle.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(toggle, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                toggle.CreationComplete();
            }

            /// <summary>
            /// Same steps as SetupDayToggle, using MonthToggle, _component_6 and its own click
            /// handler.
            /// </summary>
            internal void SetupMonthToggle(ToggleButton toggle)
            {
                __that._component_6 = toggle;
                ly.__nameScope.RegisterName("MonthToggle", toggle);
                __that.MonthToggle = toggle;
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ2_TogBut_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                toggle.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(toggle, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                toggle.CreationComplete();
            }

            /// <summary>
            /// Same steps as SetupDayToggle, using AgendaToggle, _component_7 and its own click
            /// handler.
            /// </summary>
            internal void SetupAgendaToggle(ToggleButton toggle)
            {
                __that._component_7 = toggle;
                ly.__nameScope.RegisterName("AgendaToggle", toggle);
                __that.AgendaToggle = toggle;
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ3_TogBut_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                toggle.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(toggle, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                toggle.CreationComplete();
            }

            /// <summary>
            /// Same steps as SetupDayToggle, using PlannerToggle, _component_8 and its own click
            /// handler.
            /// </summary>
            internal void SetupPlannerToggle(ToggleButton toggle)
            {
                __that._component_8 = toggle;
                ly.__nameScope.RegisterName("PlannerToggle", toggle);
                __that.PlannerToggle = toggle;
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(toggle, FrameworkElement.StyleProperty, "ViewSegmentStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                var handler = new __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c.__UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ4_TogBut_Cli_Click_Handler(((Uno.UI.DataBinding.IWeakReferenceProvider)ly).WeakReference);
                toggle.Click += handler.Invoke;
                Uno.UI.FrameworkElementHelper.SetBaseUri(toggle, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                toggle.CreationComplete();
            }

            /// <summary>
            /// Only registers the name and assigns the field. The toggles' styles and handlers are
            /// set in their own setup methods.
            /// </summary>
            internal void SetupViewSegmentPanel(StackPanel panel)
            {
                ly.__nameScope.RegisterName("ViewSegmentPanel", panel);
                __that.ViewSegmentPanel = panel;
                Uno.UI.FrameworkElementHelper.SetBaseUri(panel, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                panel.CreationComplete();
            }

            /// <summary>
            /// The border is stored in both _component_9 and ViewSegmented. Its stroke and fill
            /// come from the theme keys ControlStrokeColorDefaultBrush and
            /// ControlFillColorDefaultBrush, applied in that order before the base URI and
            /// CreationComplete.
            /// </summary>
            internal void SetupViewSegmented(Border border)
            {
                __that._component_9 = border;
                ly.__nameScope.RegisterName("ViewSegmented", border);
                __that.ViewSegmented = border;
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(border, Border.BorderBrushProperty, "ControlStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(border, FrameworkElement.BackgroundProperty, "ControlFillColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                Uno.UI.FrameworkElementHelper.SetBaseUri(border, __baseUri_SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c);
                border.CreationComplete();
            }
        }
    }
}
