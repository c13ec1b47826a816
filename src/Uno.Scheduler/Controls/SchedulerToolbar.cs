/*
 * Gives the SchedulerToolbar user control typed accessors for its named elements and small classes
 * that forward events to it. Each element property casts the ElementInstance or Instance of a
 * matching subject or holder field, so reads and writes always go through that field. The nested
 * handler classes keep a ManagedWeakReference to the toolbar, and their Invoke methods pass sender
 * and arguments to one toolbar method such as OnPrev, OnApplyDates or OnZoomChanged. Because the
 * reference is weak, a handler does not keep the toolbar alive, and events that arrive after the
 * toolbar is gone are dropped.
 */
#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required
using System;

using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;

namespace Uno.Scheduler.Controls;

public sealed partial class SchedulerToolbar : Microsoft.UI.Xaml.Controls.UserControl
{
    /// <summary>
    /// Ignores both of its arguments and only asks Bindings to re-evaluate its resource lookups.
    /// The (FrameworkElement, object) shape lets it be attached to any event with that signature.
    /// </summary>
    private void __UpdateBindingsAndResources(Microsoft.UI.Xaml.FrameworkElement s, object e)
    {
        Bindings.UpdateResources();
    }

    /// <summary>
    /// Typed view over the subject field. The getter uses a direct cast, so a null ElementInstance
    /// reads as null, while an instance of another type throws InvalidCastException. The setter
    /// writes into the subject, so an assignment here changes what every other reader of that
    /// subject sees.
    /// </summary>
    private DropDownButton AdornmentDropdown
    {
        get => (DropDownButton)_AdornmentDropdownSubject.ElementInstance;
        set => _AdornmentDropdownSubject.ElementInstance = value;
    }

    /// <summary>
    /// Same pattern as the dropdown accessor above. A StackPanel is the only type the cast accepts,
    /// apart from its subclasses.
    /// </summary>
    private StackPanel AdornmentGroupPanel
    {
        get => (StackPanel)_AdornmentGroupPanelSubject.ElementInstance;
        set => _AdornmentGroupPanelSubject.ElementInstance = value;
    }

    /// <summary>
    /// MenuFlyout is not a UIElement, yet it is reached through the same ElementInstance pattern as
    /// the visual elements.
    /// </summary>
    private MenuFlyout AdornmentMenu
    {
        get => (MenuFlyout)_AdornmentMenuSubject.ElementInstance;
        set => _AdornmentMenuSubject.ElementInstance = value;
    }

    /// <summary>
    /// AgendaToggle, DayToggle, MonthToggle, PlannerToggle and WeekToggle all have this shape.
    /// Nothing in these accessors ties their checked states together.
    /// </summary>
    private ToggleButton AgendaToggle
    {
        get => (ToggleButton)_AgendaToggleSubject.ElementInstance;
        set => _AgendaToggleSubject.ElementInstance = value;
    }

    /// <summary>
    /// ApplyDatesButton and ClearDatesButton are plain Button accessors. Reading either one before
    /// its subject holds an instance gives null, not an exception.
    /// </summary>
    private Button ApplyDatesButton
    {
        get => (Button)_ApplyDatesButtonSubject.ElementInstance;
        set => _ApplyDatesButtonSubject.ElementInstance = value;
    }

    private Button ClearDatesButton
    {
        get => (Button)_ClearDatesButtonSubject.ElementInstance;
        set => _ClearDatesButtonSubject.ElementInstance = value;
    }

    /// <summary>
    /// ColumnWidthSlider, CornerRadiusSlider and ZoomSlider are the three Slider accessors. Each
    /// one reads through its own subject, so replacing one slider leaves the others untouched.
    /// </summary>
    private Slider ColumnWidthSlider
    {
        get => (Slider)_ColumnWidthSliderSubject.ElementInstance;
        set => _ColumnWidthSliderSubject.ElementInstance = value;
    }

    private Slider CornerRadiusSlider
    {
        get => (Slider)_CornerRadiusSliderSubject.ElementInstance;
        set => _CornerRadiusSliderSubject.ElementInstance = value;
    }

