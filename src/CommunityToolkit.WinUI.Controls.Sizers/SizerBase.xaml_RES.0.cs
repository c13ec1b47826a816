/*
 * Builds the visual tree for a sizer's control template: a Grid named RootGrid that holds a single
 * Rectangle named PART_Thumb, with both bound to properties of the templated parent. Build creates
 * the thumb first, then the grid's apply handler registers names, adds bindings and attaches three
 * visual state groups. Their setters are only created when the lazy callback for each state runs.
 * Elements and setters are recorded in name-keyed subjects and component holders, and all of them
 * share one NameScope, which Build attaches to the root. On Loading, the resource bindings of the
 * thumb and the five theme-resource setters are refreshed so they pick up current resource values.
 */
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;
using Uno;
using Windows.UI;
using Windows.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions;
using Uno.Foundation.Logging;
using Uno.Disposables;
using Uno.UI;
using Uno.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using CommunityToolkit.WinUI.Controls;
namespace CommunityToolkit.WinUI.Controls.SizersRns.__Resources
{
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
	#pragma warning disable 108 // new keyword hiding
	internal class __SizerBase_1239342953a4ead1b4ec476213b73598
	{
		/// <summary>
		/// Each Build call fills this object's name scope, subjects and holders for the tree it
		/// returns, so one instance serves one materialized tree.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute(
			"Trimming",
			"IL2026",
			Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute(
			"Trimming",
			"IL2111",
			Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public class __ResDicΞ8_StyΞ14_Set_ValΞ0_ConTem
		{
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_SizerBase_1239342953a4ead1b4ec476213b73598 = "ms-appx:///CommunityToolkit.WinUI.Controls.Sizers/";

			/// <summary>
			/// Passed to SetBaseUri for both the grid and the thumb, so each element records this
			/// XAML file as its base URI.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_SizerBase_1239342953a4ead1b4ec476213b73598 = "ms-appx:///CommunityToolkit.WinUI.Controls.Sizers/SizerBase.xaml";

			/// <summary>
			/// Owner object handed in by the caller of Build and kept for the life of this builder.
			/// </summary>
			private object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			/// <summary>
			/// Read by every OnTemplateMemberCreated call in the apply handlers, so it must be set
			/// before any element is created.
			/// </summary>
			private global::Uno.UI.TemplateMaterializationSettings __settings;

			/// <summary>
			/// Re-read on every access from the dictionary singleton; every resource lookup below
			/// passes it so keys like SizerBaseThumbWidth resolve against this file's resource
			/// dictionary.
			/// </summary>
			private static object ParseContext
				=> GlobalStaticResources.ResourceDictionarySingleton__SizerBase_1239342953a4ead1b4ec476213b73598.GetParseContext();

			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1,
			global::Uno.UI.TemplateMaterializationSettings __settings
			)
			{
				// Both fields are stored before the Grid initializer runs, because the thumb's
				// apply handler fires inside that initializer and already reads __settings.
				this.__settings = __settings;
				this.__ResourceOwner_1 = __ResourceOwner_1;
				// The grid stays in its IsParsing phase until ApplyRootGrid calls
				// CreationComplete. BackgroundTransition animates Background changes over 830000
				// ticks, which is 83 ms at 100 ns per tick. The Children initializer builds
				// PART_Thumb and runs ApplyThumb before the grid's own apply handler.
				var _w4 = new global::Microsoft.UI.Xaml.Controls.Grid{ IsParsing = true, Name = "RootGrid", BackgroundTransition = GlobalStaticResources.__PreserveProperties(
					new global::Microsoft.UI.Xaml.BrushTransition()
					{
						Duration = global::System.TimeSpan.FromTicks((long)830000L)
					})
					, Children =
					{
						GlobalStaticResources.__PreserveProperties(
							SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.SizerBase_1239342953a4ead1b4ec476213b73598_XamlApply(
								new global::Microsoft.UI.Xaml.Shapes.Rectangle{ IsParsing = true, Name = "PART_Thumb" },
								new SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.XamlApplyHandler3(ApplyThumb))),
					}
				};

				// ApplyRootGrid runs only after the grid and its child exist, so its bindings and
				// visual state groups are attached to a complete tree.
				__rootInstance = GlobalStaticResources.__PreserveProperties(
					SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.SizerBase_1239342953a4ead1b4ec476213b73598_XamlApply(
						_w4,
						new SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.XamlApplyHandler4(ApplyRootGrid)));

				// The root is a Grid, so this cast succeeds; the handlers are wired before the
				// tree is returned, so the first Loading already refreshes resource bindings.
				var fe = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
				if (fe != null)
				{
					fe.Loading += __UpdateBindingsAndResources;
					fe.Unloaded += __StopTracking;
				}

				var _ = __rootInstance as global::Microsoft.UI.Xaml.DependencyObject;
				if (_ != null)
				{
					// A scope already present on the root is kept; only a root without one gets
					// this builder's __nameScope, and that scope's Owner is set to point back at
					// the root.
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(_) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(_, __nameScope);
						__nameScope.Owner = _;
					}

					// Attaches this builder to the root element, keeping its subjects, holders and
					// lazy state callbacks reachable through the tree.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(_, this);
				}

				return __rootInstance;
			}

