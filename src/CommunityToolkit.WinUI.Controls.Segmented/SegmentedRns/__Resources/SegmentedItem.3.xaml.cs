/*
 * Builds the SegmentedItem template tree and keeps its named parts reachable. Build creates a Grid
 * named PART_Root that holds a StackPanel with an icon Viewbox and a content presenter, plus a
 * small Rectangle pill. Each element goes through the XamlApply extension before it is added to
 * its parent, and Build then hooks load events and a name scope to the root. The nested class m
 * handles visual state groups and states as they are created: it registers each name in the name
 * scope, stores the object on __that and sets its x:Name. Its Disabled handler also attaches a
 * lazily built storyboard that fades PART_Root.
 */
using global::CommunityToolkit.WinUI.Controls;
using global::System;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Runtime.CompilerServices;
using global::System.IO;
using global::System.Linq;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Automation;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Data;
using global::Microsoft.UI.Xaml.Input;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Markup;
using global::Microsoft.UI.Xaml.Media.Animation;
using global::Microsoft.UI.Xaml.Shapes;
using global::Windows.UI;
using _Path = global::Microsoft.UI.Xaml.Shapes.Path;

#nullable disable


namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem
		{
			// View: CommunityToolkit.WinUI.Controls.Segmented.SegmentedItem/SegmentedItem
			internal sealed partial class m
			{
				/// <summary>
				/// Handles the CommonStates group in a fixed sequence. It reports the group to
				/// OnTemplateMemberCreated with the shared settings, registers it by name in
				/// dt.__nameScope so lookups by "CommonStates" find it, stores it through the
				/// CommonStates property on __that, and stamps the same name on the object. The
				/// literal appears in both the scope registration and SetXName, so a rename has to
				/// change both.
				/// </summary>
				internal void lg(global::Microsoft.UI.Xaml.VisualStateGroup @__p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(@__p1, __settings);

					dt.__nameScope.RegisterName("CommonStates", @__p1);

					__that.CommonStates = @__p1;
					Uno.UI.Helpers.MarkupHelper.SetXName(@__p1, "CommonStates");
				}
				/// <summary>
				/// Runs the same sequence for the Enabled state; unlike Disabled, no storyboard is
				/// attached here, so this state sets no animated values of its own.
				/// </summary>
				internal void lh(global::Microsoft.UI.Xaml.VisualState @__p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(@__p1, __settings);

					dt.__nameScope.RegisterName("Enabled", @__p1);

					__that.Enabled = @__p1;
					Uno.UI.Helpers.MarkupHelper.SetXName(@__p1, "Enabled");
				}
				/// <summary>
				/// Registers and stores the Disabled state like its siblings, then hands
				/// SetVisualStateLazy a lambda that builds the storyboard; neither the storyboard
				/// nor its animation is created during this call.
				/// </summary>
				internal void li(global::Microsoft.UI.Xaml.VisualState @__p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(@__p1, __settings);

					dt.__nameScope.RegisterName("Disabled", @__p1);

					__that.Disabled = @__p1;
					Uno.UI.Helpers.MarkupHelper.SetXName(@__p1, "Disabled");

					Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(@__p1, () =>
					{
						// Each time the lambda runs it makes a fresh Storyboard with one
						// DoubleAnimation child.
						global::Microsoft.UI.Xaml.VisualState @e = @__p1;
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard @s = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();

						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection x = @s.Children;

						global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation @y = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation()
						{
							// 830000 ticks of 100 ns each is 83 ms. No From is set, so the
							// animation starts from PART_Root's current Opacity.
							Duration = new global::Microsoft.UI.Xaml.Duration(global::System.TimeSpan.FromTicks(830000L)),
						};

						{
							// Reuses the delegate already in hh when it is set; only on the first
							// run is the lambda allocated and stored there, so later storyboard
							// builds share one delegate.
							SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler16 @do = hh;
							if (@do == null)
							{
								@do = hh = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler16((global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation @as) =>
								{
									// Records the animation in _component_32 and gives it
									// dt.__nameScope, so the target name "PART_Root" can be
									// resolved within the template's scope.
									Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(@as, __settings);
									__that._component_32 = @as;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_32, dt.__nameScope);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(@as, "PART_Root");
									// Sets both the target name and a direct target from
									// dt._PART_RootSubject; the property path "Opacity" then makes
									// the animation fade that element.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(@as, dt._PART_RootSubject);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(@as, "Opacity");
									// The end value comes from the resource key
									// SegmentedItemDisabledOpacity rather than a literal, so
									// changing that resource changes how faint a disabled item
									// becomes.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(@as, global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation.ToProperty, "SegmentedItemDisabledOpacity", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							}
							// XamlApply runs the handler on the new animation before it is added
							// to the storyboard's children.
							x.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(@y, @do)));
						}

						// The storyboard is assigned to the state only after its children are
						// complete.
						@e.Storyboard = GlobalStaticResources.__PreserveProperties(@s);
					});
				}
				/// <summary>
				/// Applies the same registration steps to the DisabledStates group; its name
				/// literal again appears in both the scope registration and SetXName.
				/// </summary>
				internal void lk(global::Microsoft.UI.Xaml.VisualStateGroup @__p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(@__p1, __settings);

					dt.__nameScope.RegisterName("DisabledStates", @__p1);

					__that.DisabledStates = @__p1;
					Uno.UI.Helpers.MarkupHelper.SetXName(@__p1, "DisabledStates");
				}

			}
		}

		// View: CommunityToolkit.WinUI.Controls.Segmented.SegmentedItem/SegmentedItem
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[CreateNewOnMetadataUpdateAttribute]
		public partial class __ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem
		{
			/// <summary>
			/// Resource location of the markup this template comes from; the prefix constant stops
			/// at the package folder.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/SegmentedItem/SegmentedItem.xaml";
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_SegmentedItem_138f77fb24453c986ff4f34932d57266 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";

			/// <summary>
			/// Set from Build's parameter and kept on the instance after Build returns.
			/// </summary>
			private object __ResourceOwner_1;
			/// <summary>
			/// Holds the root returned by the latest Build call; each call overwrites it.
			/// </summary>
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;

			/// <summary>
			/// Builds the tree bottom-up: each child is fully configured and passed through
			/// XamlApply before it is added to its parent, and the root is stored last. Returns the
			/// root, which is also kept in __rootInstance.
			/// </summary>
			public UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				// One instance is created per Build; its members ov through pb are passed, in
				// turn, to the XamlApply calls below.
				aa _c14502496_119 = new aa() {__settings=__settings,mf=this,__that=this};
				// The parameter has the same name as the field, so the this qualifier is needed to
				// store it.
				this.__ResourceOwner_1 = __ResourceOwner_1;

				{
					// PART_Root is the outer Grid; it receives the content stack and the pill as
					// its two children.
					global::Microsoft.UI.Xaml.Controls.Grid @y = new global::Microsoft.UI.Xaml.Controls.Grid()
					{
						IsParsing = true,
						Name = "PART_Root",
					};

					global::Microsoft.UI.Xaml.Controls.UIElementCollection @as = @y.Children;

					// Adds 12 units of horizontal margin on each side, centres horizontally and
					// stretches vertically; Spacing 8 puts 8 units between the icon box and the
					// content presenter.
					global::Microsoft.UI.Xaml.Controls.StackPanel @by = new global::Microsoft.UI.Xaml.Controls.StackPanel()
					{
						IsParsing = true,
						Name = "ContentHolder",
						Margin = new global::Microsoft.UI.Xaml.Thickness(12.0, 0.0, 12.0, 0.0),
						HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
						VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch,
						Spacing = 8.0,
					};

					global::Microsoft.UI.Xaml.Controls.UIElementCollection @do = @by.Children;

					// The Viewbox is 16 wide with 11 above and below, and scales its single child,
					// the icon presenter, to fit.
					global::Microsoft.UI.Xaml.Controls.Viewbox dp = new global::Microsoft.UI.Xaml.Controls.Viewbox()
					{
						IsParsing = true,
						Name = "PART_IconBox",
						Width = 16.0,
						Margin = new global::Microsoft.UI.Xaml.Thickness(0.0, 11.0, 0.0, 11.0),
						VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
					};

					// PART_IconPresenter gets no size of its own here; the surrounding Viewbox
					// determines how large it is shown.
					global::Microsoft.UI.Xaml.Controls.ContentPresenter @in = new global::Microsoft.UI.Xaml.Controls.ContentPresenter()
					{
						IsParsing = true,
						Name = "PART_IconPresenter",
					};


					// The icon presenter becomes the Viewbox's Child before the Viewbox itself is
					// added, so both are configured when the StackPanel receives them.
					dp.Child = GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(@in, _c14502496_119.ov));
					@do.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(dp, _c14502496_119.ow)));
					// @is reads the same Children collection as @do, so the content presenter is
					// appended after the icon box; this order puts the icon first in the stack.
					global::Microsoft.UI.Xaml.Controls.UIElementCollection @is = @by.Children;

					// Sets margins of 9 above and 10 below and centres vertically, which differs
					// slightly from the icon box's 11 and 11.
					global::Microsoft.UI.Xaml.Controls.ContentPresenter on = new global::Microsoft.UI.Xaml.Controls.ContentPresenter()
					{
						IsParsing = true,
						Name = "PART_ContentPresenter",
						Margin = new global::Microsoft.UI.Xaml.Thickness(0.0, 9.0, 0.0, 10.0),
						VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
					};

					@is.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(on, _c14502496_119.ox)));
					// The StackPanel joins the Grid only after both of its children are in place.
					@as.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(@by, _c14502496_119.oy)));
					global::Microsoft.UI.Xaml.Controls.UIElementCollection @or = @y.Children;

					// A 4 by 3 rectangle anchored at the bottom centre and fully transparent at
					// first (Opacity 0), so it stays invisible until something raises its opacity.
					global::Microsoft.UI.Xaml.Shapes.Rectangle wz = new global::Microsoft.UI.Xaml.Shapes.Rectangle()
					{
						IsParsing = true,
						Name = "PART_Pill",
						Width = 4.0,
						Height = 3.0,
						HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
						VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom,
						Opacity = 0.0,
						RadiusX = 0.5,
						RadiusY = 1.0,
						RenderTransformOrigin = new global::Windows.Foundation.Point(0.5, 1.0),
						RenderTransform = GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.Media.CompositeTransform()
						{
							// ScaleX starts at 1, the unscaled width; with RenderTransformOrigin
							// (0.5, 1.0), relative to the rectangle's size, any scaling of this
							// transform stays anchored at the pill's bottom centre.
							ScaleX = 1.0,
						}, _c14502496_119.oz)),
					};

					// The pill is added after the StackPanel, so it is the Grid's second child and
					// draws above the content where the two overlap.
					@or.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(wz, _c14502496_119.pa)));

					// The Grid goes through XamlApply last and its result becomes the root; the
					// checks below test the type of that result.
					__rootInstance = GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(@y, _c14502496_119.pb));
				}

				// Handlers are attached on every Build call, to the element that call returns.
				if (__rootInstance is FrameworkElement fe)
				{
					fe.Loading += __UpdateBindingsAndResources;
					fe.Unloaded += __StopTracking;

				}

				// A name scope is attached only when the root has none, and the root then becomes
				// its owner, so an existing scope is left untouched.
				if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject dO &&
					global::Microsoft.UI.Xaml.NameScope.GetNameScope(dO) is null)
				{
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(dO, __nameScope);
					__nameScope.Owner = dO;
				}

				// Registers this builder with the root through AddObjectReference.
				if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject @____dependencyObject)
				{
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(@____dependencyObject, this);
				}

				return __rootInstance;

			}

			/// <summary>
			/// Named parts keep their element in a subject's ElementInstance rather than in a field
			/// of this class; the getter casts it back, so storing an element of another type makes
			/// the getter throw InvalidCastException.
			/// </summary>
			global::Microsoft.UI.Xaml.Controls.Grid  PART_Root
			{
				get => (global::Microsoft.UI.Xaml.Controls.Grid)_PART_RootSubject.ElementInstance;
				set => _PART_RootSubject.ElementInstance = value;
			}
			/// <summary>
			/// Unnamed components keep their element in a holder's Instance instead of a subject,
			/// with the same cast on read.
			/// </summary>
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_3
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_3_Holder.Instance;
				set => _component_3_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_10
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_10_Holder.Instance;
				set => _component_10_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame  _component_14
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_14_Holder.Instance;
				set => _component_14_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  Horizontal
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_HorizontalSubject.ElementInstance;
				set => _HorizontalSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Controls.ContentPresenter  PART_IconPresenter
			{
				get => (global::Microsoft.UI.Xaml.Controls.ContentPresenter)_PART_IconPresenterSubject.ElementInstance;
				set => _PART_IconPresenterSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_16
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_16_Holder.Instance;
				set => _component_16_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_17
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_17_Holder.Instance;
				set => _component_17_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_21
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_21_Holder.Instance;
				set => _component_21_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame  _component_8
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_8_Holder.Instance;
				set => _component_8_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation  _component_23
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation)_component_23_Holder.Instance;
				set => _component_23_Holder.Instance = value;
			}
			/// <summary>
			/// Reads and writes a CompositeTransform through _PillTransformSubject, under the same
			/// cast rule as the other named parts.
			/// </summary>
			global::Microsoft.UI.Xaml.Media.CompositeTransform  PillTransform
			{
				get => (global::Microsoft.UI.Xaml.Media.CompositeTransform)_PillTransformSubject.ElementInstance;
				set => _PillTransformSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_1
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_1_Holder.Instance;
				set => _component_1_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame  _component_13
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_13_Holder.Instance;
				set => _component_13_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Controls.StackPanel  ContentHolder
			{
				get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_ContentHolderSubject.ElementInstance;
				set => _ContentHolderSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_15
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_15_Holder.Instance;
				set => _component_15_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.VisualStateGroup  DisabledStates
			{
				get => (global::Microsoft.UI.Xaml.VisualStateGroup)_DisabledStatesSubject.ElementInstance;
				set => _DisabledStatesSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  Enabled
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_EnabledSubject.ElementInstance;
				set => _EnabledSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_6
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_6_Holder.Instance;
				set => _component_6_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.VisualStateGroup  SegmentedIconPositionStates
			{
				get => (global::Microsoft.UI.Xaml.VisualStateGroup)_SegmentedIconPositionStatesSubject.ElementInstance;
				set => _SegmentedIconPositionStatesSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame  _component_9
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_9_Holder.Instance;
				set => _component_9_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.VisualStateGroup  CommonStates
			{
				get => (global::Microsoft.UI.Xaml.VisualStateGroup)_CommonStatesSubject.ElementInstance;
				set => _CommonStatesSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_12
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_12_Holder.Instance;
				set => _component_12_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame  _component_18
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_18_Holder.Instance;
				set => _component_18_Holder.Instance = value;
			}
			/// <summary>
			/// The getter casts to Rectangle, which matches the element Build creates under the
			/// name PART_Pill.
			/// </summary>
			global::Microsoft.UI.Xaml.Shapes.Rectangle  PART_Pill
			{
				get => (global::Microsoft.UI.Xaml.Shapes.Rectangle)_PART_PillSubject.ElementInstance;
				set => _PART_PillSubject.ElementInstance = value;
			}
			/// <summary>
			/// _component_0 is also a Rectangle, but it is kept in a holder separate from
			/// PART_Pill's subject, so setting one does not change the other.
			/// </summary>
			global::Microsoft.UI.Xaml.Shapes.Rectangle  _component_0
			{
				get => (global::Microsoft.UI.Xaml.Shapes.Rectangle)_component_0_Holder.Instance;
				set => _component_0_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  PressedSelected
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_PressedSelectedSubject.ElementInstance;
				set => _PressedSelectedSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  ContentOnly
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_ContentOnlySubject.ElementInstance;
				set => _ContentOnlySubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  IconOnly
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_IconOnlySubject.ElementInstance;
				set => _IconOnlySubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  Disabled
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_DisabledSubject.ElementInstance;
				set => _DisabledSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  PointerOver
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_PointerOverSubject.ElementInstance;
				set => _PointerOverSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  Normal
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_NormalSubject.ElementInstance;
				set => _NormalSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualStateGroup  SegmentedOrientationStates
			{
				get => (global::Microsoft.UI.Xaml.VisualStateGroup)_SegmentedOrientationStatesSubject.ElementInstance;
				set => _SegmentedOrientationStatesSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_4
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_4_Holder.Instance;
				set => _component_4_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_11
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_11_Holder.Instance;
				set => _component_11_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame  _component_19
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_19_Holder.Instance;
				set => _component_19_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_5
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_5_Holder.Instance;
				set => _component_5_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_22
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_22_Holder.Instance;
				set => _component_22_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_7
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_7_Holder.Instance;
				set => _component_7_Holder.Instance = value;
			}
			/// <summary>
			/// _component_2 is a Grid held in its own holder, distinct from PART_Root's subject.
			/// </summary>
			global::Microsoft.UI.Xaml.Controls.Grid  _component_2
			{
				get => (global::Microsoft.UI.Xaml.Controls.Grid)_component_2_Holder.Instance;
				set => _component_2_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame  _component_20
			{
				get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_20_Holder.Instance;
				set => _component_20_Holder.Instance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  PointerOverSelected
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_PointerOverSelectedSubject.ElementInstance;
				set => _PointerOverSelectedSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  Pressed
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_PressedSubject.ElementInstance;
				set => _PressedSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.Controls.Viewbox  PART_IconBox
			{
				get => (global::Microsoft.UI.Xaml.Controls.Viewbox)_PART_IconBoxSubject.ElementInstance;
				set => _PART_IconBoxSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  Selected
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_SelectedSubject.ElementInstance;
				set => _SelectedSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  IconLeft
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_IconLeftSubject.ElementInstance;
				set => _IconLeftSubject.ElementInstance = value;
			}
			global::Microsoft.UI.Xaml.VisualState  Vertical
			{
				get => (global::Microsoft.UI.Xaml.VisualState)_VerticalSubject.ElementInstance;
				set => _VerticalSubject.ElementInstance = value;
			}
			/// <summary>
			/// Like PART_IconPresenter this is a ContentPresenter, but the two live in separate
			/// subjects, so assigning one never replaces the other.
			/// </summary>
			global::Microsoft.UI.Xaml.Controls.ContentPresenter  PART_ContentPresenter
			{
				get => (global::Microsoft.UI.Xaml.Controls.ContentPresenter)_PART_ContentPresenterSubject.ElementInstance;
				set => _PART_ContentPresenterSubject.ElementInstance = value;
			}
		}
	}
}