    private StackPanel CustomButtonPanel
    {
        get => (StackPanel)_CustomButtonPanelSubject.ElementInstance;
        set => _CustomButtonPanelSubject.ElementInstance = value;
    }

    private ToggleButton DayToggle
    {
        get => (ToggleButton)_DayToggleSubject.ElementInstance;
        set => _DayToggleSubject.ElementInstance = value;
    }

    /// <summary>
    /// FirstDayCombo is one of six ComboBox accessors, along with MajorTickCombo, MinorTickCombo,
    /// ViewCombo, WorkEndCombo and WorkStartCombo.
    /// </summary>
    private ComboBox FirstDayCombo
    {
        get => (ComboBox)_FirstDayComboSubject.ElementInstance;
        set => _FirstDayComboSubject.ElementInstance = value;
    }

    /// <summary>
    /// GroupDateResRadio and GroupResDateRadio are RadioButton accessors. Nothing here relates one
    /// to the other.
    /// </summary>
    private RadioButton GroupDateResRadio
    {
        get => (RadioButton)_GroupDateResRadioSubject.ElementInstance;
        set => _GroupDateResRadioSubject.ElementInstance = value;
    }

    private RadioButton GroupResDateRadio
    {
        get => (RadioButton)_GroupResDateRadioSubject.ElementInstance;
        set => _GroupResDateRadioSubject.ElementInstance = value;
    }

    private StackPanel GroupingSection
    {
        get => (StackPanel)_GroupingSectionSubject.ElementInstance;
        set => _GroupingSectionSubject.ElementInstance = value;
    }

    /// <summary>
    /// HideIdleSwitch and ShowTilesSwitch are ToggleSwitch accessors with the same cast and store
    /// behaviour as the rest.
    /// </summary>
    private ToggleSwitch HideIdleSwitch
    {
        get => (ToggleSwitch)_HideIdleSwitchSubject.ElementInstance;
        set => _HideIdleSwitchSubject.ElementInstance = value;
    }

    private ComboBox MajorTickCombo
    {
        get => (ComboBox)_MajorTickComboSubject.ElementInstance;
        set => _MajorTickComboSubject.ElementInstance = value;
    }

    private ComboBox MinorTickCombo
    {
        get => (ComboBox)_MinorTickComboSubject.ElementInstance;
        set => _MinorTickComboSubject.ElementInstance = value;
    }

    private ToggleButton MonthToggle
    {
        get => (ToggleButton)_MonthToggleSubject.ElementInstance;
        set => _MonthToggleSubject.ElementInstance = value;
    }

    private StackPanel NavPanel
    {
        get => (StackPanel)_NavPanelSubject.ElementInstance;
        set => _NavPanelSubject.ElementInstance = value;
    }

    private Button NextButton
    {
        get => (Button)_NextButtonSubject.ElementInstance;
        set => _NextButtonSubject.ElementInstance = value;
    }

    private Button OverflowButton
    {
        get => (Button)_OverflowButtonSubject.ElementInstance;
        set => _OverflowButtonSubject.ElementInstance = value;
    }

    /// <summary>
    /// OverflowMenu, AdornmentMenu and TileOptionsMenu are the three MenuFlyout accessors.
    /// </summary>
    private MenuFlyout OverflowMenu
    {
        get => (MenuFlyout)_OverflowMenuSubject.ElementInstance;
        set => _OverflowMenuSubject.ElementInstance = value;
    }

    private DropDownButton PeriodButton
    {
        get => (DropDownButton)_PeriodButtonSubject.ElementInstance;
        set => _PeriodButtonSubject.ElementInstance = value;
    }

    private Grid PickerContainer
    {
        get => (Grid)_PickerContainerSubject.ElementInstance;
        set => _PickerContainerSubject.ElementInstance = value;
    }

    private ToggleButton PlannerToggle
    {
        get => (ToggleButton)_PlannerToggleSubject.ElementInstance;
        set => _PlannerToggleSubject.ElementInstance = value;
    }

    private Button PrevButton
    {
        get => (Button)_PrevButtonSubject.ElementInstance;
        set => _PrevButtonSubject.ElementInstance = value;
    }