			/// <summary>
			/// Re-evaluates resource bindings on the thumb (_component_0) and on the five
			/// theme-resource setters (_component_1 to _component_5), so a Loading after a resource
			/// change applies current values.
			/// </summary>
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
								global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
								global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
								global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
								global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
								global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
								global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
			}

			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}

			/// <summary>
			/// Holder mapping: 0 is the thumb, 1 to 3 are the Background setters of PointerOver,
			/// Pressed and Disabled, and 4 and 5 are the Width and Height setters of Horizontal.
			/// Each holder is filled by the code that creates that object.
			/// </summary>
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isStandalone: true);
			private Microsoft.UI.Xaml.Shapes.Rectangle _component_0
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Shapes.Rectangle)_component_0_Holder.Instance;
				}
				set
				{
					_component_0_Holder.Instance = (object)value;
				}
			}

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isStandalone: true);
			private Microsoft.UI.Xaml.Setter _component_1
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_1_Holder.Instance;
				}
				set
				{
					_component_1_Holder.Instance = (object)value;
				}
			}

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isStandalone: true);
			private Microsoft.UI.Xaml.Setter _component_2
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_2_Holder.Instance;
				}
				set
				{
					_component_2_Holder.Instance = (object)value;
				}
			}

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isStandalone: true);
			private Microsoft.UI.Xaml.Setter _component_3
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_3_Holder.Instance;
				}
				set
				{
					_component_3_Holder.Instance = (object)value;
				}
			}

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isStandalone: true);
			private Microsoft.UI.Xaml.Setter _component_4
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_4_Holder.Instance;
				}
				set
				{
					_component_4_Holder.Instance = (object)value;
				}
			}

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isStandalone: true);
			private Microsoft.UI.Xaml.Setter _component_5
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_5_Holder.Instance;
				}
				set
				{
					_component_5_Holder.Instance = (object)value;
				}
			}

			/// <summary>
			/// Each subject carries the element registered under its elementName; the properties
			/// wrapping them are assigned in the matching apply handler.
			/// </summary>
			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _CollapsedSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "Collapsed");
			private Microsoft.UI.Xaml.VisualState Collapsed
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_CollapsedSubject.ElementInstance;
				}
				set
				{
					_CollapsedSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _CommonStatesSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "CommonStates");
			private Microsoft.UI.Xaml.VisualStateGroup CommonStates
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualStateGroup)_CommonStatesSubject.ElementInstance;
				}
				set
				{
					_CommonStatesSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _DisabledSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "Disabled");
			private Microsoft.UI.Xaml.VisualState Disabled
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_DisabledSubject.ElementInstance;
				}
				set
				{
					_DisabledSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _HorizontalSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "Horizontal");
			private Microsoft.UI.Xaml.VisualState Horizontal
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_HorizontalSubject.ElementInstance;
				}
				set
				{
					_HorizontalSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _NormalSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "Normal");
			private Microsoft.UI.Xaml.VisualState Normal
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_NormalSubject.ElementInstance;
				}
				set
				{
					_NormalSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _OrientationStatesSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "OrientationStates");
			private Microsoft.UI.Xaml.VisualStateGroup OrientationStates
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualStateGroup)_OrientationStatesSubject.ElementInstance;
				}
				set
				{
					_OrientationStatesSubject.ElementInstance = value;
				}
			}

			/// <summary>
			/// Target of the Disabled opacity setter, the Collapsed visibility setter and both
			/// Horizontal size setters; ApplyThumb assigns the element here, so these setters reach
			/// the rectangle through this subject.
			/// </summary>
			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PART_ThumbSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "PART_Thumb");
			private Microsoft.UI.Xaml.Shapes.Rectangle PART_Thumb
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Shapes.Rectangle)_PART_ThumbSubject.ElementInstance;
				}
				set
				{
					_PART_ThumbSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PointerOverSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "PointerOver");
			private Microsoft.UI.Xaml.VisualState PointerOver
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_PointerOverSubject.ElementInstance;
				}
				set
				{
					_PointerOverSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PressedSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "Pressed");
			private Microsoft.UI.Xaml.VisualState Pressed
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_PressedSubject.ElementInstance;
				}
				set
				{
					_PressedSubject.ElementInstance = value;
				}
			}

			/// <summary>
			/// Target of the Background setters in PointerOver, Pressed and Disabled; ApplyRootGrid
			/// fills it before any visual state group is attached.
			/// </summary>
			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _RootGridSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "RootGrid");
			private Microsoft.UI.Xaml.Controls.Grid RootGrid
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.Grid)_RootGridSubject.ElementInstance;
				}
				set
				{
					_RootGridSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _ThumbVisibilityStatesSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "ThumbVisibilityStates");
			private Microsoft.UI.Xaml.VisualStateGroup ThumbVisibilityStates
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualStateGroup)_ThumbVisibilityStatesSubject.ElementInstance;
				}
				set
				{
					_ThumbVisibilityStatesSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _VerticalSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "Vertical");
			private Microsoft.UI.Xaml.VisualState Vertical
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_VerticalSubject.ElementInstance;
				}
				set
				{
					_VerticalSubject.ElementInstance = value;
				}
			}

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _VisibleSubject =
					new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isStandalone: false, elementName: "Visible");
			private Microsoft.UI.Xaml.VisualState Visible
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_VisibleSubject.ElementInstance;
				}
				set
				{
					_VisibleSubject.ElementInstance = value;
				}
			}

			/// <summary>
			/// Runs while the grid's Children collection is being initialized, so PART_Thumb is
			/// registered and its subject is filled before ApplyRootGrid builds the states that
			/// target it.
			/// </summary>
			private void ApplyThumb(global::Microsoft.UI.Xaml.Shapes.Rectangle thumb)
			{
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(thumb, __settings);
				_component_0 = thumb;
				__nameScope.RegisterName("PART_Thumb", thumb);
				PART_Thumb = thumb;
				// Width and Height come from two separate resource keys; the Horizontal state
				// later applies the same two keys the other way round.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(thumb, global::Microsoft.UI.Xaml.FrameworkElement.WidthProperty, "SizerBaseThumbWidth", true, false, ParseContext);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(thumb, global::Microsoft.UI.Xaml.FrameworkElement.HeightProperty, "SizerBaseThumbHeight", true, false, ParseContext);
				// The thumb's Margin follows the templated parent's Padding, so padding on the
				// sizer insets the thumb inside RootGrid.
				global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(thumb, global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)"Padding", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
				// The thumb is painted with the templated parent's Foreground brush.
				global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(thumb, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)"Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
				// RadiusX and RadiusY read the same key, so both corner radii always match.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(thumb, global::Microsoft.UI.Xaml.Shapes.Rectangle.RadiusXProperty, "SizerBaseThumbRadius", true, false, ParseContext);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(thumb, global::Microsoft.UI.Xaml.Shapes.Rectangle.RadiusYProperty, "SizerBaseThumbRadius", true, false, ParseContext);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(thumb, __baseUri_SizerBase_1239342953a4ead1b4ec476213b73598);
				// Closes the IsParsing phase set in the Rectangle initializer, after all resources
				// and bindings are in place.
				thumb.CreationComplete();
			}

			/// <summary>
			/// Apply handler for RootGrid: it registers the name, binds the grid's chrome to the
			/// templated parent and attaches the visual state groups.
			/// </summary>
			private void ApplyRootGrid(global::Microsoft.UI.Xaml.Controls.Grid grid)
			{
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(grid, __settings);
				__nameScope.RegisterName("RootGrid", grid);
				RootGrid = grid;
				// Background, BorderBrush, BorderThickness and CornerRadius are each bound to the
				// templated parent property of the same name. The PointerOver, Pressed and
				// Disabled states override Background through setters.
				global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(grid, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)"Background", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
				global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(grid, global::Microsoft.UI.Xaml.Controls.Grid.BorderBrushProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)"BorderBrush", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
				global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(grid, global::Microsoft.UI.Xaml.Controls.Grid.BorderThicknessProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)"BorderThickness", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
				global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(grid, global::Microsoft.UI.Xaml.Controls.Grid.CornerRadiusProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)"CornerRadius", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});

				// Three independent groups: CommonStates with Normal, PointerOver, Pressed and
				// Disabled; OrientationStates with Vertical and Horizontal; ThumbVisibilityStates
				// with Visible and Collapsed. Each group holds one current state, so orientation
				// and thumb visibility combine with any common state.
				global::Microsoft.UI.Xaml.VisualStateManager.SetVisualStateGroups(grid, new[]{
					CreateGroup(
						new global::Microsoft.UI.Xaml.VisualStateGroup{
							States = {
								CreateState(ApplyNormalState),
								CreateState(ApplyPointerOverState),
								CreateState(ApplyPressedState),
								CreateState(ApplyDisabledState),
							}
						},
						ApplyCommonStates),
					CreateGroup(
						new global::Microsoft.UI.Xaml.VisualStateGroup{
							States = {
								CreateState(ApplyVerticalState),
								CreateState(ApplyHorizontalState),
							}
						},
						ApplyOrientationStates),
					CreateGroup(
						new global::Microsoft.UI.Xaml.VisualStateGroup{
							States = {
								CreateState(ApplyVisibleState),
								CreateState(ApplyCollapsedState),
							}
						},
						ApplyThumbVisibilityStates),
				});

				global::Uno.UI.FrameworkElementHelper.SetBaseUri(grid, __baseUri_SizerBase_1239342953a4ead1b4ec476213b73598);
				grid.CreationComplete();
			}

			/// <summary>
			/// Creates an empty VisualState and hands it to the given apply handler, which names it
			/// and may queue its setters.
			/// </summary>
			private static global::Microsoft.UI.Xaml.VisualState CreateState(SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.XamlApplyHandler5 apply)
			{
				return GlobalStaticResources.__PreserveProperties(
					SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.SizerBase_1239342953a4ead1b4ec476213b73598_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), apply));
			}

			/// <summary>
			/// Runs the group's apply handler after its States have been added, so the states are
			/// named before the group itself.
			/// </summary>
			private static global::Microsoft.UI.Xaml.VisualStateGroup CreateGroup(global::Microsoft.UI.Xaml.VisualStateGroup group, SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.XamlApplyHandler6 apply)
			{
				return GlobalStaticResources.__PreserveProperties(
					SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.SizerBase_1239342953a4ead1b4ec476213b73598_XamlApply(group, apply));
			}

			/// <summary>
			/// Shared first step for every state and group: the template hook runs, then the name
			/// is added to __nameScope.
			/// </summary>
			private void RegisterNamedElement(global::Microsoft.UI.Xaml.DependencyObject element, string name)
			{
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, __settings);
				__nameScope.RegisterName(name, element);
			}

			/// <summary>
			/// Normal has no setters, so entering it removes the other common states' overrides and
			/// RootGrid's Background returns to the bound value.
			/// </summary>
			private void ApplyNormalState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "Normal");
				Normal = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Normal");
			}

			private void ApplyPointerOverState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "PointerOver");
				PointerOver = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "PointerOver");
				// Setters are built only inside this callback, not during Build, so _component_1
				// stays unset until the callback runs.
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
				{
					// Overrides RootGrid.Background with the SizerBaseBackgroundPointerOver
					// resource and keeps the setter in _component_1 for the Loading refresh.
					AddThemeResourceSetter(state, _RootGridSubject, "Background", "SizerBaseBackgroundPointerOver", s => _component_1 = s);
				});
			}

			private void ApplyPressedState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "Pressed");
				Pressed = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Pressed");
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
				{
					// Same pattern as PointerOver, using the SizerBaseBackgroundPressed resource,
					// and stores the setter in _component_2.
					AddThemeResourceSetter(state, _RootGridSubject, "Background", "SizerBaseBackgroundPressed", s => _component_2 = s);
				});
			}

			private void ApplyDisabledState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "Disabled");
				Disabled = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Disabled");
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
				{
					// Disabled sets two things: RootGrid.Background from
					// SizerBaseBackgroundDisabled, stored in _component_3, and the thumb's Opacity
					// to 0.45.
					AddThemeResourceSetter(state, _RootGridSubject, "Background", "SizerBaseBackgroundDisabled", s => _component_3 = s);
					AddValueSetter(state, _PART_ThumbSubject, "Opacity", "0.45");
				});
			}

			private void ApplyCommonStates(global::Microsoft.UI.Xaml.VisualStateGroup group)
			{
				RegisterNamedElement(group, "CommonStates");
				CommonStates = group;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(group, "CommonStates");
			}

			/// <summary>
			/// Vertical has no setters, so the thumb keeps the Width and Height that ApplyThumb
			/// took from their own keys.
			/// </summary>
			private void ApplyVerticalState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "Vertical");
				Vertical = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Vertical");
			}

			private void ApplyHorizontalState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "Horizontal");
				Horizontal = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Horizontal");
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
				{
					// Width takes SizerBaseThumbHeight and Height takes SizerBaseThumbWidth, which
					// rotates the thumb for horizontal orientation. For example, keys of 4 and 24
					// give a 4×24 thumb when Vertical and a 24×4 thumb when Horizontal.
					AddThemeResourceSetter(state, _PART_ThumbSubject, "Width", "SizerBaseThumbHeight", s => _component_4 = s);
					AddThemeResourceSetter(state, _PART_ThumbSubject, "Height", "SizerBaseThumbWidth", s => _component_5 = s);
				});
			}

			private void ApplyOrientationStates(global::Microsoft.UI.Xaml.VisualStateGroup group)
			{
				RegisterNamedElement(group, "OrientationStates");
				OrientationStates = group;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(group, "OrientationStates");
			}

			/// <summary>
			/// Visible has no setters, so leaving Collapsed returns the thumb to its default
			/// Visibility.
			/// </summary>
			private void ApplyVisibleState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "Visible");
				Visible = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Visible");
			}

			private void ApplyCollapsedState(global::Microsoft.UI.Xaml.VisualState state)
			{
				RegisterNamedElement(state, "Collapsed");
				Collapsed = state;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, "Collapsed");
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () =>
				{
					// Hides only PART_Thumb; RootGrid and its bound background stay visible.
					AddValueSetter(state, _PART_ThumbSubject, "Visibility", "Collapsed");
				});
			}

			private void ApplyThumbVisibilityStates(global::Microsoft.UI.Xaml.VisualStateGroup group)
			{
				RegisterNamedElement(group, "ThumbVisibilityStates");
				ThumbVisibilityStates = group;
				global::Uno.UI.Helpers.MarkupHelper.SetXName(group, "ThumbVisibilityStates");
			}

			/// <summary>
			/// Builds a setter whose target is a subject plus a property path, sets it up for
			/// theme-resource updates under resourceKey, and adds it to the state. storeComponent
			/// records the setter in its holder so the Loading handler can refresh it.
			/// </summary>
			private void AddThemeResourceSetter(
				global::Microsoft.UI.Xaml.VisualState state,
				global::Microsoft.UI.Xaml.Data.ElementNameSubject target,
				string propertyPath,
				string resourceKey,
				global::System.Action<global::Microsoft.UI.Xaml.Setter> storeComponent)
			{
				var setter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(
					new global::Microsoft.UI.Xaml.Setter
					{
						// The target names a subject, not an element, so the setter acts on
						// whatever element the subject holds when the state is applied.
						Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(target, (global::Microsoft.UI.Xaml.PropertyPath)propertyPath),
					},
					resourceKey, ParseContext, true, false);

				state.Setters.Add(GlobalStaticResources.__PreserveProperties(
					SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.SizerBase_1239342953a4ead1b4ec476213b73598_XamlApply(
						setter,
						new SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.XamlApplyHandler1(s =>
						{
							// Inside the apply handler the setter is stored, joined to the shared
							// name scope, and given its current value by a static lookup of
							// resourceKey.
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(s, __settings);
							storeComponent(s);
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(s, __nameScope);
							s.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(resourceKey, typeof(object), ParseContext);
						}))));
			}

			/// <summary>
			/// Adds a setter with a fixed value kept as the given string, such as "0.45" or
			/// "Collapsed". It has no holder, so the Loading handler never refreshes it.
			/// </summary>
			private void AddValueSetter(
				global::Microsoft.UI.Xaml.VisualState state,
				global::Microsoft.UI.Xaml.Data.ElementNameSubject target,
				string propertyPath,
				string value)
			{
				var setter = new global::Microsoft.UI.Xaml.Setter();
				setter.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(target, (global::Microsoft.UI.Xaml.PropertyPath)propertyPath);
				setter.Value = value;

				state.Setters.Add(GlobalStaticResources.__PreserveProperties(
					SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.SizerBase_1239342953a4ead1b4ec476213b73598_XamlApply(
						setter,
						new SizerBase_1239342953a4ead1b4ec476213b73598XamlApplyExtensions.XamlApplyHandler1(s =>
						{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(s, __settings);
						}))));
			}

			/// <summary>
			/// Initialized at declaration, so it already exists when Build and the apply handlers
			/// register names into it.
			/// </summary>
			private Microsoft.UI.Xaml.NameScope __nameScope = new Microsoft.UI.Xaml.NameScope();
		}
	}
}
