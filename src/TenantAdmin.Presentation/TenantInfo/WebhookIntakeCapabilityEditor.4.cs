/*
 * Attaches each control of the editor's detail pane to its owner as that control is built. Most
 * methods store the new control in a numbered field on the object held in `__that`. Named controls
 * are also registered in `baj`'s name scope and assigned to a matching named field. A method then
 * applies a style by resource key and subscribes any `TextChanged`, `SelectionChanged` or `Click`
 * handler through a handler object built from `baj`'s weak reference. Every method ends by setting
 * the base URI and calling `CreationComplete`, so each control is fully configured before that
 * last call.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using System;
using System.Runtime.CompilerServices;
using Uno;
using Uno.Extensions;
using Uno.UI;

namespace TenantAdmin.Presentation.TenantInfo
{
    public sealed partial class WebhookIntakeCapabilityEditor : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private sealed partial class eu
        {
            /// <summary>
            /// Receives the `Border` registered as `ListPanel`. It is stored twice on `__that`,
            /// under `_component_8` and under `ListPanel`, so code can reach the same instance by
            /// its numbered field, its named field or a name lookup.
            /// </summary>
            internal void _component_8(global::Microsoft.UI.Xaml.Controls.Border __p1)
            {
                // Reading `__that` into a local once keeps every assignment in this call aimed at
                // the same owner object.
                var __that = this.__that;
                __that._component_8 = __p1;
                // This string and the named field set on the next line are kept in step. Renaming
                // one without the other would make name lookups and direct field access disagree.
                baj.__nameScope.RegisterName("ListPanel", __p1);
                __that.ListPanel = __p1;
                // The style is resolved by key against the shared resources, using
                // `GlobalStaticResources.__ParseContext_`. Because `isThemeResourceExtension` is
                // false, it is a static lookup rather than a theme resource.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroEditorPanelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                // Gives the element the same base URI as the rest of the control, so relative
                // resource paths on it resolve against that base.
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                // Comes last so that the name, field, style and base URI are all in place when the
                // element is marked complete.
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `TextBlock` registered as `NoSelectionText` and follows the same
            /// sequence as `_component_8`: field, name, named field, style, base URI, completion.
            /// </summary>
            internal void _component_9(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_9 = __p1;
                baj.__nameScope.RegisterName("NoSelectionText", __p1);
                __that.NoSelectionText = __p1;
                // The caption style key is shared with `ProviderNameError`, `MatchWarningText` and
                // `_component_22`. Changing that resource therefore restyles all four text blocks.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `TextBlock` registered as `DetailTitle`. It is the only element here
            /// given the section-header style.
            /// </summary>
            internal void _component_10(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_10 = __p1;
                baj.__nameScope.RegisterName("DetailTitle", __p1);
                __that.DetailTitle = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_11` is kept only in its numbered field. It is not registered in the name
            /// scope, so a lookup by name cannot find it; code must reach it through
            /// `__that._component_11`.
            /// </summary>
            internal void _component_11(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_11 = __p1;
                // Uses the field-label style, which is also applied to `_component_15`,
                // `_component_17`, `_component_19`, `_component_25`, `_component_26`,
                // `_component_28` and `_component_30`.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `TextBox` registered as `ProviderNameBox`. It is the only `TextBox` in
            /// this class and the only element that subscribes to `TextChanged`.
            /// </summary>
            internal void _component_12(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
            {
                var __that = this.__that;
                __that._component_12 = __p1;
                baj.__nameScope.RegisterName("ProviderNameBox", __p1);
                __that.ProviderNameBox = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                // The handler object is constructed from `baj`'s weak reference, and its `Invoke`
                // is what gets subscribed. The subscription therefore goes through that weak
                // reference instead of holding `baj` directly. The handler is attached before
                // `CreationComplete`.
                __p1.TextChanged += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ1_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `TextBlock` registered as `ProviderNameError`. It is the only element
            /// here that receives two resources: a style and a foreground brush.
            /// </summary>
            internal void _component_13(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_13 = __p1;
                baj.__nameScope.RegisterName("ProviderNameError", __p1);
                __that.ProviderNameError = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                // Unlike the style line, this lookup passes `isThemeResourceExtension` true, so
                // the brush is resolved as a theme resource. Set directly on the element, the
                // foreground takes precedence over any foreground the caption style supplies.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "SystemFillColorCriticalBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_14` is unnamed and gets the list-section-header style, which
            /// `_component_21` shares. It can be reached only through its numbered field.
            /// </summary>
            internal void _component_14(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_14 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroListSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_15` is an unnamed label. It is reached only through its numbered field,
            /// and it receives the shared field-label style.
            /// </summary>
            internal void _component_15(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_15 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `ComboBox` registered as `CompanyCombo`. Along with its style, it gets
            /// a `SelectionChanged` subscription.
            /// </summary>
            internal void _component_16(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                var __that = this.__that;
                __that._component_16 = __p1;
                baj.__nameScope.RegisterName("CompanyCombo", __p1);
                __that.CompanyCombo = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldComboBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                // Each `ComboBox` in this class is given its own handler type. Selection changes
                // on `CompanyCombo`, `EntityTagCombo`, `AddressTypeCombo`, `MergeAddressCombo` and
                // `MergeContactsCombo` therefore reach separate handlers, not one shared handler.
                __p1.SelectionChanged += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ4_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_17` is an unnamed label kept only in its numbered field. It is styled
            /// with the shared field-label style.
            /// </summary>
            internal void _component_17(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_17 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `ComboBox` registered as `EntityTagCombo`. It follows the same steps as
            /// `CompanyCombo`, with its own `SelectionChanged` handler type.
            /// </summary>
            internal void _component_18(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                var __that = this.__that;
                __that._component_18 = __p1;
                baj.__nameScope.RegisterName("EntityTagCombo", __p1);
                __that.EntityTagCombo = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldComboBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                // As with the other combo boxes, the subscription is made through `baj`'s weak
                // reference, and it happens before `CreationComplete`.
                __p1.SelectionChanged += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ5_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_19` is an unnamed label with the shared field-label style. It is
            /// reachable only through its numbered field.
            /// </summary>
            internal void _component_19(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_19 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `ComboBox` registered as `AddressTypeCombo`. It has its own
            /// `SelectionChanged` handler type and the same combo-box style as the other four.
            /// </summary>
            internal void _component_20(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                var __that = this.__that;
                __that._component_20 = __p1;
                baj.__nameScope.RegisterName("AddressTypeCombo", __p1);
                __that.AddressTypeCombo = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldComboBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                __p1.SelectionChanged += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ6_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_21` is unnamed and shares the list-section-header style with
            /// `_component_14`.
            /// </summary>
            internal void _component_21(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_21 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroListSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_22` uses the caption style like `NoSelectionText`, but it is neither
            /// named nor given the critical foreground that `ProviderNameError` receives.
            /// </summary>
            internal void _component_22(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_22 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `CheckBox` registered as `MatchNameBox`. Unlike the numbered methods,
            /// it stores no numbered field and applies no style key. The named field set here is
            /// the only field reference `__that` gets to it.
            /// </summary>
            internal void _component_MatchNameBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
            {
                var __that = this.__that;
                baj.__nameScope.RegisterName("MatchNameBox", __p1);
                __that.MatchNameBox = __p1;
                // Subscribing to `Click` means the handler runs when the box is clicked. Setting
                // `IsChecked` from code does not raise `Click`, so code that changes the box's
                // state must not count on this handler running.
                __p1.Click += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ9_StaPanΞ0_CheBox_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `CheckBox` registered as `MatchPhoneBox`. It follows the same steps as
            /// `MatchNameBox`, with a `Click` handler type of its own.
            /// </summary>
            internal void _component_MatchPhoneBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
            {
                var __that = this.__that;
                baj.__nameScope.RegisterName("MatchPhoneBox", __p1);
                __that.MatchPhoneBox = __p1;
                __p1.Click += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ9_StaPanΞ1_CheBox_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `CheckBox` registered as `MatchEmailBox`. Like the other match boxes,
            /// it has no numbered field and no style key.
            /// </summary>
            internal void _component_MatchEmailBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
            {
                var __that = this.__that;
                baj.__nameScope.RegisterName("MatchEmailBox", __p1);
                __that.MatchEmailBox = __p1;
                __p1.Click += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ9_StaPanΞ2_CheBox_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `CheckBox` registered as `MatchAddressBox`, the last of the four match
            /// boxes. Each match box has a separate `Click` handler type.
            /// </summary>
            internal void _component_MatchAddressBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1)
            {
                var __that = this.__that;
                baj.__nameScope.RegisterName("MatchAddressBox", __p1);
                __that.MatchAddressBox = __p1;
                __p1.Click += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ9_StaPanΞ3_CheBox_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `TextBlock` registered as `MatchWarningText`. It is both named and
            /// numbered and styled as a caption.
            /// </summary>
            internal void _component_23(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_23 = __p1;
                baj.__nameScope.RegisterName("MatchWarningText", __p1);
                __that.MatchWarningText = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `Border` registered as `MatchWarningPanel`. It is the only element
            /// given the caution note-panel style.
            /// </summary>
            internal void _component_24(global::Microsoft.UI.Xaml.Controls.Border __p1)
            {
                var __that = this.__that;
                __that._component_24 = __p1;
                baj.__nameScope.RegisterName("MatchWarningPanel", __p1);
                __that.MatchWarningPanel = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroNotePanelCautionStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_25` is an unnamed label that receives the field-label style.
            /// </summary>
            internal void _component_25(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_25 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_26` is another unnamed label with the same style, stored only in its
            /// numbered field.
            /// </summary>
            internal void _component_26(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_26 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `ComboBox` registered as `MergeAddressCombo`. No column is set for it
            /// here, so within a `Grid` it sits in column 0, the first.
            /// </summary>
            internal void _component_27(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                var __that = this.__that;
                __that._component_27 = __p1;
                baj.__nameScope.RegisterName("MergeAddressCombo", __p1);
                __that.MergeAddressCombo = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldComboBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                __p1.SelectionChanged += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ12_GriΞ0_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_28` is an unnamed label with the field-label style.
            /// </summary>
            internal void _component_28(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_28 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// Receives the `ComboBox` registered as `MergeContactsCombo`. It is the only element
            /// in this class given a layout position.
            /// </summary>
            internal void _component_29(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
            {
                var __that = this.__that;
                __that._component_29 = __p1;
                baj.__nameScope.RegisterName("MergeContactsCombo", __p1);
                __that.MergeContactsCombo = __p1;
                // Places the element in column 1, the second column. The attached value affects
                // layout only when the parent is a `Grid`.
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldComboBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                // This subscription uses a handler type distinct from `MergeAddressCombo`'s, so
                // the two side-by-side combo boxes report selection changes separately.
                __p1.SelectionChanged += new __WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a.__UseConΞ0_StaPanΞ3_GriΞ1_BorΞ0_GriΞ1_StaPanΞ12_GriΞ1_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)baj).WeakReference).Invoke;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }

            /// <summary>
            /// `_component_30` is the last unnamed label and receives the field-label style.
            /// </summary>
            internal void _component_30(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
            {
                var __that = this.__that;
                __that._component_30 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_WebhookIntakeCapabilityEditor_45b78bcf2272bf0456bb14ae7351e49a);
                __p1.CreationComplete();
            }
        }
    }
}