    /// <summary>
    /// The cast targets the project's MultiMonthDateNavigator, so the subject must hold that type
    /// or a subclass of it.
    /// </summary>
    private MultiMonthDateNavigator RangeCalendar
    {
        get => (MultiMonthDateNavigator)_RangeCalendarSubject.ElementInstance;
        set => _RangeCalendarSubject.ElementInstance = value;
    }

    private TextBlock RangeSummary
    {
        get => (TextBlock)_RangeSummarySubject.ElementInstance;
        set => _RangeSummarySubject.ElementInstance = value;
    }

    /// <summary>
    /// The property has the same name as its type, so the C# rule for a member named after its type
    /// lets ResizeGrip mean either one, depending on use.
    /// </summary>
    private ResizeGrip ResizeGrip
    {
        get => (ResizeGrip)_ResizeGripSubject.ElementInstance;
        set => _ResizeGripSubject.ElementInstance = value;
    }

    private StackPanel RightPanel
    {
        get => (StackPanel)_RightPanelSubject.ElementInstance;
        set => _RightPanelSubject.ElementInstance = value;
    }

    private Button SettingsButton
    {
        get => (Button)_SettingsButtonSubject.ElementInstance;
        set => _SettingsButtonSubject.ElementInstance = value;
    }

    private ToggleSwitch ShowTilesSwitch
    {
        get => (ToggleSwitch)_ShowTilesSwitchSubject.ElementInstance;
        set => _ShowTilesSwitchSubject.ElementInstance = value;
    }

    private MenuFlyout TileOptionsMenu
    {
        get => (MenuFlyout)_TileOptionsMenuSubject.ElementInstance;
        set => _TileOptionsMenuSubject.ElementInstance = value;
    }

    private Button TilesButton
    {
        get => (Button)_TilesButtonSubject.ElementInstance;
        set => _TilesButtonSubject.ElementInstance = value;
    }

    private Button TodayButton
    {
        get => (Button)_TodayButtonSubject.ElementInstance;
        set => _TodayButtonSubject.ElementInstance = value;
    }

    private ComboBox ViewCombo
    {
        get => (ComboBox)_ViewComboSubject.ElementInstance;
        set => _ViewComboSubject.ElementInstance = value;
    }

    private StackPanel ViewSegmentPanel
    {
        get => (StackPanel)_ViewSegmentPanelSubject.ElementInstance;
        set => _ViewSegmentPanelSubject.ElementInstance = value;
    }

    /// <summary>
    /// A Border, not a panel. The cast would fail if the subject held the StackPanel that sits
    /// beside it in the list above.
    /// </summary>
    private Border ViewSegmented
    {
        get => (Border)_ViewSegmentedSubject.ElementInstance;
        set => _ViewSegmentedSubject.ElementInstance = value;
    }

    private ToggleButton WeekToggle
    {
        get => (ToggleButton)_WeekToggleSubject.ElementInstance;
        set => _WeekToggleSubject.ElementInstance = value;
    }

    private ComboBox WorkEndCombo
    {
        get => (ComboBox)_WorkEndComboSubject.ElementInstance;
        set => _WorkEndComboSubject.ElementInstance = value;
    }

    private ComboBox WorkStartCombo
    {
        get => (ComboBox)_WorkStartComboSubject.ElementInstance;
        set => _WorkStartComboSubject.ElementInstance = value;
    }

    private Slider ZoomSlider
    {
        get => (Slider)_ZoomSliderSubject.ElementInstance;
        set => _ZoomSliderSubject.ElementInstance = value;
    }

    /// <summary>
    /// Unlike the named elements above, the _component_ accessors read Instance from a holder
    /// field. The cast rules are the same: a null Instance gives null, and a mismatched type
    /// throws.
    /// </summary>
    private Setter _component_0
    {
        get => (Setter)_component_0_Holder.Instance;
        set => _component_0_Holder.Instance = value;
    }

    private TextBlock _component_1
    {
        get => (TextBlock)_component_1_Holder.Instance;
        set => _component_1_Holder.Instance = value;
    }

    private FontIcon _component_10
    {
        get => (FontIcon)_component_10_Holder.Instance;
        set => _component_10_Holder.Instance = value;
    }

