/*
 * Finishes setting up the controls of the query parameter dialog's content, one method per
 * control, once each control exists. Every method takes the new element and stores it where the
 * dialog's code can reach it. Named elements are registered in zzb's name scope and assigned to a
 * same-named field on __that, and some are also kept in numbered _component_ fields. Shared styles
 * are resolved by key, and event handlers are built from zzb's weak reference. Each method ends by
 * setting the base URI and then calling CreationComplete, so any further setup has to go before
 * those two calls.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Galtaro.Shell.Presentation.Reports
{
    public sealed partial class QueryParameterDialog : Microsoft.UI.Xaml.Controls.ContentDialog
    {
        private sealed partial class bkf
        {
            /// <summary>
            /// Sets up the MultipleBox check box: it is registered by name, stored in its field,
            /// and both Checked and Unchecked are subscribed. Because both events are wired, the
            /// dialog hears about the change in either direction, whether the user toggles the box
            /// or code sets IsChecked after these subscriptions. Unlike most controls here, it gets
            /// no _component_ field and no style key.
            /// </summary>
            internal void zzo(Microsoft.UI.Xaml.Controls.CheckBox __p1)
            {
                // The name-scope entry and the MultipleBox field are given the same instance. A
                // lookup of "MultipleBox" through zzb's scope therefore returns exactly the object
                // the field holds.
                zzb.__nameScope.RegisterName("MultipleBox", __p1);
                __that.MultipleBox = (__p1);
                // The handler object is built from zzb's WeakReference rather than from zzb
                // itself. This way the check box's event list does not hold a strong reference
                // that keeps zzb alive through this subscription.
                var __handler_Checked = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ2_StaPanΞ1_CheBox_Che_Checked_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                // Subscribing the handler's Invoke method means the check box raises the event
                // straight into that wrapper, which forwards it through the weak reference.
                __p1.Checked += __handler_Checked.Invoke;
                var __handler_Unchecked = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ2_StaPanΞ1_CheBox_Unc_Unchecked_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.Unchecked += __handler_Unchecked.Invoke;
                // Relative URIs used by this element's properties resolve against the dialog's
                // base URI, which is set here for every control in the same way.
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                // Called last, after the name, field, style and handlers are in place. Setup moved
                // below this line would run only after the element has reported its creation as
                // complete.
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up a section header text block. It is kept only in _component_9 and is not
            /// registered in the name scope, so code can reach it only through that field. Its look
            /// comes entirely from the GaltaroListSectionHeaderTextStyle key.
            /// </summary>
            internal void zzp(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_9 = __p1;
                // isThemeResourceExtension false makes this a static lookup of the style key in
                // the parse context's resources, not a theme-tracking one. The style is assigned
                // once here rather than being re-resolved on theme changes.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroListSectionHeaderTextStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up a field label stored in _component_10 and styled by GaltaroFieldLabelStyle.
            /// The same two steps are repeated for every field label in this class, each with its
            /// own numbered field.
            /// </summary>
            internal void zzq(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_10 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up ChoicesModeBox. It is stored twice, in _component_11 and in the
            /// ChoicesModeBox field, both pointing at the same combo box, and it is styled with
            /// GaltaroFieldComboBoxStyle.
            /// </summary>
            internal void zzr(Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                __that._component_11 = __p1;
                zzb.__nameScope.RegisterName("ChoicesModeBox", __p1);
                __that.ChoicesModeBox = (__p1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldComboBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                // SelectionChanged fires whenever the selected item changes, including changes
                // made from code through SelectedIndex or SelectedItem. The handler therefore also
                // runs for programmatic selections made after this subscription.
                var __handler_SelectionChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ4_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.SelectionChanged += __handler_SelectionChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Field label kept in _component_12, styled like the other field labels.
            /// </summary>
            internal void zzs(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_12 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up FixedChoicesBox as a styled text box. It is stored both in _component_13 and
            /// under its name, and it reports every text change.
            /// </summary>
            internal void zzt(Microsoft.UI.Xaml.Controls.TextBox __p1)
            {
                __that._component_13 = __p1;
                zzb.__nameScope.RegisterName("FixedChoicesBox", __p1);
                __that.FixedChoicesBox = (__p1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldTextBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                // TextChanged fires after each change to Text, whether typed or set from code. The
                // handler runs once per edit, not once when editing ends.
                var __handler_TextChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ5_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.TextChanged += __handler_TextChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Field label kept in _component_14.
            /// </summary>
            internal void zzu(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_14 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up ChoiceEntityBox, the first of three controls that share one grid. It is
            /// stored in _component_15 and under its name, styled as a field combo box, and has its
            /// own SelectionChanged handler.
            /// </summary>
            internal void zzv(Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                __that._component_15 = __p1;
                zzb.__nameScope.RegisterName("ChoiceEntityBox", __p1);
                __that.ChoiceEntityBox = (__p1);
                // Column 0 of its parent grid. With ValuePathBox in column 1 and LabelPathBox in
                // column 2, the three controls sit side by side from left to right in that order.
                // If the grid defines fewer columns, Grid places an out-of-range index in its last
                // column.
                Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldComboBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                // This handler type differs from the one in zzr, so a selection in this box is
                // reported separately from a change in ChoicesModeBox.
                var __handler_SelectionChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ6_GriΞ0_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.SelectionChanged += __handler_SelectionChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Field label kept in _component_16.
            /// </summary>
            internal void zzw(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_16 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up ValuePathBox, the middle control of the three-column grid. It is stored in
            /// _component_17 and under its name.
            /// </summary>
            internal void zzx(Microsoft.UI.Xaml.Controls.TextBox __p1)
            {
                __that._component_17 = __p1;
                zzb.__nameScope.RegisterName("ValuePathBox", __p1);
                __that.ValuePathBox = (__p1);
                // Column 1: between ChoiceEntityBox (0) and LabelPathBox (2).
                Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldTextBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                // Each path box gets its own handler type, so edits to ValuePathBox and
                // LabelPathBox can be told apart by which handler runs.
                var __handler_TextChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ6_GriΞ1_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.TextChanged += __handler_TextChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Field label kept in _component_18.
            /// </summary>
            internal void zzy(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_18 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up LabelPathBox, the right-hand control of the three-column grid. It is stored
            /// in _component_19 and under its name, styled as a field text box, and reports each
            /// text change.
            /// </summary>
            internal void zzz(Microsoft.UI.Xaml.Controls.TextBox __p1)
            {
                __that._component_19 = __p1;
                zzb.__nameScope.RegisterName("LabelPathBox", __p1);
                __that.LabelPathBox = (__p1);
                // Column 2, the rightmost of the three indices 0, 1 and 2 used in this grid.
                Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldTextBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                var __handler_TextChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ6_GriΞ2_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.TextChanged += __handler_TextChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the TableChoicesPanel grid. Only its name and field are set here, with no
            /// style or events, so code reaches it through TableChoicesPanel or a name lookup.
            /// </summary>
            internal void aaaa(Microsoft.UI.Xaml.Controls.Grid __p1)
            {
                zzb.__nameScope.RegisterName("TableChoicesPanel", __p1);
                __that.TableChoicesPanel = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the ValueListRows stack panel. As with the other bare containers, only its
            /// name and field are set, so code can find it and change its children later.
            /// </summary>
            internal void aaab(Microsoft.UI.Xaml.Controls.StackPanel __p1)
            {
                zzb.__nameScope.RegisterName("ValueListRows", __p1);
                __that.ValueListRows = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up a button that is neither registered by name nor stored in any field. Code
            /// cannot reach it through __that. Only its automation ID and its Click handler tie it
            /// to the dialog.
            /// </summary>
            internal void aaac(Microsoft.UI.Xaml.Controls.Button __p1)
            {
                // The automation ID gives UI automation a fixed identifier that does not depend on
                // the button's displayed text.
                Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(__p1, "QueryParameterAddChoiceButton");
                var __handler_Click = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ7_StaPanΞ1_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                // Click is the only event wired, so the button acts solely through this handler.
                __p1.Click += __handler_Click.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the ValueListPanel stack panel with only its name and field.
            /// </summary>
            internal void aaad(Microsoft.UI.Xaml.Controls.StackPanel __p1)
            {
                zzb.__nameScope.RegisterName("ValueListPanel", __p1);
                __that.ValueListPanel = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the ChoicesNote text block. Unlike the labels, no style key is applied here
            /// and no numbered field is kept. It is reachable only by name and through the
            /// ChoicesNote field.
            /// </summary>
            internal void aaae(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                zzb.__nameScope.RegisterName("ChoicesNote", __p1);
                __that.ChoicesNote = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Second section header, kept in _component_20 and styled with the same header key as
            /// _component_9.
            /// </summary>
            internal void aaaf(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_20 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroListSectionHeaderTextStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Field label kept in _component_21.
            /// </summary>
            internal void aaag(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_21 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up FilterModeBox, stored in _component_22 and under its name, with its own
            /// SelectionChanged handler. As with ChoicesModeBox, selections made from code after
            /// the subscription also reach the handler.
            /// </summary>
            internal void aaah(Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                __that._component_22 = __p1;
                zzb.__nameScope.RegisterName("FilterModeBox", __p1);
                __that.FilterModeBox = (__p1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldComboBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                var __handler_SelectionChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ10_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.SelectionChanged += __handler_SelectionChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the ChoiceFilterBlocks stack panel with only its name and field.
            /// </summary>
            internal void aaai(Microsoft.UI.Xaml.Controls.StackPanel __p1)
            {
                zzb.__nameScope.RegisterName("ChoiceFilterBlocks", __p1);
                __that.ChoiceFilterBlocks = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up a second button that is not named or stored, like the one in aaac. It
            /// carries its own automation ID and Click handler type, so automation and the dialog
            /// can tell the two buttons apart.
            /// </summary>
            internal void aaaj(Microsoft.UI.Xaml.Controls.Button __p1)
            {
                Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(__p1, "QueryParameterAddFilterChoiceButton");
                var __handler_Click = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ1_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.Click += __handler_Click.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Field label kept in _component_23.
            /// </summary>
            internal void aaak(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_23 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the ChoiceFiltersPanel stack panel with only its name and field.
            /// </summary>
            internal void aaal(Microsoft.UI.Xaml.Controls.StackPanel __p1)
            {
                zzb.__nameScope.RegisterName("ChoiceFiltersPanel", __p1);
                __that.ChoiceFiltersPanel = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up TargetPathLabel. Unlike the other field labels, it is registered by name and
            /// stored in a named field as well as in _component_24, so code can reach it through
            /// either one.
            /// </summary>
            internal void aaam(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_24 = __p1;
                zzb.__nameScope.RegisterName("TargetPathLabel", __p1);
                __that.TargetPathLabel = (__p1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up TargetPathBox, an auto-suggest box stored in _component_25 and under its
            /// name, and styled with GaltaroFieldAutoSuggestBoxStyle.
            /// </summary>
            internal void aaan(Microsoft.UI.Xaml.Controls.AutoSuggestBox __p1)
            {
                __that._component_25 = __p1;
                zzb.__nameScope.RegisterName("TargetPathBox", __p1);
                __that.TargetPathBox = (__p1);
                // Column 0, with OperatorBox placed in column 1 of the same grid.
                Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldAutoSuggestBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                // An AutoSuggestBox's TextChanged carries a reason telling whether the text
                // changed from user input, from code or from choosing a suggestion. The handler
                // receives these arguments through its Invoke method.
                var __handler_TextChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ12_GriΞ0_AutSugBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.TextChanged += __handler_TextChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Field label kept in _component_26.
            /// </summary>
            internal void aaao(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                __that._component_26 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldLabelStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up OperatorBox, stored in _component_27 and under its name, and placed next to
            /// TargetPathBox.
            /// </summary>
            internal void aaap(Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                __that._component_27 = __p1;
                zzb.__nameScope.RegisterName("OperatorBox", __p1);
                __that.OperatorBox = (__p1);
                // Column 1, to the right of TargetPathBox in column 0.
                Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, @"GaltaroFieldComboBoxStyle", isThemeResourceExtension : false, isHotReloadSupported : false, context : global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.GlobalStaticResources.__ParseContext_);
                var __handler_SelectionChanged = new global::Galtaro.Shell.Presentation.Reports.QueryParameterDialog.__QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20.__ConDiaΞ0_ScrVieΞ0_StaPanΞ12_GriΞ1_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)zzb).WeakReference);
                __p1.SelectionChanged += __handler_SelectionChanged.Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the FieldFilterPanel grid with only its name and field. It is the grid whose
            /// columns hold TargetPathBox and OperatorBox.
            /// </summary>
            internal void aaaq(Microsoft.UI.Xaml.Controls.Grid __p1)
            {
                zzb.__nameScope.RegisterName("FieldFilterPanel", __p1);
                __that.FieldFilterPanel = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
            /// <summary>
            /// Sets up the FilterNote text block. As with ChoicesNote, no style or numbered field
            /// is set, so it is reachable only by name and through the FilterNote field.
            /// </summary>
            internal void aaar(Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                zzb.__nameScope.RegisterName("FilterNote", __p1);
                __that.FilterNote = (__p1);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_QueryParameterDialog_e964ce70489c7c9e95f9138eccf79a20);
                __p1.CreationComplete();
            }
        }
    }
}
