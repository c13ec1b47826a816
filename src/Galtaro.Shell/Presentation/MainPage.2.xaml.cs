/*
 * Builds part of a page's visual tree by setting up one element per method: each takes a newly
 * made control and fills in its properties, bindings, event handlers and name registration. Click
 * and Opening handlers are small objects that hold only the weak reference exposed by jwe, so a
 * subscription does not keep jwe alive. Sizes, padding and alignment come from ResponsiveExtension
 * values that pick a Narrow or Wide setting for the current layout. Data bindings give only a
 * Path, so they read from each element's inherited DataContext. Methods that handle a
 * FrameworkElement end with SetBaseUri and then CreationComplete, after all other setup.
 */
namespace Galtaro.Shell.Presentation
{
	public sealed partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page
	{
		private sealed partial class qu
		{
			/// <summary>
			/// Hooks the button's Click to its own handler object, then records the page's base URI
			/// and marks the button finished; jws, jwu and jwv repeat these steps, each with a
			/// distinct handler type.
			/// </summary>
			internal void jwr(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				// The handler is built from jwe's WeakReference rather than from jwe itself, so
				// the button's Click list does not hold jwe alive; the cast fails if jwe does not
				// implement IWeakReferenceProvider.
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ0_But_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ0_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				// Relative URIs used by this element are resolved against the page's base URI.
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				// Called last, so every property, binding and handler above is in place before the
				// element reports that its setup is complete.
				__p1.CreationComplete();
			}
			/// <summary>
			/// Same three steps as jwr, but with a different handler type, so this button runs its
			/// own click logic.
			/// </summary>
			internal void jws(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ1_But_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ1_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Same wiring as jwr, with a handler type of its own.
			/// </summary>
			internal void jwu(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ2_But_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ2_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Same wiring as jwr, with a handler type of its own.
			/// </summary>
			internal void jwv(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ3_But_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ2_StaPanΞ2_But_FlyΞ0_FlyΞ0_StaPanΞ5_StaPanΞ3_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up a text block that shows a status string from the DataContext and uses a
			/// shared style.
			/// </summary>
			internal void jww(global::Microsoft.UI.Xaml.Controls.TextBlock __p1)
			{
				// Keeping the element in _component_6 gives the page a direct reference to it,
				// since it is not registered by name.
				__that._component_6 = __p1;

				// With only a Path and no Source, the binding reads ShareStatusText from the
				// DataContext the text block inherits; if that property is missing, the binding
				// fails and Text is left unset.
				__p1.SetBinding(
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding() { Path = "ShareStatusText" }
			
				);
		
				// The style is looked up once as a static resource, not as a theme resource, so it
				// is not re-applied when the theme changes.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sizes an icon for the current layout: 18 by 18 when narrow and 25 by 25 when wide.
			/// </summary>
			internal void jwx(global::Microsoft.UI.Xaml.Controls.SymbolIcon __p1)
			{
				// ResponsiveExtension returns the Narrow or Wide string, and ConvertValue turns it
				// into a double; on a narrow layout "18" becomes 18.0.
				__p1.Width = (double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "18"
					,
					Wide = "25"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "Width", typeof(double), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));
				// Height uses the same Narrow and Wide values as Width, so the icon stays square
				// in both layouts.
				__p1.Height = (double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "18"
					,
					Wide = "25"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "Height", typeof(double), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up a badge whose alignment depends on the layout and whose colour comes from
			/// the DataContext.
			/// </summary>
			internal void jwy(global::Microsoft.UI.Xaml.Controls.InfoBadge __p1)
			{
				// The badge is centred on narrow layouts ("Center") and pushed to the right on
				// wide ones ("Right"); the string is converted to the HorizontalAlignment enum.
				__p1.HorizontalAlignment = (global::Microsoft.UI.Xaml.HorizontalAlignment)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.HorizontalAlignment), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "Center"
					,
					Wide = "Right"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "HorizontalAlignment", typeof(global::Microsoft.UI.Xaml.HorizontalAlignment), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));

				// The source property must supply a Brush, since no converter is given.
				__p1.SetBinding(
					global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
					new global::Microsoft.UI.Xaml.Data.Binding() { Path = "BroadcastBadgeBrush" }
			
				);
		
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the location button: padding depends on the layout, visibility follows the
			/// DataContext, and it has a fixed tooltip.
			/// </summary>
			internal void jwz(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				// Gives a padding of 2 on narrow layouts and 6 on wide ones; here the value
				// returned by ProvideValue is cast straight to Thickness, without going through
				// ConvertValue.
				__p1.Padding = (global::Microsoft.UI.Xaml.Thickness)(new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "2"
					,
					Wide = "6"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.Controls.Control), "Padding", typeof(global::Microsoft.UI.Xaml.Thickness), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that)));

				// No converter is given, so LocationButtonVisibility must supply a Visibility
				// value for the button to show or hide.
				__p1.SetBinding(
					global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
					new global::Microsoft.UI.Xaml.Data.Binding() { Path = "LocationButtonVisibility" }
			
				);
		
				// The tooltip is a fixed string, not a binding, so it does not follow the
				// DataContext.
				global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Location sharing");
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Gives a Viewbox the same 18 or 25 size as the icon in jwx, so the content it scales
			/// lines up with that icon in both layouts.
			/// </summary>
			internal void jxa(global::Microsoft.UI.Xaml.Controls.Viewbox __p1)
			{
				__p1.Width = (double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "18"
					,
					Wide = "25"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "Width", typeof(double), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));
				__p1.Height = (double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "18"
					,
					Wide = "25"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "Height", typeof(double), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up a badge whose number and colour both come from the DataContext, aligned the
			/// same way as the badge in jwy.
			/// </summary>
			internal void jxb(global::Microsoft.UI.Xaml.Controls.InfoBadge __p1)
			{
				__p1.HorizontalAlignment = (global::Microsoft.UI.Xaml.HorizontalAlignment)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.HorizontalAlignment), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "Center"
					,
					Wide = "Right"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "HorizontalAlignment", typeof(global::Microsoft.UI.Xaml.HorizontalAlignment), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));

				// Value is an integer property, so NumUnreadMessages must supply a number the
				// binding can assign.
				__p1.SetBinding(
					global::Microsoft.UI.Xaml.Controls.InfoBadge.ValueProperty,
					new global::Microsoft.UI.Xaml.Data.Binding() { Path = "NumUnreadMessages" }
			
				);

				// The background brush is bound on its own, so the badge colour can change without
				// its count changing.
				__p1.SetBinding(
					global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
					new global::Microsoft.UI.Xaml.Data.Binding() { Path = "HubConnectionBrush" }
			
				);
		
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets only layout-dependent padding (2 narrow, 6 wide) before finishing the button;
			/// this button gets no handler or binding here.
			/// </summary>
			internal void jxc(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				__p1.Padding = (global::Microsoft.UI.Xaml.Thickness)(new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "2"
					,
					Wide = "6"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.Controls.Control), "Padding", typeof(global::Microsoft.UI.Xaml.Thickness), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that)));
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Hooks a menu item's Click to its handler object through the same weak reference as
			/// the buttons above.
			/// </summary>
			internal void jxd(global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem __p1)
			{
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ0_MenFlyIte_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ0_MenFlyIte_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Sets up the first of three toggle items (System, Light, Dark) in a submenu: each is
			/// registered by name, stored on the page, and given its own click handler.
			/// </summary>
			internal void jxe(global::Microsoft.UI.Xaml.Controls.ToggleMenuFlyoutItem __p1)
			{
				// Registering the name lets lookups by "ThemeSystemItem" in jwe's name scope find
				// this item.
				jwe.__nameScope.RegisterName("ThemeSystemItem", __p1);
				// The page field is set here, so it stays null until this method has run.
				__that.ThemeSystemItem = __p1;
				// ToggleMenuFlyoutItem takes its Click event from MenuFlyoutItem, which is why the
				// item is cast to that type for the subscription.
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ1_MenFlySubIteΞ0_TogMenFlyIte_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ1_MenFlySubIteΞ0_TogMenFlyIte_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Same steps as jxe for the "ThemeLightItem" toggle item, with a handler type of its
			/// own.
			/// </summary>
			internal void jxf(global::Microsoft.UI.Xaml.Controls.ToggleMenuFlyoutItem __p1)
			{
				jwe.__nameScope.RegisterName("ThemeLightItem", __p1);
				__that.ThemeLightItem = __p1;
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ1_MenFlySubIteΞ1_TogMenFlyIte_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ1_MenFlySubIteΞ1_TogMenFlyIte_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Same steps as jxe for the "ThemeDarkItem" toggle item, with a handler type of its
			/// own.
			/// </summary>
			internal void jxg(global::Microsoft.UI.Xaml.Controls.ToggleMenuFlyoutItem __p1)
			{
				jwe.__nameScope.RegisterName("ThemeDarkItem", __p1);
				__that.ThemeDarkItem = __p1;
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ1_MenFlySubIteΞ2_TogMenFlyIte_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ1_MenFlySubIteΞ2_TogMenFlyIte_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem)__p1).Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Hooks another menu item's Click to its own handler object, in the same way as jxd.
			/// </summary>
			internal void jxh(global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem __p1)
			{
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ4_MenFlyIte_Cli_Click_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFlyΞ4_MenFlyIte_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(local.Invoke);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Subscribes to the flyout's Opening event only; a MenuFlyout is not a
			/// FrameworkElement, so the base URI and CreationComplete steps are not applied to it.
			/// </summary>
			internal void jxi(global::Microsoft.UI.Xaml.Controls.MenuFlyout __p1)
			{
				// Opening is an EventHandler<object> declared on FlyoutBase, so the handler's
				// Invoke must match that signature rather than RoutedEventHandler.
				global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFly_Ope_Opening_Handler local = new global::Galtaro.Shell.Presentation.MainPage.__MainPage_f8dce05facaaea18ed5e7de482d70c37.__PagΞ0_GriΞ0_ConConΞ0_GriΞ0_GriΞ3_But_FlyΞ0_MenFly_Ope_Opening_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)jwe).WeakReference);
				((global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase)__p1).Opening += new global::System.EventHandler<object>(local.Invoke);
			}
			/// <summary>
			/// Sets up the avatar picture: registered as "NavAvatarPicture", sized for the layout,
			/// with initials taken from the DataContext.
			/// </summary>
			internal void jxj(global::Microsoft.UI.Xaml.Controls.PersonPicture __p1)
			{
				jwe.__nameScope.RegisterName("NavAvatarPicture", __p1);
				__that.NavAvatarPicture = __p1;
				// The picture is 25 by 25 on narrow layouts and 35 by 35 on wide ones; Width and
				// Height use the same pair, so it stays square.
				__p1.Width = (double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "25"
					,
					Wide = "35"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "Width", typeof(double), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));
				__p1.Height = (double)(global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(double), new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "25"
					,
					Wide = "35"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.FrameworkElement), "Height", typeof(double), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that))));

				// Initials are shown from UserInitials when the picture has no other content to
				// display.
				__p1.SetBinding(
					global::Microsoft.UI.Xaml.Controls.PersonPicture.InitialsProperty,
					new global::Microsoft.UI.Xaml.Data.Binding() { Path = "UserInitials" }
			
				);
		
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Places a button in the first row and fourth column of its parent grid, with
			/// layout-dependent padding.
			/// </summary>
			internal void jxk(global::Microsoft.UI.Xaml.Controls.Button __p1)
			{
				// Row and column are attached properties that only a parent Grid reads; in any
				// other container they have no effect.
				global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
				global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 3);
				// Narrow layouts remove the padding entirely (0), while wide ones use 6.
				__p1.Padding = (global::Microsoft.UI.Xaml.Thickness)(new global::Uno.Toolkit.UI.ResponsiveExtension()
				{
					Narrow = "0"
					,
					Wide = "6"
				}.ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(__p1, typeof(global::Microsoft.UI.Xaml.Controls.Control), "Padding", typeof(global::Microsoft.UI.Xaml.Thickness), (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary() ?? __that)));
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Registers the search control under "SearchControl" and stores it on the page, so it
			/// can be reached by name and through the field.
			/// </summary>
			internal void jxl(global::Galtaro.Shell.Presentation.Entity.FindFlyoutControl __p1)
			{
				jwe.__nameScope.RegisterName("SearchControl", __p1);
				__that.SearchControl = __p1;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_f8dce05facaaea18ed5e7de482d70c37);
				__p1.CreationComplete();
			}
			/// <summary>
			/// The transform is registered by name and stored on the page so other code can move
			/// the content through it; it is not a FrameworkElement, so no base URI or
			/// CreationComplete step follows.
			/// </summary>
			internal void jxm(global::Microsoft.UI.Xaml.Media.TranslateTransform __p1)
			{
				// The name "ContentTranslateTransform" goes into jwe's name scope, the same one
				// used for the other named elements above.
				jwe.__nameScope.RegisterName("ContentTranslateTransform", __p1);
				__that.ContentTranslateTransform = __p1;
			}
		}
	}
}
