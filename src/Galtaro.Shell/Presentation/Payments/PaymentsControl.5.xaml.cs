/*
 * Attaches the payments screen's named elements one at a time. Each method of auo receives an
 * element that already exists, records it in ruc's name scope and in a field on __that, places it
 * in its parent grid, and applies brushes, styles or templates by resource key. Where the element
 * raises an event, the method then subscribes a handler before calling CreationComplete. The
 * elements cover an invoice list with group headers, empty-state text, spinner and selection
 * totals, and a payment panel with method and category combos, a date picker, check and card
 * areas, a surcharge breakdown, a post button and a result area. No method calls another, so each
 * works only on its argument, ruc and __that.
 */
#pragma warning disable MA0048 // File name must match type name - namespace mismatch prevents type name
#pragma warning disable MA0044 // Use primary constructor
#pragma warning disable IDE0028 // Collection initialization can be simplified
#pragma warning disable IDE0090 // Use 'new(...)'
#pragma warning disable MEN001 // AOT-unsafe type: struct may be used as delegate argument type

using Microsoft.UI.Xaml.Media;
using global::System.IO;
using global::System.Text;
using global::System.Collections.Generic;
using global::System.Linq;
using global::System.Runtime.CompilerServices;
using global::Uno.Extensions;
using global::Uno.UI;
using Path = global::System.IO.Path;
namespace Galtaro.Shell.Presentation.Payments
{
	public sealed partial class PaymentsControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		/// <summary>
		/// Private and nested, so only code inside PaymentsControl can implement or call it. Four
		/// members take no arguments; NotifyXLoad takes a name string.
		/// </summary>
		private interface IPaymentsControl_Bindings
		{
			void Initialize();
			void Update();
			void UpdateResources();
			void StopTracking();
			void NotifyXLoad(string name);
		}

		private sealed partial class auo
		{
			/// <summary>
			/// The argument must be a constructed button: on null, the Click subscription below
			/// throws NullReferenceException, the same as in every method here that subscribes an
			/// event.
			/// </summary>
			internal void ruf(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				// Registering the button under "ApplyAllButton" makes it findable by that string
				// in ruc's name scope. Every string passed to RegisterName in these methods is
				// distinct.
				ruc.__nameScope.RegisterName("ApplyAllButton", __p1);
				__that.ApplyAllButton = __p1;
				// Column 1 of the parent grid. ClearAllButton takes column 2, so the two buttons
				// sit side by side in that order.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				// The handler object is given ruc.WeakReference, and Click calls its Invoke
				// method. The button's delegate therefore targets this handler object, not ruc
				// itself.
				global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler(ruc.WeakReference);
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(handler.Invoke);
				// A plain string is passed as the tooltip, so the text is fixed here rather than
				// looked up by resource key.
				global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Set every invoice's amount to its full balance");
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				// CreationComplete comes after every name, field, placement and handler is set.
				// SetBaseUri followed by CreationComplete closes each method here except ruh.
				__p1.CreationComplete();
			}