    private FontIcon _component_11
    {
        get => (FontIcon)_component_11_Holder.Instance;
        set => _component_11_Holder.Instance = value;
    }

    private FontIcon _component_12
    {
        get => (FontIcon)_component_12_Holder.Instance;
        set => _component_12_Holder.Instance = value;
    }

    private Button _component_2
    {
        get => (Button)_component_2_Holder.Instance;
        set => _component_2_Holder.Instance = value;
    }

    /// <summary>
    /// The type is written with its full namespace so that the name Path cannot bind to any other
    /// type in scope.
    /// </summary>
    private Microsoft.UI.Xaml.Shapes.Path _component_3
    {
        get => (Microsoft.UI.Xaml.Shapes.Path)_component_3_Holder.Instance;
        set => _component_3_Holder.Instance = value;
    }

    private ToggleButton _component_4
    {
        get => (ToggleButton)_component_4_Holder.Instance;
        set => _component_4_Holder.Instance = value;
    }

    private ToggleButton _component_5
    {
        get => (ToggleButton)_component_5_Holder.Instance;
        set => _component_5_Holder.Instance = value;
    }

    private ToggleButton _component_6
    {
        get => (ToggleButton)_component_6_Holder.Instance;
        set => _component_6_Holder.Instance = value;
    }

    private ToggleButton _component_7
    {
        get => (ToggleButton)_component_7_Holder.Instance;
        set => _component_7_Holder.Instance = value;
    }

    private ToggleButton _component_8
    {
        get => (ToggleButton)_component_8_Holder.Instance;
        set => _component_8_Holder.Instance = value;
    }

    private Border _component_9
    {
        get => (Border)_component_9_Holder.Instance;
        set => _component_9_Holder.Instance = value;
    }

    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private partial class __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c
    {
        /// <summary>
        /// There is nothing to set up here. The nested handler classes are created one by one, each
        /// with its own weak reference, and never through this object.
        /// </summary>
        public __SchedulerToolbar_8b13c6a3baefaad5e8a4641d7bbbaf8c()
        {
        }

        /// <summary>
        /// Forwards a RoutedEvent click to OnPrev. Every handler below follows this template and
        /// differs only in its argument type and its target method.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ0_But_Cli_Click_Handler
        {
            /// <summary>
            /// This is the only link back to the toolbar. Because it is weak, the toolbar can still
            /// be collected while an event source holds this handler.
            /// </summary>
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            /// <summary>
            /// Using as together with ?. turns the call into a no-op when Target is gone or is not
            /// a SchedulerToolbar, so no exception reaches the event source.
            /// </summary>
            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnPrev(sender, e);
            }
        }

