/*
 * Holds the named parts of a list item content template and wires up each part as the template
 * builds it. The outer nested class keeps every named part behind an ElementNameSubject, so
 * reading or writing a part property goes through that subject. It also keeps the themed parts in
 * numbered component slots, which __UpdateBindingsAndResources refreshes together. The inner class
 * cl receives each created element in one of its creation methods. Each method reports the element
 * with the shared __settings, registers a name in jet's name scope, stores the element on __that,
 * sets grid placement, theme resources and a visibility binding driven by IsSelected, and ends
 * with CreationComplete. __settings, jet and __that must all be set on cl before the named-part
 * methods run, because each of those methods dereferences them.
 */
#pragma warning disable 105 // It is normal to have ambiguous usings in generated files because of the global import of the root Microsoft.UI.Xaml namespace and the local one.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Storage;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

namespace Galtaro.Shell.__Resources
{
	internal partial class __GaltaroListResources_7b19b05497c4196868b0422d2f19b783
	{
		public partial class __ResDicΞ8_ConTem
		{
			/// <summary>
			/// Numbered slots for parts that carry theme resources. In cl, jfr, jfs, jft and jfu
			/// fill slots 0 to 3 with SelectedLayer, SelectionIndicator, MultiSelectCheck and
			/// MultiSelectSquare, and __UpdateBindingsAndResources walks all nine slots in order.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Border _component_0
			{
				get;
				set;
			}
			private global::Microsoft.UI.Xaml.Controls.Border _component_1
			{
				get;
				set;
			}
			private global::Microsoft.UI.Xaml.Controls.FontIcon _component_2
			{
				get;
				set;
			}
			private global::Microsoft.UI.Xaml.Controls.Border _component_3
			{
				get;
				set;
			}
			/// <summary>
			/// Slots 4 to 8 are typed as Setter rather than as elements, but
			/// __UpdateBindingsAndResources passes them to the same refresh call as the element
			/// slots.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_4
			{
				get;
				set;
			}
			private global::Microsoft.UI.Xaml.Setter _component_5
			{
				get;
				set;
			}
			private global::Microsoft.UI.Xaml.Setter _component_6
			{
				get;
				set;
			}
			private global::Microsoft.UI.Xaml.Setter _component_7
			{
				get;
				set;
			}
			private global::Microsoft.UI.Xaml.Setter _component_8
			{
				get;
				set;
			}
			/// <summary>
			/// None of the named parts below has its own storage. Each getter casts whatever its
			/// subject's ElementInstance holds, so it returns null until the part is assigned, and
			/// the cast throws if an object of another type was stored under that name.
			/// </summary>
			private global::Microsoft.UI.Xaml.VisualStateGroup CommonStates
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualStateGroup)_CommonStatesSubject.ElementInstance;
				set => _CommonStatesSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.Controls.ContentPresenter ContentPresenter
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.ContentPresenter)_ContentPresenterSubject.ElementInstance;
				set => _ContentPresenterSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState Disabled
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_DisabledSubject.ElementInstance;
				set => _DisabledSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualStateGroup DisabledStates
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualStateGroup)_DisabledStatesSubject.ElementInstance;
				set => _DisabledStatesSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState Enabled
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_EnabledSubject.ElementInstance;
				set => _EnabledSubject.ElementInstance = value;
			}
			/// <summary>
			/// Assigned by jfp. Like SelectedTintLayer, it gets no theme resource in cl, so it has
			/// no numbered slot and is skipped by the resource refresh.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Border HoverLayer
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.Border)_HoverLayerSubject.ElementInstance;
				set => _HoverLayerSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.Controls.FontIcon MultiSelectCheck
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.FontIcon)_MultiSelectCheckSubject.ElementInstance;
				set => _MultiSelectCheckSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState MultiSelectDisabled
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_MultiSelectDisabledSubject.ElementInstance;
				set => _MultiSelectDisabledSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState MultiSelectEnabled
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_MultiSelectEnabledSubject.ElementInstance;
				set => _MultiSelectEnabledSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.Controls.Border MultiSelectSquare
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.Border)_MultiSelectSquareSubject.ElementInstance;
				set => _MultiSelectSquareSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualStateGroup MultiSelectStates
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualStateGroup)_MultiSelectStatesSubject.ElementInstance;
				set => _MultiSelectStatesSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState Normal
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_NormalSubject.ElementInstance;
				set => _NormalSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState PointerOver
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_PointerOverSubject.ElementInstance;
				set => _PointerOverSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState PointerOverSelected
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_PointerOverSelectedSubject.ElementInstance;
				set => _PointerOverSelectedSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState Pressed
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_PressedSubject.ElementInstance;
				set => _PressedSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState PressedSelected
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_PressedSelectedSubject.ElementInstance;
				set => _PressedSelectedSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.VisualState Selected
			{
				get =>
					(global::Microsoft.UI.Xaml.VisualState)_SelectedSubject.ElementInstance;
				set => _SelectedSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.Controls.Border SelectedLayer
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.Border)_SelectedLayerSubject.ElementInstance;
				set => _SelectedLayerSubject.ElementInstance = value;
			}
			private global::Microsoft.UI.Xaml.Controls.Border SelectedTintLayer
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.Border)_SelectedTintLayerSubject.ElementInstance;
				set => _SelectedTintLayerSubject.ElementInstance = value;
			}
			/// <summary>
			/// Filled by jfs, which places the indicator in grid column 0 and ties its visibility
			/// to the item's selection.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Border SelectionIndicator
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.Border)_SelectionIndicatorSubject.ElementInstance;
				set => _SelectionIndicatorSubject.ElementInstance = value;
			}
			/// <summary>
			/// The Grid.SetColumn and SetColumnSpan calls in cl are attached properties, so they
			/// only affect layout when the part's parent is a Grid such as this one.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Grid TemplateRoot
			{
				get =>
					(global::Microsoft.UI.Xaml.Controls.Grid)_TemplateRootSubject.ElementInstance;
				set => _TemplateRootSubject.ElementInstance = value;
			}
			/// <summary>
			/// Re-resolves resource bindings on the nine numbered slots in a fixed order, 0 through
			/// 8. Parts without a slot, such as HoverLayer and SelectedTintLayer, are not touched
			/// by this pass. Both parameters are ignored, so the method can serve as a handler for
			/// any event with a matching signature.
			/// </summary>
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_6);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_7);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_8);
			}
			private void __StopTracking(global::System.Object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}
			/// <summary>
			/// One name scope per instance of this class. The creation methods register six
			/// distinct names into jet's scope: HoverLayer, SelectedTintLayer, SelectedLayer,
			/// SelectionIndicator, MultiSelectCheck and MultiSelectSquare.
			/// </summary>
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			/// <summary>
			/// Each subject is created with the same element name that its property reads from.
			/// Setting a part property therefore stores the instance in the subject registered
			/// under that name, and later reads of the property return it from there.
			/// </summary>
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CommonStatesSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "CommonStates");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _ContentPresenterSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "ContentPresenter");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _DisabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Disabled");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _DisabledStatesSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "DisabledStates");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _EnabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Enabled");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _HoverLayerSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "HoverLayer");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _MultiSelectCheckSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "MultiSelectCheck");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _MultiSelectDisabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "MultiSelectDisabled");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _MultiSelectEnabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "MultiSelectEnabled");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _MultiSelectSquareSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "MultiSelectSquare");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _MultiSelectStatesSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "MultiSelectStates");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _NormalSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Normal");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PointerOverSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "PointerOver");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PointerOverSelectedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "PointerOverSelected");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PressedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Pressed");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PressedSelectedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "PressedSelected");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _SelectedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "Selected");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _SelectedLayerSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "SelectedLayer");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _SelectedTintLayerSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "SelectedTintLayer");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _SelectionIndicatorSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "SelectionIndicator");
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _TemplateRootSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(false, "TemplateRoot");
			public __ResDicΞ8_ConTem()
			{
			}

			internal sealed partial class cl
			{
				/// <summary>
				/// Passed unchanged to OnTemplateMemberCreated at the start of every creation
				/// method, including the two column definition methods, so it has to be assigned
				/// before the first of them runs.
				/// </summary>
				public global::Uno.UI.TemplateMaterializationSettings __settings;

				/// <summary>
				/// Owner of the name scope that the named-part methods register into. Every
				/// named-part method reads it, so leaving it null would throw at the first
				/// RegisterName call.
				/// </summary>
				public Galtaro.Shell.__Resources.__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.__ResDicΞ8_ConTem  jet;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jeu;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jev;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jew;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jex;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jey;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jez;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jfa;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jfb;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jfc;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jfd;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9 jfe;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jff;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jfg;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jfh;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9 jfi;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jfj;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jfk;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jfl;
				public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9 jfm;

				/// <summary>
				/// Receives the part properties and numbered slots. It is a separate field from
				/// jet, so the name scope and the part properties belong to whichever objects the
				/// two fields point at, which may or may not be the same instance.
				/// </summary>
				public Galtaro.Shell.__Resources.__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.__ResDicΞ8_ConTem __that;

				public cl()
				{
				}



				/// <summary>
				/// Column definitions get no name, resource or binding, so they are only reported
				/// with the shared settings.
				/// </summary>
				internal void jfn(Microsoft.UI.Xaml.Controls.ColumnDefinition __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
				}

				internal void jfo(Microsoft.UI.Xaml.Controls.ColumnDefinition __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
				}

				/// <summary>
				/// Builds the hover layer: report, register, store, span, base URI, then
				/// CreationComplete. CreationComplete comes last in every named-part method so that
				/// all properties are set before the element is marked complete.
				/// </summary>
				internal void jfp(Microsoft.UI.Xaml.Controls.Border __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
// Registration happens before the property is set, so the name already resolves in jet's scope by
// the time __that exposes the part.
jet. __nameScope.RegisterName("HoverLayer", __p1);
__that.HoverLayer = __p1;
// Grid.Column defaults to 0, so a span of 2 covers columns 0 and 1 and lays the hover layer across
// the whole row, not just the first column.
global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);

// Gives the element the same base URI field used for every named part in this template.
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
__p1.CreationComplete();
				}

				/// <summary>
				/// Registered and stored only. No column, span, resource or binding is set here, so
				/// the layer keeps default grid placement.
				/// </summary>
				internal void jfq(Microsoft.UI.Xaml.Controls.Border __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
jet. __nameScope.RegisterName("SelectedTintLayer", __p1);
__that.SelectedTintLayer = __p1;

global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
__p1.CreationComplete();
				}

				/// <summary>
				/// SelectedLayer is stored in _component_0 as well as its named property. The slot
				/// is what lets __UpdateBindingsAndResources reach it when theme resources are
				/// re-resolved.
				/// </summary>
				internal void jfr(Microsoft.UI.Xaml.Controls.Border __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
__that. _component_0 = (__p1);
jet. __nameScope.RegisterName("SelectedLayer", __p1);
__that.SelectedLayer = __p1;
global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
// The selected background is applied as a theme resource, looked up through the list resources'
// parse context rather than as a fixed brush.
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "GridViewItemBackgroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
// Visibility follows the templated parent's IsSelected through a converter. The converter is
// resolved once, at creation, with ResolveResourceStatic. SelectionIndicator and MultiSelectCheck
// use an identical binding, so when an item's IsSelected changes from false to true, all three
// parts receive the converter's output for true together.
global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = ("IsSelected"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent), Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroListItemSelectedToVisibility", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext())) });

global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
__p1.CreationComplete();
				}

				/// <summary>
				/// Builds the selection indicator and keeps it in _component_1, so its themed
				/// background is refreshed with the other slots.
				/// </summary>
				internal void jfs(Microsoft.UI.Xaml.Controls.Border __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
__that. _component_1 = (__p1);
jet. __nameScope.RegisterName("SelectionIndicator", __p1);
__that.SelectionIndicator = __p1;
// Column 0 with no span, so the indicator stays in the first column while HoverLayer and
// SelectedLayer span both columns.
global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "ListViewItemSelectionIndicatorBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = ("IsSelected"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent), Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroListItemSelectedToVisibility", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext())) });

