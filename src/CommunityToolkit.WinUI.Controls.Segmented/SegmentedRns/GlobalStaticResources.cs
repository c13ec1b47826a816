/*
 * Builds three resource dictionaries and registers them with the Uno resource resolver: one for
 * Themes/Generic.xaml that merges the other two, one for Segmented.xaml and one for
 * SegmentedItem.xaml. Each dictionary belongs to a nested singleton provider whose property
 * creates it on first read. The styles, the converter and the theme dictionaries inside are
 * wrapped in WeakResourceInitializer, so their Get_ methods run only when an entry is needed. The
 * static constructor builds one shared XamlParseContext and calls Initialize.
 * RegisterDefaultStyles and RegisterResourceDictionariesBySource then connect the providers to the
 * platform, each behind its own once-only flag.
 */
using Uno;
using Windows.UI;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Automation.Provider;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using CommunityToolkit.WinUI.Controls;
using CommunityToolkit.WinUI;
using Uno.Diagnostics.UI;
using Uno.UI.Converters;
using Uno.UI.Helpers.Xaml;
using Uno.UI.Xaml;
using Uno.UI.Xaml.Media;
using Uno.UI.Xaml.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;
using DirectUI;
using System;
using System.Runtime.CompilerServices;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace CommunityToolkit.WinUI.Controls.SegmentedRns
{
	/// <summary>
	/// Holds the per-file URIs, the shared parse context and the three nested providers. Its static
	/// members are the entry points. Touching any of them first runs the static constructor, so
	/// Initialize has already happened before any style or dictionary registration below can take
	/// place.
	/// </summary>
	public sealed class GlobalStaticResources
	{
		/// <summary>
		/// Each of the three files gets a prefix constant and a full ms-appx URI. The prefix is the
		/// same package folder for all three. The full URI is the key its dictionary is registered
		/// under in RegisterResourceDictionariesBySource. EditorBrowsable(Never) hides these from
		/// IntelliSense without changing their private access.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_Generic_ed84b8b2c99225830216c8a26c3ddc07 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		/// <summary>
		/// Registration key for the Generic dictionary. RegisterResourceDictionariesBySource maps
		/// it to a lambda over the Generic property, so a lookup by this URI builds the merged
		/// dictionary only when it is first asked for.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_Generic_ed84b8b2c99225830216c8a26c3ddc07 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Themes/Generic.xaml";
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		/// <summary>
		/// Besides being a registration key, this URI is the source that the Generic dictionary
		/// hands to RetrieveDictionaryForSource when it merges in the Segmented dictionary.
		/// Changing it changes both the registration and that merge.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		/// <summary>
		/// Used as a registration key and as the merge source in both the Generic and the Segmented
		/// dictionaries. SegmentedItem resources are therefore visible through both of those merged
		/// dictionaries, and renaming this path affects three places at once.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/SegmentedItem/SegmentedItem.xaml";

	    #region ResourceDictionarySingleton
	    /// <summary>
	    /// Provider for Themes/Generic.xaml. It defines no resources of its own. Its dictionary
	    /// only merges the Segmented and SegmentedItem dictionaries, so any key resolved through it
	    /// is found in one of those two.
	    /// </summary>
	    internal sealed class ResourceDictionarySingleton__Generic_ed84b8b2c99225830216c8a26c3ddc07: global::Uno.UI.IXamlResourceDictionaryProvider
	    {
			#region Get ResourceDictionary Lazy Initialization
			/// <summary>
			/// The one shared instance for this provider type. It stays null until Instance is
			/// first read.
			/// </summary>
			private static global::Uno.UI.IXamlResourceDictionaryProvider __that;
			private readonly global::Uno.UI.Xaml.XamlParseContext __ParseContext_;
			/// <summary>
			/// Creates the provider on the first read and returns the same object on every later
			/// read. The constructor reads GlobalStaticResources.__ParseContext_, so the outer
			/// static constructor, and with it Initialize, has run before the first instance
			/// exists.
			/// </summary>
			internal static global::Uno.UI.IXamlResourceDictionaryProvider Instance { get {
				if (__that == null)
				{
					__that = new ResourceDictionarySingleton__Generic_ed84b8b2c99225830216c8a26c3ddc07();
				}
				return __that;
			} }
			/// <summary>
			/// Returns the provider's parse context and creates the provider if needed. The cast is
			/// required because Instance is typed as the interface, which does not expose the
			/// field.
			/// </summary>
			internal static global::Uno.UI.Xaml.XamlParseContext GetParseContext() { return ((ResourceDictionarySingleton__Generic_ed84b8b2c99225830216c8a26c3ddc07) Instance).__ParseContext_; }

			public ResourceDictionarySingleton__Generic_ed84b8b2c99225830216c8a26c3ddc07()
			{
				// Copies the outer class's shared context instead of building a new one. As a
				// result, all three providers resolve keys with the same assembly name.
				__ParseContext_ = GlobalStaticResources.__ParseContext_;
			}
			#endregion

			#region Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary
			/// <summary>
			/// Stays null until the property below builds the dictionary. After that it holds the
			/// single cached instance.
			/// </summary>
			private global::Microsoft.UI.Xaml.ResourceDictionary _Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary;

			internal global::Microsoft.UI.Xaml.ResourceDictionary Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary
			{
				get
				{
					if (_Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary == null)
					{
						// On the first read, this builds a dictionary whose merged list holds the
						// Segmented dictionary and then the SegmentedItem dictionary, each fetched
						// by its registered URI. The second argument, Themes/Generic.xaml, is the
						// path of the dictionary doing the merge. Later reads skip this block and
						// return the cached object.
						_Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary = new global::Microsoft.UI.Xaml.ResourceDictionary()
						{
							// IsParsing is set while the initializer fills the entries and merged
							// dictionaries. CreationComplete is called only after Source is
							// assigned below, so the dictionary is completed once it is fully set
							// up.
							IsParsing = true,
							MergedDictionaries =
							{
								Uno.UI.ResourceResolver.RetrieveDictionaryForSource(
									__baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132,
									"Themes/Generic.xaml"),
								Uno.UI.ResourceResolver.RetrieveDictionaryForSource(
									__baseUri_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba,
									"Themes/Generic.xaml"),
							},
						};
						// Source uses the ms-resource form of the package path, not the ms-appx
						// key used for registration. RegisterResourceDictionariesBySourceLocal
						// registers this ms-resource form as a key as well.
						_Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary.Source = new Uri("ms-resource:///Files/Themes/Generic.xaml");
						// Called last, after both the merged list and Source are in place.
						_Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary.CreationComplete();
					}
					// Every caller gets the same instance, so entries added to it at run time are
					// seen through every path that reaches this provider.
					return _Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary;
				}
			}
			#endregion
			/// <summary>
			/// Explicit interface member. The outer static property calls it through Instance, so
			/// both paths reach the same lazily built dictionary.
			/// </summary>
			global::Microsoft.UI.Xaml.ResourceDictionary global::Uno.UI.IXamlResourceDictionaryProvider.GetResourceDictionary() => Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary;

			private static global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
	    }

	    /// <summary>
	    /// Static shortcut. Reading it creates the provider if needed and then the dictionary.
	    /// RegisterResourceDictionariesBySource passes a lambda over this property to the resolver,
	    /// so nothing is built at registration time.
	    /// </summary>
	    internal static global::Microsoft.UI.Xaml.ResourceDictionary Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary
	    {
	        get
	        {
	            return ResourceDictionarySingleton__Generic_ed84b8b2c99225830216c8a26c3ddc07.Instance.GetResourceDictionary();
	        }
	    }

	    /// <summary>
	    /// Provider for Segmented.xaml. It holds the Segmented control's implicit style and three
	    /// named styles, two spacing numbers and per-theme host brushes. It also registers itself
	    /// as the default-style source for the Segmented type.
	    /// </summary>
	    internal sealed class ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132: global::Uno.UI.IXamlResourceDictionaryProvider
	    {
			#region Get ResourceDictionary Lazy Initialization
			/// <summary>
			/// Shared instance for this provider type, created lazily by Instance in the same way
			/// as the Generic provider.
			/// </summary>
			private static global::Uno.UI.IXamlResourceDictionaryProvider __that;
			private readonly global::Uno.UI.Xaml.XamlParseContext __ParseContext_;
			/// <summary>
			/// Same first-read creation pattern as above. The first construction reads the outer
			/// parse context, which triggers the outer static constructor if it has not run yet.
			/// </summary>
			internal static global::Uno.UI.IXamlResourceDictionaryProvider Instance { get {
				if (__that == null)
				{
					__that = new ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132();
				}
				return __that;
			} }
			/// <summary>
			/// Casts to the concrete type to reach the private context field, creating the provider
			/// if it does not exist yet.
			/// </summary>
			internal static global::Uno.UI.Xaml.XamlParseContext GetParseContext() { return ((ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132) Instance).__ParseContext_; }

			public ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132()
			{
				// Takes the shared context so that the style lookups in the Get_ methods below
				// resolve against the same assembly name.
				__ParseContext_ = GlobalStaticResources.__ParseContext_;
			}
			#endregion

			#region Get Lazy Initializations
			/// <summary>
			/// Builds the implicit style stored under the typeof(Segmented) key. It is an empty
			/// Style whose BasedOn is resolved statically from DefaultSegmentedStyle, so every
			/// setter it applies comes from that named style. The apply helper passes the new Style
			/// to the handler, which assigns BasedOn, and then returns it.
			/// </summary>
			private object Get_3(object __ResourceOwner_1) =>
				Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
					new global::Microsoft.UI.Xaml.Style()
					{
						TargetType = typeof(global::CommunityToolkit.WinUI.Controls.Segmented)
					},
					new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler0(c0 => c0.BasedOn = (global::Microsoft.UI.Xaml.Style)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
						"DefaultSegmentedStyle",
						typeof(global::Microsoft.UI.Xaml.Style),
						__ParseContext_)));

			/* DefaultSegmentedStyle */
			private object Get_4(object __ResourceOwner_1)
			{
				// DefaultSegmentedStyle is the full look of the control. The corner radius,
				// background, border brush and border thickness setters are tagged with a
				// ThemeResource key, and each gets its first value from a static resolve of the
				// same key. The remaining setters take fixed values. The last two supply the items
				// panel and the control template. The Pivot and Button styles name this style as
				// BasedOn, so a change here reaches them too.
				var d = new global::Microsoft.UI.Xaml.Style()
				{
					TargetType = typeof(global::CommunityToolkit.WinUI.Controls.Segmented)
				};
				// The key string appears twice in each theme-tagged setter: once for theme updates
				// and once for the initial Value. Renaming one without the other leaves the first
				// value and later theme updates pointing at different resources.
				d.Setters.Add(
					Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.CornerRadiusProperty,
						}.ApplyThemeResourceUpdateValues("ControlCornerRadius", __ParseContext_, true, false),
						new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler1(c1 => c1.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ControlCornerRadius",
							typeof(object),
							__ParseContext_))));
				// SegmentedBackground is defined in this dictionary's own theme dictionaries, so
				// the host fill differs between Default/Light and HighContrast.
				d.Setters.Add(
					Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
						}.ApplyThemeResourceUpdateValues("SegmentedBackground", __ParseContext_, true, false),
						new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler1(c2 => c2.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"SegmentedBackground",
							typeof(object),
							__ParseContext_))));
				// SegmentedBorderBrush also aliases a different platform brush in HighContrast
				// than in Default and Light.
				d.Setters.Add(
					Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.BorderBrushProperty,
						}.ApplyThemeResourceUpdateValues("SegmentedBorderBrush", __ParseContext_, true, false),
						new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler1(c3 => c3.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"SegmentedBorderBrush",
							typeof(object),
							__ParseContext_))));
				// SegmentedBorderThickness is a 1-unit Thickness in all three theme entries.
				// Because it is still a theme key, it resolves per theme like the brushes.
				d.Setters.Add(
					Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.BorderThicknessProperty,
						}.ApplyThemeResourceUpdateValues("SegmentedBorderThickness", __ParseContext_, true, false),
						new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler1(c4 => c4.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"SegmentedBorderThickness",
							typeof(object),
							__ParseContext_))));
				// The fixed alignments make the control hug its content, on the left and
				// vertically centred, unless the consumer sets alignment on the element itself. A
				// local value takes precedence over a style setter.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.FrameworkElement.HorizontalAlignmentProperty,
						Value = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.FrameworkElement.VerticalAlignmentProperty,
						Value = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
					});
				// Together with IsItemClickEnabled false, these ListViewBase properties make a tap
				// select exactly one item instead of raising ItemClick.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.ListViewBase.SelectionModeProperty,
						Value = global::Microsoft.UI.Xaml.Controls.ListViewSelectionMode.Single,
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.ListViewBase.IsItemClickEnabledProperty,
						Value = false,
					});
				// IsTabStop false on the host, with TabNavigation Once, means keyboard focus lands
				// on the items rather than on the control itself. Tab enters the item group at one
				// stop and leaves it at the next.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.UIElement.IsTabStopProperty,
						Value = false,
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.TabNavigationProperty,
						Value = global::Microsoft.UI.Xaml.Input.KeyboardNavigationMode.Once,
					});
				// Each time the template is realized, the lambda makes a new builder object and
				// calls Build with the owner, so every Segmented instance gets its own panel.
				// __ResourceOwner_1 is the resource owner passed into this Get_ method and is
				// attached to the template.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsPanelProperty,
						Value = new global::Microsoft.UI.Xaml.Controls.ItemsPanelTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.FrameworkTemplateBuilder((object __owner) =>
						new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources._Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC0().Build(__owner))),
					});
				// The control template is built the same way but from a different builder. The
				// Pivot and Button styles set no template, so they take this one through BasedOn.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.TemplateProperty,
						Value = new global::Microsoft.UI.Xaml.Controls.ControlTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.FrameworkTemplateBuilder((object __owner) =>
						new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources._Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC1().Build(__owner))),
					});
				// Returned with no BasedOn, so this style is the root of the Segmented style
				// chain.
				return d;
			}

			/* PivotSegmentedStyle */
			private object Get_5(object __ResourceOwner_1)
			{
				// PivotSegmentedStyle removes the container chrome. It sets transparent background
				// and border brushes, zero border thickness and zero padding. These are fixed
				// values rather than theme keys, so they stay the same in every theme.
				var d = new global::Microsoft.UI.Xaml.Style()
				{
					TargetType = typeof(global::CommunityToolkit.WinUI.Controls.Segmented)
				};
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
						Value = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.BorderBrushProperty,
						Value = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.BorderThicknessProperty,
						Value = new global::Microsoft.UI.Xaml.Thickness(0),
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.PaddingProperty,
						Value = new global::Microsoft.UI.Xaml.Thickness(0),
					});
				// ItemContainerStyle points at PivotSegmentedItemStyle, which lives in the
				// SegmentedItem dictionary merged into this one, so the key is reachable here. It
				// is resolved once when the setter is built and, unlike the theme setters, carries
				// no theme-update tag.
				d.Setters.Add(
					Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemContainerStyleProperty,
						},
						new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler1(c18 => c18.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"PivotSegmentedItemStyle",
							typeof(object),
							__ParseContext_))));
				// The Pivot layout uses its own items panel builder instead of the default one,
				// again creating a new builder for each realization.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsPanelProperty,
						Value = new global::Microsoft.UI.Xaml.Controls.ItemsPanelTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.FrameworkTemplateBuilder((object __owner) =>
						new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources._Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC2().Build(__owner))),
					});
				// BasedOn is attached last, after all setters are in place. Setters defined here
				// override the same properties from DefaultSegmentedStyle. Anything not set here,
				// such as SelectionMode, TabNavigation and Template, is inherited.
				return Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
					d,
					new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler0(c20 => c20.BasedOn = (global::Microsoft.UI.Xaml.Style)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
						"DefaultSegmentedStyle",
						typeof(global::Microsoft.UI.Xaml.Style),
						__ParseContext_)));
			}

			/* ButtonSegmentedStyle */
			private object Get_6(object __ResourceOwner_1)
			{
				// ButtonSegmentedStyle matches PivotSegmentedStyle setter for setter, except for
				// the item container style and the items panel builder. A change meant for both
				// variants has to be made in both methods.
				var d = new global::Microsoft.UI.Xaml.Style()
				{
					TargetType = typeof(global::CommunityToolkit.WinUI.Controls.Segmented)
				};
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
						Value = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.BorderBrushProperty,
						Value = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.BorderThicknessProperty,
						Value = new global::Microsoft.UI.Xaml.Thickness(0),
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.PaddingProperty,
						Value = new global::Microsoft.UI.Xaml.Thickness(0),
					});
				// Button items take ButtonSegmentedItemStyle. Its 11-unit padding and accent
				// selected colours come from the SegmentedItem dictionary.
				d.Setters.Add(
					Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemContainerStyleProperty,
						},
						new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler1(c25 => c25.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ButtonSegmentedItemStyle",
							typeof(object),
							__ParseContext_))));
				// A third items panel builder, separate from the default and Pivot ones.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsPanelProperty,
						Value = new global::Microsoft.UI.Xaml.Controls.ItemsPanelTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.FrameworkTemplateBuilder((object __owner) =>
						new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources._Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC3().Build(__owner))),
					});
				// As in the Pivot style, BasedOn DefaultSegmentedStyle is set last, so inherited
				// setters fill in whatever is not set here.
				return Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(
					d,
					new Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.XamlApplyHandler0(c27 => c27.BasedOn = (global::Microsoft.UI.Xaml.Style)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
						"DefaultSegmentedStyle",
						typeof(global::Microsoft.UI.Xaml.Style),
						__ParseContext_)));
			}
			#endregion

			#region Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary
			/// <summary>
			/// Null until first read. The property below fills it once.
			/// </summary>
			private global::Microsoft.UI.Xaml.ResourceDictionary _Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary;

			internal global::Microsoft.UI.Xaml.ResourceDictionary Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary
			{
				get
				{
					if (_Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary == null)
					{
						// Built on first read. It merges the SegmentedItem dictionary so that the
						// item styles named by the Pivot and Button container styles resolve from
						// here. It then adds three theme dictionaries, SegmentedItemSpacing 1 and
						// ButtonItemSpacing 2, and the four styles. If the linker hint reports
						// Segmented unavailable, each style entry gets a null key and a null value
						// instead of its initializer.
						_Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary = new global::Microsoft.UI.Xaml.ResourceDictionary()
						{
							// IsParsing stays set until CreationComplete runs after Source is
							// assigned, matching the order used for the Generic dictionary.
							IsParsing = true,
							MergedDictionaries =
							{
								Uno.UI.ResourceResolver.RetrieveDictionaryForSource(
									__baseUri_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba,
									"Segmented/Segmented.xaml"),
							},
							ThemeDictionaries =
							{
								["Default"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner__ =>
									new global::Microsoft.UI.Xaml.ResourceDictionary()
									{
										// Default theme: the host background and border alias
										// platform control brushes by name, with a 1-unit border.
										// Each theme dictionary is wrapped in a
										// WeakResourceInitializer, so its aliases are resolved
										// only when that theme is first looked up.
										["SegmentedBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedBorderBrush"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlStrokeColorDefaultBrush",
											__ParseContext_),
										["SegmentedBorderThickness"] = new global::Microsoft.UI.Xaml.Thickness(1),
									}),
								["Light"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner__ =>
									new global::Microsoft.UI.Xaml.ResourceDictionary()
									{
										// Light repeats the Default entries key for key. The two
										// must be kept in step by hand, or the Light theme will
										// look different from Default.
										["SegmentedBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedBorderBrush"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlStrokeColorDefaultBrush",
											__ParseContext_),
										["SegmentedBorderThickness"] = new global::Microsoft.UI.Xaml.Thickness(1),
									}),
								["HighContrast"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner__ =>
									new global::Microsoft.UI.Xaml.ResourceDictionary()
									{
										// HighContrast swaps in system colours: the button-face
										// colour for the background and the highlight brush for
										// the border. The 1-unit thickness is kept.
										["SegmentedBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonFaceColor",
											__ParseContext_),
										["SegmentedBorderBrush"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColorBrush",
											__ParseContext_),
										["SegmentedBorderThickness"] = new global::Microsoft.UI.Xaml.Thickness(1),
									}),
							},
							["SegmentedItemSpacing"] = 1d,
							["ButtonItemSpacing"] = 2d,
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? (object)typeof(global::CommunityToolkit.WinUI.Controls.Segmented) : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_3) : null,
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? "DefaultSegmentedStyle" : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_4) : null,
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? "PivotSegmentedStyle" : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_5) : null,
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? "ButtonSegmentedStyle" : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_6) : null,
						};
						// Source is the ms-resource path of Segmented.xaml. The ms-appx constant
						// is used only as the registration key.
						_Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary.Source = new Uri("ms-resource:///Files/Segmented/Segmented.xaml");
						// Completed only after every entry and the Source are in place.
						_Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary.CreationComplete();
					}
					return _Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary;
				}
			}
			#endregion
			/// <summary>
			/// Static entry point called by the outer forwarder. It goes through Instance, creating
			/// the provider if needed, because the core method must pass the instance as the
			/// provider.
			/// </summary>
			public static void RegisterDefaultStyles_Segmented_9b5cdf3bb88b658281bc033ae306f132() => ((ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132)Instance).RegisterDefaultStyles_Segmented_9b5cdf3bb88b658281bc033ae306f132_Core();
				/// <summary>
				/// Registers this provider as the default-style source for Segmented. The check
				/// uses the same linker hint as the style entries, so typeof(Segmented) is only
				/// referenced when the type is available. The call passes the provider itself
				/// rather than a built Style.
				/// </summary>
				private void RegisterDefaultStyles_Segmented_9b5cdf3bb88b658281bc033ae306f132_Core()
				{
					if (__LinkerHints.Is_CommunityToolkit_WinUI_Controls_Segmented_Available) {
						global::Microsoft.UI.Xaml.Style.RegisterDefaultStyleForType(typeof(global::CommunityToolkit.WinUI.Controls.Segmented), this, false);
					}
				}
			/// <summary>
			/// Interface member used by the resolver and by the outer static property. It returns
			/// the lazily built dictionary.
			/// </summary>
			global::Microsoft.UI.Xaml.ResourceDictionary global::Uno.UI.IXamlResourceDictionaryProvider.GetResourceDictionary() => Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary;

			private static global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
	    }

	    /// <summary>
	    /// Static shortcut that reaches the Segmented dictionary through Instance, building both
	    /// the provider and the dictionary on first use.
	    /// </summary>
	    internal static global::Microsoft.UI.Xaml.ResourceDictionary Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary
	    {
	        get
	        {
	            return ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132.Instance.GetResourceDictionary();
	        }
	    }

	    /// <summary>
	    /// Provider for SegmentedItem.xaml. It holds the item's implicit style and three named item
	    /// styles, the margin converter, hover margins, padding, an animation duration and a large
	    /// per-theme table of brushes that the styles refer to by key.
	    /// </summary>
	    internal sealed class ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba: global::Uno.UI.IXamlResourceDictionaryProvider
	    {
			#region Get ResourceDictionary Lazy Initialization
			/// <summary>
			/// Shared instance, created on the first read of Instance.
			/// </summary>
			private static global::Uno.UI.IXamlResourceDictionaryProvider __that;
			private readonly global::Uno.UI.Xaml.XamlParseContext __ParseContext_;
			/// <summary>
			/// Same lazy pattern as the other providers. The first construction pulls in the outer
			/// static constructor through the parse-context read.
			/// </summary>
			internal static global::Uno.UI.IXamlResourceDictionaryProvider Instance { get {
				if (__that == null)
				{
					__that = new ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba();
				}
				return __that;
			} }
			/// <summary>
			/// Casts to reach the private context field, creating the provider if needed.
			/// </summary>
			internal static global::Uno.UI.Xaml.XamlParseContext GetParseContext() { return ((ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba) Instance).__ParseContext_; }

			public ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba()
			{
				// Same shared context as the other two providers.
				__ParseContext_ = GlobalStaticResources.__ParseContext_;
			}
			#endregion

			#region Get Lazy Initializations
			/// <summary>
			/// Builds the implicit SegmentedItem style stored under typeof(SegmentedItem). Like the
			/// Segmented one, it has no setters and takes everything from DefaultSegmentedItemStyle
			/// through BasedOn.
			/// </summary>
			private object Get_2(object __ResourceOwner_1) =>
				SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
					new global::Microsoft.UI.Xaml.Style()
					{
						TargetType = typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem)
					},
					new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler0(c0 => c0.BasedOn = (global::Microsoft.UI.Xaml.Style)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
						"DefaultSegmentedItemStyle",
						typeof(global::Microsoft.UI.Xaml.Style),
						__ParseContext_)));

			/* MarginConverter */
			private object Get_3(object __ResourceOwner_1) =>
				SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
					new SegmentedMarginConverter(),
					new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler1(c1 =>
					{
						// MarginConverter is a new SegmentedMarginConverter whose three margin
						// properties are filled by ApplyResource from this dictionary's
						// hover-margin keys. LeftItemHoverMargin (3,3,1,3) gives 3 on the outer
						// left and 1 on the inner right. MiddleItemHoverMargin has 1 on both
						// sides. Two neighbouring items therefore leave 1 + 1 = 2 units between
						// their hover areas, while the outer edges, top and bottom keep 3.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(
							c1,
							SegmentedMarginConverter.LeftItemMarginProperty,
							"LeftItemHoverMargin",
							false, false, __ParseContext_);
						// Middle margin: 1 on the left and right, 3 on the top and bottom.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(
							c1,
							SegmentedMarginConverter.MiddleItemMarginProperty,
							"MiddleItemHoverMargin",
							false, false, __ParseContext_);
						// The right margin mirrors the left one: 1 on the inner left, 3 on the
						// outer right, and 3 on the top and bottom.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(
							c1,
							SegmentedMarginConverter.RightItemMarginProperty,
							"RightItemHoverMargin",
							false, false, __ParseContext_);
					}));

			/* DefaultSegmentedItemStyle */
			private object Get_8(object __ResourceOwner_1)
			{
				// DefaultSegmentedItemStyle is the base of every named item style here. The
				// corner, font family, font size, colour and border setters are theme-tagged keys.
				// The rest are fixed values. The last setter supplies the control template.
				var d = new global::Microsoft.UI.Xaml.Style()
				{
					TargetType = typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem)
				};
				// Uses the same ControlCornerRadius key as the Segmented host style, so item
				// corners and host corners follow one resource.
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.CornerRadiusProperty,
						}.ApplyThemeResourceUpdateValues("ControlCornerRadius", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c2 => c2.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ControlCornerRadius",
							typeof(object),
							__ParseContext_))));
				// Stretch lets the item's content fill its width instead of hugging the left edge.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.HorizontalContentAlignmentProperty,
						Value = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
					});
				// The font family follows ContentControlThemeFontFamily and is tagged for theme
				// updates like the colour setters.
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.FontFamilyProperty,
						}.ApplyThemeResourceUpdateValues("ContentControlThemeFontFamily", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c4 => c4.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ContentControlThemeFontFamily",
							typeof(object),
							__ParseContext_))));
				// The background, border brush, border thickness and foreground setters read the
				// base SegmentedItem keys from this dictionary's theme tables. The PointerOver,
				// Selected, Pressed and Disabled variants are not read by any setter here.
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
						}.ApplyThemeResourceUpdateValues("SegmentedItemBackground", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c5 => c5.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"SegmentedItemBackground",
							typeof(object),
							__ParseContext_))));
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.BorderBrushProperty,
						}.ApplyThemeResourceUpdateValues("SegmentedItemBorderBrush", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c6 => c6.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"SegmentedItemBorderBrush",
							typeof(object),
							__ParseContext_))));
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.BorderThicknessProperty,
						}.ApplyThemeResourceUpdateValues("SegmentedItemBorderThickness", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c7 => c7.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"SegmentedItemBorderThickness",
							typeof(object),
							__ParseContext_))));
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.ForegroundProperty,
						}.ApplyThemeResourceUpdateValues("SegmentedItemForeground", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c8 => c8.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"SegmentedItemForeground",
							typeof(object),
							__ParseContext_))));
				// A fixed Normal weight, independent of the theme.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.FontWeightProperty,
						Value = global::Microsoft.UI.Text.FontWeights.Normal,
					});
				// Local makes tab indexes inside an item count relative to that item.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.TabNavigationProperty,
						Value = global::Microsoft.UI.Xaml.Input.KeyboardNavigationMode.Local,
					});
				// Turns on the system focus rectangle. FocusVisualMargin -3 draws it 3 units
				// outside the item on every side. For example, a 100×32 item gets a rectangle of
				// about 106×38.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.UIElement.UseSystemFocusVisualsProperty,
						Value = true,
					});
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.FrameworkElement.FocusVisualMarginProperty,
						Value = new global::Microsoft.UI.Xaml.Thickness(-3),
					});
				// InnerBorderEdge paints the background inside the border rather than under it. A
				// semi-transparent border brush therefore does not show the fill through it.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.BackgroundSizingProperty,
						Value = global::Microsoft.UI.Xaml.Controls.BackgroundSizing.InnerBorderEdge,
					});
				// The font size comes from ControlContentThemeFontSize and is theme-tagged like
				// the font family.
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.FontSizeProperty,
						}.ApplyThemeResourceUpdateValues("ControlContentThemeFontSize", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c14 => c14.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ControlContentThemeFontSize",
							typeof(object),
							__ParseContext_))));
				// Stretch makes items fill the height the items panel gives them.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.FrameworkElement.VerticalAlignmentProperty,
						Value = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch,
					});
				// A new builder is created each time the template is realized, so every item gets
				// its own visual tree.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.TemplateProperty,
						Value = new global::Microsoft.UI.Xaml.Controls.ControlTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.FrameworkTemplateBuilder((object __owner) =>
						new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources._SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_SegmentedItemRDSC0().Build(__owner))),
					});
				// Returned with no BasedOn, so this style is the root of the item style chain.
				return d;
			}

			/* PivotSegmentedItemStyle */
			private object Get_9(object __ResourceOwner_1)
			{
				// PivotSegmentedItemStyle overrides only the background, the foreground and the
				// template. Borders, fonts, focus visuals and sizing come from
				// DefaultSegmentedItemStyle through the BasedOn set on return.
				var d = new global::Microsoft.UI.Xaml.Style()
				{
					TargetType = typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem)
				};
				// In Default and Light, PivotItemBackground aliases the transparent fill brush, so
				// pivot items show no fill. In HighContrast it is the button-face colour.
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
						}.ApplyThemeResourceUpdateValues("PivotItemBackground", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c18 => c18.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"PivotItemBackground",
							typeof(object),
							__ParseContext_))));
				// PivotItemForeground is the primary text brush in Default and Light, and the
				// button-text colour in HighContrast.
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.ForegroundProperty,
						}.ApplyThemeResourceUpdateValues("PivotItemForeground", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c19 => c19.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"PivotItemForeground",
							typeof(object),
							__ParseContext_))));
				// Replaces the default item template with the Pivot one.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.TemplateProperty,
						Value = new global::Microsoft.UI.Xaml.Controls.ControlTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.FrameworkTemplateBuilder((object __owner) =>
						new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources._SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_SegmentedItemRDSC1().Build(__owner))),
					});
				// BasedOn is attached after the setters. Properties not set here fall back to
				// DefaultSegmentedItemStyle.
				return SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
					d,
					new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler0(c21 => c21.BasedOn = (global::Microsoft.UI.Xaml.Style)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
						"DefaultSegmentedItemStyle",
						typeof(global::Microsoft.UI.Xaml.Style),
						__ParseContext_)));
			}

			/* ButtonSegmentedItemStyle */
			private object Get_10(object __ResourceOwner_1)
			{
				// ButtonSegmentedItemStyle overrides the background, foreground, padding and
				// template. Everything else comes from DefaultSegmentedItemStyle.
				var d = new global::Microsoft.UI.Xaml.Style()
				{
					TargetType = typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem)
				};
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							// ButtonItemBackground is the transparent fill in Default and Light.
							// The Selected variants in the tables use accent brushes.
							Property = global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty,
						}.ApplyThemeResourceUpdateValues("ButtonItemBackground", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c22 => c22.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ButtonItemBackground",
							typeof(object),
							__ParseContext_))));
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							// ButtonItemForeground aliases the primary text brush, except in
							// HighContrast, where it uses the button-text colour brush.
							Property = global::Microsoft.UI.Xaml.Controls.Control.ForegroundProperty,
						}.ApplyThemeResourceUpdateValues("ButtonItemForeground", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c23 => c23.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ButtonItemForeground",
							typeof(object),
							__ParseContext_))));
				// ButtonItemPadding is a plain 11-unit Thickness outside the theme tables, so this
				// theme-tagged lookup finds the same value in every theme. For example, 20 units
				// of text height give a content box of 20 + 11 + 11 = 42 units before borders.
				d.Setters.Add(
					SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
						new global::Microsoft.UI.Xaml.Setter()
						{
							Property = global::Microsoft.UI.Xaml.Controls.Control.PaddingProperty,
						}.ApplyThemeResourceUpdateValues("ButtonItemPadding", __ParseContext_, true, false),
						new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler2(c24 => c24.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
							"ButtonItemPadding",
							typeof(object),
							__ParseContext_))));
				// Replaces the default item template with the Button one.
				d.Setters.Add(
					new global::Microsoft.UI.Xaml.Setter()
					{
						Property = global::Microsoft.UI.Xaml.Controls.Control.TemplateProperty,
						Value = new global::Microsoft.UI.Xaml.Controls.ControlTemplate(__ResourceOwner_1, new global::Microsoft.UI.Xaml.FrameworkTemplateBuilder((object __owner) =>
						new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources._SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_SegmentedItemRDSC2().Build(__owner))),
					});
				// BasedOn is set last, as in the Pivot item style.
				return SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(
					d,
					new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler0(c26 => c26.BasedOn = (global::Microsoft.UI.Xaml.Style)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
						"DefaultSegmentedItemStyle",
						typeof(global::Microsoft.UI.Xaml.Style),
						__ParseContext_)));
			}
			#endregion

			#region SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary
			/// <summary>
			/// Null until the first read of the property below.
			/// </summary>
			private global::Microsoft.UI.Xaml.ResourceDictionary _SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary;

			internal global::Microsoft.UI.Xaml.ResourceDictionary SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary
			{
				get
				{
					if (_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary == null)
					{
						// Built once on first read. Unlike the Segmented dictionary, it merges
						// nothing. It holds three theme tables and plain values: the hover
						// margins, 11-unit ButtonItemPadding, and
						// SegmentedItemScaleAnimationDuration stored as a string. The style keys
						// depend on the SegmentedItem linker hint, but the MarginConverter entry
						// does not, so the converter exists even when the style entries become
						// null keys.
						_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary = new global::Microsoft.UI.Xaml.ResourceDictionary()
						{
							IsParsing = true,
							ThemeDictionaries =
							{
								["Default"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner__ =>
									new global::Microsoft.UI.Xaml.ResourceDictionary()
									{
										// Default theme: each key aliases a platform resource by
										// name. The keys fall into four groups: the SegmentedItem
										// group, with background, border brush and foreground in
										// normal, PointerOver, Selected, Pressed and Disabled
										// forms, then SegmentedPill, Pivot and ButtonItem.
										// SegmentedItemDisabledOpacity is a plain 0.55 and
										// SegmentedItemBorderThickness a plain 1-unit Thickness.
										["SegmentedItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["SegmentedItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorDefaultBrush",
											__ParseContext_),
										["SegmentedItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorTertiaryBrush",
											__ParseContext_),
										["SegmentedItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorDisabledBrush",
											__ParseContext_),
										["SegmentedItemBorderBrush"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlElevationBorderBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorTertiaryBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorDisabledBrush",
											__ParseContext_),
										["SegmentedPillBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["SegmentedPillBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedPillBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["SegmentedPillBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDisabledBrush",
											__ParseContext_),
										["SegmentedItemBorderThickness"] = new global::Microsoft.UI.Xaml.Thickness(1),
										["SegmentedItemDisabledOpacity"] = 0.55,
										["PivotItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["PivotItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorSecondaryBrush",
											__ParseContext_),
										["PivotItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorTertiaryBrush",
											__ParseContext_),
										["PivotItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["PivotItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorDisabledBrush",
											__ParseContext_),
										["PivotItemPillBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["PivotItemPillBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["PivotItemPillBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["PivotItemPillBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["ButtonItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["ButtonItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorTertiary",
											__ParseContext_),
										["ButtonItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["ButtonItemBackgroundSelectedPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemBackgroundSelectedPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["ButtonItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["ButtonItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextOnAccentFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundSelectedPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextOnAccentFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundSelectedPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextOnAccentFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorDisabledBrush",
											__ParseContext_),
									}),
								["Light"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner__ =>
									new global::Microsoft.UI.Xaml.ResourceDictionary()
									{
										// Light repeats the Default table entry for entry. The two
										// must be kept in step by hand.
										["SegmentedItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["SegmentedItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorDefaultBrush",
											__ParseContext_),
										["SegmentedItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorTertiaryBrush",
											__ParseContext_),
										["SegmentedItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorDisabledBrush",
											__ParseContext_),
										["SegmentedItemBorderBrush"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlElevationBorderBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorTertiaryBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorDisabledBrush",
											__ParseContext_),
										["SegmentedPillBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["SegmentedPillBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedPillBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["SegmentedPillBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDisabledBrush",
											__ParseContext_),
										["SegmentedItemBorderThickness"] = new global::Microsoft.UI.Xaml.Thickness(1),
										["SegmentedItemDisabledOpacity"] = 0.55,
										["PivotItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["PivotItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["PivotItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorSecondaryBrush",
											__ParseContext_),
										["PivotItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorTertiaryBrush",
											__ParseContext_),
										["PivotItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["PivotItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorDisabledBrush",
											__ParseContext_),
										["PivotItemPillBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["PivotItemPillBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["PivotItemPillBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["PivotItemPillBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["ButtonItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["ButtonItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SubtleFillColorTertiary",
											__ParseContext_),
										["ButtonItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["ButtonItemBackgroundSelectedPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemBackgroundSelectedPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["ButtonItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["ButtonItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextOnAccentFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundSelectedPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextOnAccentFillColorPrimaryBrush",
											__ParseContext_),
										["ButtonItemForegroundSelectedPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextOnAccentFillColorSecondaryBrush",
											__ParseContext_),
										["ButtonItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"TextFillColorDisabledBrush",
											__ParseContext_),
									}),
								["HighContrast"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, __ResourceOwner__ =>
									new global::Microsoft.UI.Xaml.ResourceDictionary()
									{
										// HighContrast maps most normal, hover, selected and
										// pressed states onto the system button-face, highlight
										// and highlight-text colours, and disabled text onto the
										// gray-text colour. The pill brushes keep the same accent
										// aliases as the other themes. The Pivot keys appear in a
										// different order than in Default, which does not affect
										// lookup by key.
										["SegmentedItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonFaceColor",
											__ParseContext_),
										["SegmentedItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColor",
											__ParseContext_),
										["SegmentedItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColor",
											__ParseContext_),
										["SegmentedItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColor",
											__ParseContext_),
										["SegmentedItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemControlTransparentBrush",
											__ParseContext_),
										["SegmentedItemBorderBrush"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlElevationBorderBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemBorderBrushDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlAltFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonTextColor",
											__ParseContext_),
										["SegmentedItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColor",
											__ParseContext_),
										["SegmentedItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColor",
											__ParseContext_),
										["SegmentedItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColor",
											__ParseContext_),
										["SegmentedItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorGrayTextColor",
											__ParseContext_),
										["SegmentedPillBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["SegmentedPillBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["SegmentedPillBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["SegmentedPillBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDisabledBrush",
											__ParseContext_),
										["SegmentedItemBorderThickness"] = new global::Microsoft.UI.Xaml.Thickness(1),
										["SegmentedItemDisabledOpacity"] = 0.55,
										["PivotItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonFaceColor",
											__ParseContext_),
										["PivotItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColor",
											__ParseContext_),
										["PivotItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColor",
											__ParseContext_),
										["PivotItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColor",
											__ParseContext_),
										["PivotItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonTextColor",
											__ParseContext_),
										["PivotItemPillBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["PivotItemPillBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorSecondaryBrush",
											__ParseContext_),
										["PivotItemPillBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorTertiaryBrush",
											__ParseContext_),
										["PivotItemPillBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"AccentFillColorDefaultBrush",
											__ParseContext_),
										["PivotItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonTextColor",
											__ParseContext_),
										["PivotItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColor",
											__ParseContext_),
										["PivotItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColor",
											__ParseContext_),
										["PivotItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColor",
											__ParseContext_),
										["PivotItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorGrayTextColor",
											__ParseContext_),
										["ButtonItemBackground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"ControlFillColorTransparentBrush",
											__ParseContext_),
										["ButtonItemBackgroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColorBrush",
											__ParseContext_),
										["ButtonItemBackgroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColorBrush",
											__ParseContext_),
										["ButtonItemBackgroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemControlHighlightAccentBrush",
											__ParseContext_),
										["ButtonItemBackgroundSelectedPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonTextColorBrush",
											__ParseContext_),
										["ButtonItemBackgroundSelectedPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightTextColorBrush",
											__ParseContext_),
										["ButtonItemBackgroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemControlBackgroundBaseLowBrush",
											__ParseContext_),
										["ButtonItemForeground"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonTextColorBrush",
											__ParseContext_),
										["ButtonItemForegroundPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemControlHighlightBaseHighBrush",
											__ParseContext_),
										["ButtonItemForegroundPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemControlHighlightBaseHighBrush",
											__ParseContext_),
										["ButtonItemForegroundSelected"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemControlHighlightAltChromeWhiteBrush",
											__ParseContext_),
										["ButtonItemForegroundSelectedPointerOver"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorButtonFaceColorBrush",
											__ParseContext_),
										["ButtonItemForegroundSelectedPressed"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemColorHighlightColorBrush",
											__ParseContext_),
										["ButtonItemForegroundDisabled"] = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveStaticResourceAlias(
											"SystemControlDisabledBaseMediumLowBrush",
											__ParseContext_),
									}),
							},
							["SegmentedItemScaleAnimationDuration"] = "00:00:00.167",
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? (object)typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem) : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_2) : null,
							["MarginConverter"] = new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_3),
							["LeftItemHoverMargin"] = new global::Microsoft.UI.Xaml.Thickness(3, 3, 1, 3),
							["MiddleItemHoverMargin"] = new global::Microsoft.UI.Xaml.Thickness(1, 3, 1, 3),
							["RightItemHoverMargin"] = new global::Microsoft.UI.Xaml.Thickness(1, 3, 3, 3),
							["ButtonItemPadding"] = new global::Microsoft.UI.Xaml.Thickness(11),
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? "DefaultSegmentedItemStyle" : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_8) : null,
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? "PivotSegmentedItemStyle" : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_9) : null,
							[__LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? "ButtonSegmentedItemStyle" : null] = __LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available ? new global::Uno.UI.Xaml.WeakResourceInitializer(this, Get_10) : null,
						};
						// Source is the ms-resource path of SegmentedItem.xaml. It is one of the
						// forms that RegisterResourceDictionariesBySourceLocal registers.
						_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary.Source = new Uri("ms-resource:///Files/SegmentedItem/SegmentedItem.xaml");
						// Completed only after all entries and Source are set.
						_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary.CreationComplete();
					}
					return _SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary;
				}
			}
			#endregion
			/// <summary>
			/// Static entry point that creates the provider if needed and registers through the
			/// instance.
			/// </summary>
			public static void RegisterDefaultStyles_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba() => ((ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba)Instance).RegisterDefaultStyles_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_Core();
				/// <summary>
				/// Registers this provider as the default-style source for SegmentedItem, guarded
				/// by the same linker hint as the style entries.
				/// </summary>
				private void RegisterDefaultStyles_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_Core()
				{
					if (__LinkerHints.Is_CommunityToolkit_WinUI_Controls_SegmentedItem_Available) {
						global::Microsoft.UI.Xaml.Style.RegisterDefaultStyleForType(typeof(global::CommunityToolkit.WinUI.Controls.SegmentedItem), this, false);
					}
				}
			/// <summary>
			/// Interface member that returns the lazily built SegmentedItem dictionary.
			/// </summary>
			global::Microsoft.UI.Xaml.ResourceDictionary global::Uno.UI.IXamlResourceDictionaryProvider.GetResourceDictionary() => SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary;

			private static global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
	    }

	    /// <summary>
	    /// Static shortcut to the SegmentedItem dictionary through Instance.
	    /// </summary>
	    internal static global::Microsoft.UI.Xaml.ResourceDictionary SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary
	    {
	        get
	        {
	            return ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.Instance.GetResourceDictionary();
	        }
	    }
	    #endregion
		/// <summary>
		/// There are three separate once-only flags, one for each public entry point. Each flag is
		/// set before its work runs, so a nested or repeated call returns at once without doing the
		/// work again.
		/// </summary>
		private static bool _initialized;
		private static bool _stylesRegistered;
		private static bool _dictionariesRegistered;

		/// <summary>
		/// Prepares the resources of the assemblies this one depends on, in three passes: all three
		/// Initialize calls first, then all three RegisterDefaultStyles calls, then all three
		/// RegisterResourceDictionariesBySource calls. It does not register this assembly's own
		/// styles or dictionaries. Those need the separate calls below.
		/// </summary>
		public static void Initialize()
		{
			// Initialize global static resources for assemblies this one depends on
			if (!_initialized)
			{
				// Set before the calls to other assemblies, so that if any of them leads back here
				// the method returns instead of running again.
				_initialized = true;
				// Every dependency is initialized before any of them registers styles. This lets
				// style registration rely on initialized resources in each of those assemblies.
				CommunityToolkit.WinUI.ExtensionsRns.GlobalStaticResources.Initialize();
				Uno.UI.GlobalStaticResources.Initialize();
				Uno.UI.Toolkit.GlobalStaticResources.Initialize();
				// Style registration for the dependencies starts only after all three are
				// initialized.
				CommunityToolkit.WinUI.ExtensionsRns.GlobalStaticResources.RegisterDefaultStyles();
				Uno.UI.GlobalStaticResources.RegisterDefaultStyles();
				Uno.UI.Toolkit.GlobalStaticResources.RegisterDefaultStyles();
				// Source registration for the dependencies comes last, after their styles.
				CommunityToolkit.WinUI.ExtensionsRns.GlobalStaticResources.RegisterResourceDictionariesBySource();
				Uno.UI.GlobalStaticResources.RegisterResourceDictionariesBySource();
				Uno.UI.Toolkit.GlobalStaticResources.RegisterResourceDictionariesBySource();
			}
		}

		/// <summary>
		/// Registers the default styles of Segmented and SegmentedItem. Repeated calls do nothing
		/// because of _stylesRegistered. The static constructor guarantees that Initialize has
		/// already run.
		/// </summary>
		public static void RegisterDefaultStyles()
		{
			if (!_stylesRegistered)
			{
				_stylesRegistered = true;
				// Segmented is registered first, then SegmentedItem. Each call creates its
				// provider if it does not exist yet.
				RegisterDefaultStyles_Segmented_9b5cdf3bb88b658281bc033ae306f132();
				RegisterDefaultStyles_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba();
			}
		}

		/// <summary>
		/// Maps each file's ms-appx URI to a lambda over its static dictionary property. The
		/// resolver can then find each dictionary by URI and build it only when first requested.
		/// All three registrations use the shared parse context.
		/// </summary>
		public static void RegisterResourceDictionariesBySource()
		{
			if (!_dictionariesRegistered)
			{
				_dictionariesRegistered = true;
				// The merges inside the Generic and Segmented dictionaries look up these same URIs
				// through RetrieveDictionaryForSource.
				global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
					__baseUri_Generic_ed84b8b2c99225830216c8a26c3ddc07,
					__ParseContext_,
					() => Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary);
				global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
					__baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132,
					__ParseContext_,
					() => Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary);
				global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
					__baseUri_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba,
					__ParseContext_,
					() => SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary);
			}
		}
		/// <summary>
		/// Registers each dictionary under two more keys: its ms-resource path and an ms-appx path
		/// without the assembly folder. Both use a null parse context, and the ms-resource
		/// registrations pass an extra null string argument. Unlike the public registration method,
		/// it has no flag guarding repeated calls.
		/// </summary>
		internal static void RegisterResourceDictionariesBySourceLocal()
		{
			// The ms-resource key matches the Source assigned to the Generic dictionary when it is
			// built.
			global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
				"ms-resource:///Files/Themes/Generic.xaml",
				(global::Uno.UI.Xaml.XamlParseContext)null,
				() => Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary,
				(string)null);
			// An ms-appx key without the assembly folder, mapped to the same Generic property.
			global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
				"ms-appx:///Themes/Generic.xaml",
				(global::Uno.UI.Xaml.XamlParseContext)null,
				() => Generic_ed84b8b2c99225830216c8a26c3ddc07_ResourceDictionary);
			// Same pair of keys for the Segmented dictionary. The ms-resource form matches its
			// Source.
			global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
				"ms-resource:///Files/Segmented/Segmented.xaml",
				(global::Uno.UI.Xaml.XamlParseContext)null,
				() => Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary,
				(string)null);
			global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
				"ms-appx:///Segmented/Segmented.xaml",
				(global::Uno.UI.Xaml.XamlParseContext)null,
				() => Segmented_9b5cdf3bb88b658281bc033ae306f132_ResourceDictionary);
			// Same pair of keys for the SegmentedItem dictionary. The ms-resource form matches its
			// Source.
			global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
				"ms-resource:///Files/SegmentedItem/SegmentedItem.xaml",
				(global::Uno.UI.Xaml.XamlParseContext)null,
				() => SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary,
				(string)null);
			global::Uno.UI.ResourceResolver.RegisterResourceDictionaryBySource(
				"ms-appx:///SegmentedItem/SegmentedItem.xaml",
				(global::Uno.UI.Xaml.XamlParseContext)null,
				() => SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_ResourceDictionary);
		}

		/// <summary>
		/// A forwarder that gives RegisterDefaultStyles a short name for the Segmented provider's
		/// static entry point.
		/// </summary>
		private static void RegisterDefaultStyles_Segmented_9b5cdf3bb88b658281bc033ae306f132()
		{
			ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132.RegisterDefaultStyles_Segmented_9b5cdf3bb88b658281bc033ae306f132();
		}

		/// <summary>
		/// A forwarder for the SegmentedItem provider's static entry point.
		/// </summary>
		private static void RegisterDefaultStyles_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba()
		{
			ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.RegisterDefaultStyles_SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba();
		}

		/// <summary>
		/// Set once by the static constructor. Being getter-only, it cannot be replaced later.
		/// Every provider copies it in its constructor.
		/// </summary>
		internal static global::Uno.UI.Xaml.XamlParseContext __ParseContext_ { get; }
		/// <summary>
		/// Runs before the first use of any static member of this class, including the providers'
		/// reads of __ParseContext_. It builds the context first and then calls Initialize.
		/// </summary>
		static GlobalStaticResources()
		{
			// The context must exist before Initialize, because dictionaries built from this point
			// on resolve keys with it. AssemblyName matches the folder in the ms-appx base URIs.
			__ParseContext_ = new global::Uno.UI.Xaml.XamlParseContext() { AssemblyName = "CommunityToolkit.WinUI.Controls.Segmented" };
			// Calls only Initialize. This assembly's styles and source registrations still need
			// their own calls.
			Initialize();
		}
	}
}