        /// <summary>
        /// Its argument is plain EventArgs, not SelectionChangedEventArgs, so
        /// OnNavigatorSelectionChanged has to read the new selection from sender or from the
        /// toolbar's own state.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ0_MulMonDatNav_SelCha_SelectionChanged_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ0_MulMonDatNav_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::System.EventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnNavigatorSelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// Forwards to OnClearDates. Clear and apply go through separate handler objects, so
        /// neither one can observe the other.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ0_But_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnClearDates(sender, e);
            }
        }

        /// <summary>
        /// Forwards to OnApplyDates with the same weak-reference guard.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ1_But_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnApplyDates(sender, e);
            }
        }

        /// <summary>
        /// ResizeStarted, Resized and ResizeCompleted each go through their own handler object with
        /// no shared fields. Any state kept across a drag has to live in the toolbar, and the
        /// toolbar sees the events in whatever order the source raises them.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_ResSta_ResizeStarted_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_ResSta_ResizeStarted_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::System.EventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnResizeStarted(sender, e);
            }
        }

        /// <summary>
        /// The payload of this event is a Point, not an EventArgs type. It is passed to
        /// OnResizeDrag unchanged.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_Res_Resized_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_Res_Resized_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            /// <summary>
            /// The Point is forwarded by value, so OnResizeDrag receives a copy. Changing it there
            /// has no effect on the source.
            /// </summary>
            public void Invoke(global::System.Object sender, global::Windows.Foundation.Point e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnResizeDrag(sender, e);
            }
        }

        /// <summary>
        /// Closes the resize sequence. If the toolbar has already been collected by this point,
        /// OnResizeCompleted is silently skipped, just as the other two are.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_ResCom_ResizeCompleted_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_FlyΞ0_GriΞ3_GriΞ2_ResGri_ResCom_ResizeCompleted_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::System.EventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnResizeCompleted(sender, e);
            }
        }

        /// <summary>
        /// Handles the flyout Opening event, whose arguments are typed only as object.
        /// OnPeriodFlyoutOpening receives them as they are.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_Fly_Ope_Opening_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ1_DroDowBut_FlyΞ0_Fly_Ope_Opening_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            /// <summary>
            /// Runs just before the flyout is shown, which lets OnPeriodFlyoutOpening adjust its
            /// contents before they become visible.
            /// </summary>
            public void Invoke(global::System.Object sender, global::System.Object e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnPeriodFlyoutOpening(sender, e);
            }
        }

        /// <summary>
        /// Forwards to OnNext. It is separate from the OnPrev handler, so the two share no state
        /// here.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ2_But_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ2_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnNext(sender, e);
            }
        }

        /// <summary>
        /// Forwards to OnToday with the same guard.
        /// </summary>
        public class __UseConΞ0_GriΞ0_StaPanΞ3_But_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ0_StaPanΞ3_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnToday(sender, e);
            }
        }

        /// <summary>
        /// This and the four handlers after it are identical and all call OnViewClick. The only
        /// thing that tells their clicks apart is sender.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ0_TogBut_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ0_TogBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnViewClick(sender, e);
            }
        }

        /// <summary>
        /// The second of the five OnViewClick forwarders. It has no state besides the weak
        /// reference.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ1_TogBut_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ1_TogBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnViewClick(sender, e);
            }
        }

        /// <summary>
        /// The third OnViewClick forwarder.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ2_TogBut_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ2_TogBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnViewClick(sender, e);
            }
        }

        /// <summary>
        /// The fourth OnViewClick forwarder.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ3_TogBut_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ3_TogBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnViewClick(sender, e);
            }
        }

        /// <summary>
        /// The fifth OnViewClick forwarder. If another one is added, it must also reach OnViewClick
        /// with its own sender.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ4_TogBut_Cli_Click_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ0_BorΞ0_StaPanΞ4_TogBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnViewClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards SelectionChangedEventArgs to OnViewComboChanged. AddedItems and RemovedItems
        /// arrive untouched.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnViewComboChanged(sender, e);
            }
        }

        /// <summary>
        /// This handler and the next one both call OnTickChanged. That method gets one shared entry
        /// point for two ComboBoxes and must use sender to know which one changed.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnTickChanged(sender, e);
            }
        }

        /// <summary>
        /// The second forwarder into OnTickChanged, identical to the one above.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ2_ComBox_SelCha_SelectionChanged_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ2_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnTickChanged(sender, e);
            }
        }

        /// <summary>
        /// Forwards RangeBaseValueChangedEventArgs, which carries both OldValue and NewValue, so
        /// OnZoomChanged can compare the two without keeping its own copy.
        /// </summary>
        public class __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ3_Sli_ValCha_ValueChanged_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ3_Sli_ValCha_ValueChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;

            public void Invoke(global::System.Object sender, global::Microsoft.UI.Xaml.Controls.Primitives.RangeBaseValueChangedEventArgs e)
            {
                    (this.wr.Target as SchedulerToolbar)?.OnZoomChanged(sender, e);
            }
        }

        public partial class __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ4_Sli_ValCha_ValueChanged_Handler
        {
            private Uno.UI.DataBinding.ManagedWeakReference wr;
            public __UseConΞ0_GriΞ1_StaPanΞ7_But_FlyΞ0_FlyΞ0_StaPanΞ4_Sli_ValCha_ValueChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => this.wr = target;
        }
	}

	/// <summary>
	/// The static initializer runs once per type. It registers SchedulerToolbar with a flag value
	/// of 0, meaning no flag bits are set.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	private static global::Uno.UI.Xaml.RoutedEventFlag __uno_ImplementedRoutedEvents
	= global::Uno.UI.Xaml.UIElementGeneratedProxy.RegisterImplementedRoutedEvents(typeof(SchedulerToolbar), 0);
}