global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
__p1.CreationComplete();
				}

				/// <summary>
				/// Both the icon font and the foreground come from theme resources, which is why
				/// the check icon is also kept in _component_2.
				/// </summary>
				internal void jft(Microsoft.UI.Xaml.Controls.FontIcon __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
__that. _component_2 = (__p1);
jet. __nameScope.RegisterName("MultiSelectCheck", __p1);
__that.MultiSelectCheck = __p1;
// FontFamilyProperty is set through FontIcon, but the foreground goes through IconElement, the
// base class that defines ForegroundProperty.
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.FontIcon.FontFamilyProperty, "SymbolThemeFontFamily", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "GridViewItemCheckBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
// Same IsSelected binding and converter lookup as SelectedLayer and SelectionIndicator, so the
// check mark appears and disappears together with them.
global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = ("IsSelected"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent), Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GaltaroListItemSelectedToVisibility", typeof(Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext())) });

global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
__p1.CreationComplete();
				}

				/// <summary>
				/// Builds the multi-select square and keeps it in _component_3. Unlike the other
				/// slotted parts, it gets no IsSelected visibility binding here.
				/// </summary>
				internal void jfu(Microsoft.UI.Xaml.Controls.Border __p1)
				{
global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
__that. _component_3 = (__p1);
jet. __nameScope.RegisterName("MultiSelectSquare", __p1);
__that.MultiSelectSquare = __p1;
// Shares column 0 with SelectionIndicator, so both sit in the first column and overlap unless
// something else moves one of them.
global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
// Only the border brush is applied as a theme resource. This method leaves the square's background
// unset.
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "GridViewItemCheckBoxBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());

global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
__p1.CreationComplete();
				}
			}
		}
	}
}
#pragma warning restore 105
