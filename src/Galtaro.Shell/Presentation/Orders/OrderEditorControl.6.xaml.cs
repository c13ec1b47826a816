/*
 * Sets up the header layout and the order detail rows of OrderEditorControl, one element per
 * method of the nested axg class. Each method receives an element that already exists. It
 * registers the element in snb's name scope if the element has a name, and stores it in a field on
 * __that. Most methods then set the grid column, resources, permission gate and click handler, and
 * call CreationComplete last. TextBlock labels go in column 0 and the link or text beside each one
 * goes in column 1. snr and sns build the HeaderNarrow state and the HeaderWidthStates group, and
 * the HeaderNarrow setters restack the header pieces into separate rows.
 */
using System;
using System.Collections.Immutable;
using Uno;
using Uno.Foundation;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.UI.DataBinding;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Galtaro.Shell.Presentation.Orders
{
	public sealed partial class OrderEditorControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		private sealed partial class axg
		{
			/// <summary>
			/// Registers and stores the state right away, but its name and setters are built inside
			/// a lambda. That lambda is passed to MarkupHelper.SetVisualStateLazy, so the Setter
			/// objects are created when the state is materialized, not when the control is built.
			/// </summary>
			internal void snr(global::Microsoft.UI.Xaml.VisualState __p1)
			{
				// The name is registered outside the lazy lambda, so a name scope lookup for
				// "HeaderNarrow" finds this object even before its setters exist.
				snb.__nameScope.RegisterName("HeaderNarrow", __p1);
				__that.HeaderNarrow = __p1;
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
				{
					// This name is assigned inside the lambda and must equal the key registered
					// above. Otherwise the state's own Name and its name scope entry would
					// disagree.
					__p1.Name = "HeaderNarrow";
					// Attached properties need the parenthesized, namespace-qualified path, for
					// example "(Microsoft.UI.Xaml.Controls:Grid.Row)", so the path resolves
					// against Grid as the owner type. Each Setter goes through
					// __PreserveProperties and is cast back to Setter before it is added.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderStatusPillSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.Row)"), Value = "1" }));
					// Setter values are strings that are converted to the target property's type
					// when the state applies. Here "0" becomes column index 0.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderStatusPillSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.Column)"), Value = "0" }));
					// "Left" converts to HorizontalAlignment.Left, which pins the pill to the
					// start of its cell instead of its default alignment.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderStatusPillSubject, (global::Microsoft.UI.Xaml.PropertyPath)"HorizontalAlignment"), Value = "Left" }));
					// Thickness strings list left, top, right, bottom. So "0,4,0,0" leaves only a
					// 4-pixel gap above the pill in its new row.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderStatusPillSubject, (global::Microsoft.UI.Xaml.PropertyPath)"Margin"), Value = "0,4,0,0" }));
					// Taken together, the setters stack the header pieces in column 0: the status
					// pill in row 1, the dates panel in row 2 and the entities text in row 3.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderDatesPanelSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.Row)"), Value = "2" }));
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderDatesPanelSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.Column)"), Value = "0" }));
					// With a ColumnSpan of 3, the dates panel can stretch across three columns
					// while it sits alone in row 2, instead of being held to column 0's width.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderDatesPanelSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)"), Value = "3" }));
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderDatesPanelSubject, (global::Microsoft.UI.Xaml.PropertyPath)"Margin"), Value = "0,4,0,0" }));
					// The entities text moves to row 3, below the dates panel, and gets the same
					// column 0 and span of 3 on the next two lines.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderEntitiesTextSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.Row)"), Value = "3" }));
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderEntitiesTextSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.Column)"), Value = "0" }));
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderEntitiesTextSubject, (global::Microsoft.UI.Xaml.PropertyPath)"(Microsoft.UI.Xaml.Controls:Grid.ColumnSpan)"), Value = "3" }));
					// The entities text gets a 2-pixel top margin, half the 4 pixels used above
					// the pill and the dates panel.
					__p1.Setters.Add((global::Microsoft.UI.Xaml.Setter)global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Setter>(new global::Microsoft.UI.Xaml.Setter { Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(snb._HeaderEntitiesTextSubject, (global::Microsoft.UI.Xaml.PropertyPath)"Margin"), Value = "0,2,0,0" }));

				});
			}
			/// <summary>
			/// Only registers and stores the group. No states or setters are added in this method.
			/// </summary>
			internal void sns(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
			{
				// Registration makes the group reachable by "HeaderWidthStates" through snb's name
				// scope, in the same scope as the HeaderNarrow state.
				snb.__nameScope.RegisterName("HeaderWidthStates", __p1);
				__that.HeaderWidthStates = __p1;
			}
			/// <summary>
			/// Label in column 0 of the order type row, paired with OrderTypeLink in column 1. Font
			/// size comes from the static GaltaroFontSizeBody resource, while the foreground is a
			/// theme resource and so follows theme changes.
			/// </summary>
			internal void snt(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				// Unnamed elements are kept only through a _component_ field. No name is
				// registered here, so a lookup by name in the scope cannot find this label.
				__that._component_4 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				// Gives the element the control's base URI, which relative resource URIs on the
				// element are resolved against.
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				// Called last, after every property, resource and attached value on the element
				// has been set.
				__p1.CreationComplete();
			}
			/// <summary>
			/// Builds the link beside the label that snt builds: registers OrderTypeLink, puts it
			/// in column 1, attaches a permission value and subscribes its Click.
			/// </summary>
			internal void snu(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{
				snb.__nameScope.RegisterName("OrderTypeLink", __p1);
				__that.OrderTypeLink = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				// Passes PermissionEnum.G200 through PermissionGate.SetDisablesIfMissing. Every
				// link in this file passes this same value, so changing it for one link does not
				// change the others.
				global::Galtaro.Shell.Services.Permissions.PermissionGate.SetDisablesIfMissing(__p1, global::Galtaro.Data.Dto.Security.PermissionEnum.G200);
				// The handler gets only the weak reference that snb exposes through
				// IWeakReferenceProvider, not snb itself. The delegate stored on the button
				// therefore does not hold snb strongly.
				global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ0_GriΞ1_HypBut_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ0_GriΞ1_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)snb).WeakReference);
				// Each += adds another delegate. The method must run once per button, or a single
				// click would run the handler twice.
				__p1.Click += handler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Same label setup as snt, for the row that holds OrderDateLink. Only the target
			/// field, _component_5, differs.
			/// </summary>
			internal void snv(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_5 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				// isThemeResourceExtension false treats GaltaroFontSizeBody as a one-time lookup.
				// Both calls pass isHotReloadSupported false.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				// isThemeResourceExtension true makes TextFillColorSecondaryBrush a theme lookup,
				// so this label and the font size above follow different update rules.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Follows the same order as the OrderTypeLink setup. Its handler type differs only in
			/// the StaPanΞ1 segment, so its clicks go to a separate handler class.
			/// </summary>
			internal void snw(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{
				snb.__nameScope.RegisterName("OrderDateLink", __p1);
				__that.OrderDateLink = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Galtaro.Shell.Services.Permissions.PermissionGate.SetDisablesIfMissing(__p1, global::Galtaro.Data.Dto.Security.PermissionEnum.G200);
				// Each link constructs a new handler instance with snb's weak reference. No
				// handler object is shared between buttons.
				global ::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_GriΞ1_HypBut_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ1_GriΞ1_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)snb).WeakReference);
				__p1.Click += handler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Label for the InstallDateLink row, stored in _component_6 with the same column, font
			/// size and brush as the other labels.
			/// </summary>
			internal void snx(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_6 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// InstallDateLink uses the StaPanΞ2 handler type. Apart from that, it repeats the
			/// registration, column 1, G200 gate and Click subscription order.
			/// </summary>
			internal void sny(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{
				snb.__nameScope.RegisterName("InstallDateLink", __p1);
				__that.InstallDateLink = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Galtaro.Shell.Services.Permissions.PermissionGate.SetDisablesIfMissing(__p1, global::Galtaro.Data.Dto.Security.PermissionEnum.G200);
				global ::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ2_GriΞ1_HypBut_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ2_GriΞ1_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)snb).WeakReference);
				__p1.Click += handler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Label for the OrderTermLink row, stored in _component_7.
			/// </summary>
			internal void snz(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_7 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// OrderTermLink is the fourth link in this group, and its handler type carries the
			/// StaPanΞ3 segment. Column 1 places it beside the label from snz.
			/// </summary>
			internal void soa(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{
				snb.__nameScope.RegisterName("OrderTermLink", __p1);
				__that.OrderTermLink = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Galtaro.Shell.Services.Permissions.PermissionGate.SetDisablesIfMissing(__p1, global::Galtaro.Data.Dto.Security.PermissionEnum.G200);
				global ::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ3_GriΞ1_HypBut_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ0_StaPanΞ3_GriΞ1_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)snb).WeakReference);
				__p1.Click += handler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Label for the row whose value is OrderCompanyText, built by soc. The value in this
			/// row is plain text, not a link.
			/// </summary>
			internal void sob(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_8 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// The same TextBlock is stored twice, in _component_9 and in the named
			/// OrderCompanyText field, so both references point at one element.
			/// </summary>
			internal void soc(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_9 = __p1;
				snb.__nameScope.RegisterName("OrderCompanyText", __p1);
				__that.OrderCompanyText = __p1;
				// Column 1 puts the text beside sob's label. Only the font size is applied: no
				// Foreground resource is set, unlike the labels. Being a TextBlock, it gets no
				// permission gate and no Click handler.
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Label for the AccountingClassLink row, stored in _component_10. From this row on,
			/// the handler type names carry GriΞ1 instead of GriΞ0.
			/// </summary>
			internal void sod(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_10 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// AccountingClassLink uses the GriΞ1 and StaPanΞ1 handler type. There is no StaPanΞ0
			/// link under GriΞ1 here, because that row holds OrderCompanyText.
			/// </summary>
			internal void soe(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{
				snb.__nameScope.RegisterName("AccountingClassLink", __p1);
				__that.AccountingClassLink = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Galtaro.Shell.Services.Permissions.PermissionGate.SetDisablesIfMissing(__p1, global::Galtaro.Data.Dto.Security.PermissionEnum.G200);
				// As with the earlier links, the handler is built from snb's weak reference before
				// being subscribed, and each link has its own handler type.
				global ::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_GriΞ1_HypBut_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_GriΞ1_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)snb).WeakReference);
				__p1.Click += handler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Label for the OrderCategoryLink row, stored in _component_11 with the shared body
			/// font size and secondary brush.
			/// </summary>
			internal void sof(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_11 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// OrderCategoryLink repeats the link sequence with the GriΞ1 and StaPanΞ2 handler
			/// type.
			/// </summary>
			internal void sog(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{
				snb.__nameScope.RegisterName("OrderCategoryLink", __p1);
				__that.OrderCategoryLink = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Galtaro.Shell.Services.Permissions.PermissionGate.SetDisablesIfMissing(__p1, global::Galtaro.Data.Dto.Security.PermissionEnum.G200);
				global ::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ1_StaPanΞ2_GriΞ1_HypBut_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ1_StaPanΞ2_GriΞ1_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)snb).WeakReference);
				__p1.Click += handler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Label for the InventoryLocationLink row, stored in _component_12. It is the last
			/// label set up by this class.
			/// </summary>
			internal void soh(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				__that._component_12 = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				__p1.CreationComplete();
			}
			/// <summary>
			/// InventoryLocationLink is the last link and uses the GriΞ1 and StaPanΞ3 handler type.
			/// Like the others, it is gated on G200 and sits in column 1.
			/// </summary>
			internal void soi(global::Microsoft.UI.Xaml.Controls.HyperlinkButton __p1)
			{
				snb.__nameScope.RegisterName("InventoryLocationLink", __p1);
				__that.InventoryLocationLink = __p1;
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
				global::Galtaro.Shell.Services.Permissions.PermissionGate.SetDisablesIfMissing(__p1, global::Galtaro.Data.Dto.Security.PermissionEnum.G200);
				global ::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ1_StaPanΞ3_GriΞ1_HypBut_Cli_Click_Handler handler = new global::Galtaro.Shell.Presentation.Orders.OrderEditorControl.__OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b.__UseConΞ0_GriΞ0_GriΞ1_ExpΞ0_StaPanΞ0_GriΞ1_StaPanΞ3_GriΞ1_HypBut_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)snb).WeakReference);
				__p1.Click += handler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderEditorControl_607ea5d0da12d6af8a3ce9b851e8ce1b
				);
				// CreationComplete comes only after the base URI is set, which keeps the same
				// final step every element method in this class uses.
				__p1.CreationComplete();
			}


		}
	}
}