			internal void rug(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				ruc.__nameScope.RegisterName("ClearAllButton", __p1);
				__that.ClearAllButton = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
				// This uses its own handler type, so clicks on this button reach a different
				// Invoke than ApplyAllButton's.
				global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ0_GriΞ0_GriΞ2_But_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ0_GriΞ0_GriΞ2_But_Cli_Click_Handler(ruc.WeakReference);
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(handler.Invoke);
				global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Reset all amounts to zero");
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			/// <summary>
			/// The group style is not registered by name and gets no base URI or CreationComplete
			/// call. It is kept only in _component_1.
			/// </summary>
			internal void ruh(global::Microsoft.UI.Xaml.Controls.GroupStyle __p1)
			{
				__that._component_1 = __p1;
				// ResolveResourceStatic looks up InvoiceGroupHeaderTemplate once, at this call.
				// The cast throws InvalidCastException if the key resolves to something other than
				// a DataTemplate; a null result leaves HeaderTemplate null.
				__p1.HeaderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("InvoiceGroupHeaderTemplate", typeof(global::Microsoft.UI.Xaml.DataTemplate), GlobalStaticResources.__ParseContext_);
			}

			internal void rui(global::Microsoft.UI.Xaml.Controls.ListView __p1)
			{
				// _component_2 and InvoicesList both end up holding this same ListView, so code
				// that uses either field sees one control.
				__that._component_2 = __p1;
				ruc.__nameScope.RegisterName("InvoicesList", __p1);
				__that.InvoicesList = __p1;
				// Unlike the header template in ruh, the row template is not resolved here. The
				// key InvoiceRowTemplate is handed to ApplyResource together with the ItemTemplate
				// property.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemTemplateProperty, "InvoiceRowTemplate", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				// With Auto, the vertical scroll bar appears only when the invoice rows are taller
				// than the visible area.
				global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollBarVisibility(__p1, global::Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Auto);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruj(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_3 = __p1;
				ruc.__nameScope.RegisterName("EmptyState", __p1);
				__that.EmptyState = __p1;
				// The brush is flagged as a theme resource. Every brush and style key in these
				// methods is applied with isThemeResourceExtension true; the font size keys and
				// InvoiceRowTemplate are applied with false.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			/// <summary>
			/// Only the name, field and base URI are set. No row or column is assigned, so inside a
			/// Grid the spinner stays at the default row 0 and column 0.
			/// </summary>
			internal void ruk(global::Microsoft.UI.Xaml.Controls.ProgressRing __p1)
			{
				ruc.__nameScope.RegisterName("ListSpinner", __p1);
				__that.ListSpinner = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rul(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_4 = __p1;
				ruc.__nameScope.RegisterName("SelectedCountText", __p1);
				__that.SelectedCountText = __p1;
				// Row 0 and column 0 repeat the Grid defaults. OverBalanceWarning takes row 1
				// directly below.
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				// The font size comes from the GaltaroFontSizeBody key. OverBalanceWarning uses
				// GaltaroFontSizeCaption, which sets the two texts apart.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rum(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				// No grid placement or resources are applied, so the running total keeps the
				// appearance it already had when passed in.
				ruc.__nameScope.RegisterName("RunningTotalText", __p1);
				__that.RunningTotalText = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void run(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_5 = __p1;
				ruc.__nameScope.RegisterName("OverBalanceWarning", __p1);
				__that.OverBalanceWarning = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 1);
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				// Starting at column 0 with a span of 2, the warning covers columns 0 and 1 of row
				// 1 instead of being clipped to column 0.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
				// Unlike the other text blocks here, the foreground comes from
				// SystemFillColorCriticalBrush rather than TextFillColorSecondaryBrush.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "SystemFillColorCriticalBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruo(global::Microsoft.UI.Xaml.Controls.Grid __p1)
			{
				// This grid is not registered by name, so it can be reached only through
				// _component_6, not through the name scope.
				__that._component_6 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 2);
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "CardBackgroundFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				// The border brush is applied through Grid.BorderBrushProperty. PaymentPanel
				// applies the same DividerStrokeColorDefaultBrush key through
				// Border.BorderBrushProperty.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Grid.BorderBrushProperty, "DividerStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rup(global::Microsoft.UI.Xaml.Controls.Grid __p1)
			{
				ruc.__nameScope.RegisterName("ListContainer", __p1);
				__that.ListContainer = __p1;
				// Column 0, row 0. PaymentPanel takes column 1 of row 0, so the invoice list and
				// the payment panel sit side by side.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruq(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_7 = __p1;
				// This text block has no name and no grid placement; SubtitleTextBlockStyle
				// supplies its look.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "SubtitleTextBlockStyle", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rur(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
			{
				ruc.__nameScope.RegisterName("MethodCombo", __p1);
				__that.MethodCombo = __p1;
				// The handler follows the same weak-reference pattern as the buttons, here
				// subscribed to SelectionChanged, which fires whenever the chosen payment method
				// changes.
				global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler handler = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler(ruc.WeakReference);
				__p1.SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(handler.Invoke);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rus(global::Microsoft.UI.Xaml.Controls.ComboBox __p1)
			{
				ruc.__nameScope.RegisterName("CategoryCombo", __p1);
				__that.CategoryCombo = __p1;
				// This handler type is distinct from MethodCombo's, so a category change reaches a
				// different Invoke.
				global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ2_ComBox_SelCha_SelectionChanged_Handler handler = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ2_ComBox_SelCha_SelectionChanged_Handler(ruc.WeakReference);
				__p1.SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(handler.Invoke);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rut(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker __p1)
			{
				// The date picker is only named and stored. No event is subscribed here, so date
				// changes are not reported through this method.
				ruc.__nameScope.RegisterName("PaymentDatePicker", __p1);
				__that.PaymentDatePicker = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruu(global::Microsoft.UI.Xaml.Controls.TextBox __p1)
			{
				ruc.__nameScope.RegisterName("CheckNumberBox", __p1);
				__that.CheckNumberBox = __p1;
				global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ4_StaPanΞ0_TexBox_TexCha_TextChanged_Handler handler = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ4_StaPanΞ0_TexBox_TexCha_TextChanged_Handler(ruc.WeakReference);
				// TextChanged is raised on each edit of the check number text, so Invoke runs per
				// change rather than once when focus leaves.
				__p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(handler.Invoke);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruv(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
			{
				// The check panel is stored in CheckPanel, which makes it reachable by field as
				// well as through ruc's name scope.
				ruc.__nameScope.RegisterName("CheckPanel", __p1);
				__that.CheckPanel = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruw(global::Galtaro.Shell.Presentation.Shared.CardEntryControl __p1)
			{
				// The card entry element is a CardEntryControl from
				// Galtaro.Shell.Presentation.Shared, not a built-in control. Like the others, it
				// is only named, stored and completed here.
				ruc.__nameScope.RegisterName("CardEntry", __p1);
				__that.CardEntry = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rux(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_8 = __p1;
				// Row 0, column 0 places this unnamed label to the left of SurchargeText, which
				// takes column 1 of the same row.
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruy(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_9 = __p1;
				ruc.__nameScope.RegisterName("SurchargeText", __p1);
				__that.SurchargeText = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
				// Column 1 of row 0. TotalWithSurchargeText is set to row 1 of the same column, so
				// the total lines up under the surcharge.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void ruz(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				// Unlike SurchargeText, no foreground resource is applied here, so the total keeps
				// its existing brush.
				ruc.__nameScope.RegisterName("TotalWithSurchargeText", __p1);
				__that.TotalWithSurchargeText = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 1);
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rva(global::Microsoft.UI.Xaml.Controls.Grid __p1)
			{
				// The surcharge panel holds no placement or resources here, only its name, field
				// and completion.
				ruc.__nameScope.RegisterName("SurchargePanel", __p1);
				__that.SurchargePanel = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rvb(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
			{
				// CardPanel is stored alongside CheckPanel, so each payment-method area can be
				// reached by its own field.
				ruc.__nameScope.RegisterName("CardPanel", __p1);
				__that.CardPanel = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rvc(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				// PostButton is stored both in _component_10 and under its name, and both fields
				// refer to this one button.
				__that._component_10 = __p1;
				ruc.__nameScope.RegisterName("PostButton", __p1);
				__that.PostButton = __p1;
				// AccentButtonStyle is applied through StyleProperty. It is the only button here
				// given a style resource.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "AccentButtonStyle", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ6_But_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_GriΞ1_BorΞ0_ScrVieΞ0_StaPanΞ6_But_Cli_Click_Handler(ruc.WeakReference);
				// Clicks go through the handler built from ruc.WeakReference on the line above, as
				// for the apply-all and clear-all buttons.
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(handler.Invoke);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rvd(global::Microsoft.UI.Xaml.Controls.ProgressRing __p1)
			{
				// The post spinner gets no placement, so it stays in its parent's default
				// position.
				ruc.__nameScope.RegisterName("PostSpinner", __p1);
				__that.PostSpinner = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rve(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				// ResultSummaryText, ResultList and ResultPanel are each named and stored without
				// any placement, resources or handlers.
				ruc.__nameScope.RegisterName("ResultSummaryText", __p1);
				__that.ResultSummaryText = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rvf(global::Microsoft.UI.Xaml.Controls.ItemsControl __p1)
			{
				// ResultList is an ItemsControl rather than a ListView, and no item template is
				// applied to it here.
				ruc.__nameScope.RegisterName("ResultList", __p1);
				__that.ResultList = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rvg(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
			{
				ruc.__nameScope.RegisterName("ResultPanel", __p1);
				__that.ResultPanel = __p1;
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rvh(global::Microsoft.UI.Xaml.Controls.Border __p1)
			{
				// The payment panel is a Border kept in both _component_11 and PaymentPanel.
				__that._component_11 = __p1;
				ruc.__nameScope.RegisterName("PaymentPanel", __p1);
				__that.PaymentPanel = __p1;
				// Column 1, row 0 puts the payment panel to the right of ListContainer.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
				// The background comes from CardBackgroundFillColorDefaultBrush. The unnamed grid
				// in ruo uses the Secondary variant of that key.
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}

			internal void rvi(global::Microsoft.UI.Xaml.Controls.Grid __p1)
			{
				ruc.__nameScope.RegisterName("RootGrid", __p1);
				__that.RootGrid = __p1;
				// SizeChanged on RootGrid fires whenever its rendered size changes. The handler
				// receives ruc.WeakReference like every other handler here.
				global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_Gri_SizCha_SizeChanged_Handler handler = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseConΞ0_Gri_SizCha_SizeChanged_Handler(ruc.WeakReference);
				__p1.SizeChanged += new global::Microsoft.UI.Xaml.SizeChangedEventHandler(handler.Invoke);
				Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_PaymentsControl_8e37ac529850a6c583487c8b0327683e);
				__p1.CreationComplete();
			}
		}
	}
}
#pragma warning restore MA0048 // File name must match type name
#pragma warning restore MA0044 // Use primary constructor
#pragma warning restore IDE0028 // Collection initialization can be simplified
#pragma warning restore IDE0090 // Use 'new(...)'
#pragma warning restore MEN001 // AOT-unsafe type: struct may be used as delegate argument type
