/*
 * Builds the visual tree for a segmented item's template: a root Grid holding a hover Border, a
 * horizontal StackPanel with an icon Viewbox and a content presenter, and a bottom "pill"
 * Rectangle that starts fully transparent. Build fills a BuildScope first, then creates the
 * elements bottom-up, handing each one to the shared XamlApply extension together with a delegate
 * bound to that scope. After the tree exists, Build hooks the root's Loading and Unloaded events,
 * gives the root a name scope if it has none, and returns it. The private properties below are
 * typed views over holder and subject objects, casting whatever instance each one currently
 * stores.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Controls;
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources {
[EditorBrowsable(EditorBrowsableState.Never)]
[System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
{
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
	[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
	[System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
	public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem
	{
		/// <summary>
		/// Package-relative root of the control library under the ms-appx scheme, which resolves
		/// paths inside the installed app package.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_SegmentedItem_138f77fb24453c986ff4f34932d57266 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		/// <summary>
		/// Full address of the template's source markup: the prefix above followed by
		/// "SegmentedItem/SegmentedItem.xaml".
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/SegmentedItem/SegmentedItem.xaml";
		/// <summary>
		/// Set from Build's first argument; Build's parameter has the same name and hides this
		/// field, which is why the assignment there must go through "this".
		/// </summary>
		private object __ResourceOwner_1;
		/// <summary>
		/// Root of the tree most recently built by Build; the post-build steps read it, and it is
		/// the value Build returns.
		/// </summary>
		private global::Microsoft.UI.Xaml.UIElement __rootInstance;
		/// <summary>
		/// Returns the root element for one template instance; the caller supplies the resource
		/// owner and the materialization settings copied into the scope.
		/// </summary>
		public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, Uno.UI.TemplateMaterializationSettings __settings)
		{
			// The scope's settings, Owner and __that are all assigned before the tree is built,
			// because every element below receives a delegate bound to this same scope object
			// (ApplyPartHover, ApplyPartIconBox and so on).
			var __scope = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.__SegmentedItem_138f77fb24453c986ff4f34932d57266.__ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem.BuildScope();
			__scope.__settings = __settings;
			__scope.Owner = this;
			__scope.__that = this;
			// Without "this." the parameter would be assigned to itself and the field would stay
			// null.
			this.__ResourceOwner_1 = __ResourceOwner_1;
			// Same reference as "this"; assigning through it sets the same __rootInstance field.
			var __that_nonInline = this;
			// C# evaluates arguments before the call and runs collection initializers inside the
			// parent's construction, so leaf elements are created and passed to XamlApply first:
			// PART_IconPresenter, then PART_IconBox, PART_ContentPresenter, ContentHolder, and
			// PART_Root last. Each result is then wrapped by __PreserveProperties before being
			// used.
			__that_nonInline.__rootInstance = GlobalStaticResources.__PreserveProperties(
				SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
					new global::Microsoft.UI.Xaml.Controls.Grid()
					{
						// Object initializers assign in source order, so IsParsing is set on each
						// element before Name and the layout values. The Grid declares no rows or
						// columns, so all three children share one cell and draw in order: hover
						// Border at the back, content in the middle, pill on top.
						IsParsing = true,
						Name = "PART_Root",
						Children =
						{
							GlobalStaticResources.__PreserveProperties(
								SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
									new global::Microsoft.UI.Xaml.Controls.Border()
									{
										// Filled with a transparent brush rather than left without
										// one. The origin (0.5, 0.5) makes any later scale or
										// rotation on its CompositeTransform pivot around the
										// centre; a new CompositeTransform is the identity, so it
										// changes nothing at first.
										IsParsing = true,
										Name = "PART_Hover",
										Background = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
										RenderTransformOrigin = new global::Windows.Foundation.Point(0.5, 0.5),
										RenderTransform = GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Media.CompositeTransform()),
									},
									new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler3(__scope.ApplyPartHover))),
							GlobalStaticResources.__PreserveProperties(
								SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
									new global::Microsoft.UI.Xaml.Controls.StackPanel()
									{
										// 11 units of padding on the left and right and none above
										// or below. With the icon box 16 wide and Spacing 8, the
										// content presenter starts 16 + 8 = 24 units after the
										// panel's left edge, or 35 units counting the margin. The
										// panel is centred horizontally and stretched vertically.
										IsParsing = true,
										Name = "ContentHolder",
										Margin = new global::Microsoft.UI.Xaml.Thickness(11, 0, 11, 0),
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
										VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch,
										Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
										Spacing = 8,
										Children =
										{
											GlobalStaticResources.__PreserveProperties(
												SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
													new global::Microsoft.UI.Xaml.Controls.Viewbox()
													{
														// The width is fixed at 16 and the height is not
														// set; a Viewbox scales its single child to fit its
														// own size, so the icon is resized to this box
														// whatever size the icon content has. The 7-unit top
														// and bottom margins keep it off the item's edges.
														IsParsing = true,
														Name = "PART_IconBox",
														Width = 16,
														Margin = new global::Microsoft.UI.Xaml.Thickness(0, 7, 0, 7),
														VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
														Child = GlobalStaticResources.__PreserveProperties(
															SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
																new global::Microsoft.UI.Xaml.Controls.ContentPresenter()
																{
																	// Only a name is set here; its size comes from the
																	// enclosing Viewbox, and all other values are left
																	// to the delegate passed alongside it.
																	IsParsing = true,
																	Name = "PART_IconPresenter",
																},
																new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler4(__scope.ApplyPartIconPresenter))),
													},
													new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler5(__scope.ApplyPartIconBox))),
											GlobalStaticResources.__PreserveProperties(
												SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
													new global::Microsoft.UI.Xaml.Controls.ContentPresenter()
													{
														// The uneven margins, 5 above and 6 below, are
														// applied as given while the presenter stays
														// vertically centred.
														IsParsing = true,
														Name = "PART_ContentPresenter",
														Margin = new global::Microsoft.UI.Xaml.Thickness(0, 5, 0, 6),
														VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
													},
													new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler4(__scope.ApplyPartContentPresenter))),
										},
									},
									new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler6(__scope.ApplyContentHolder))),
							GlobalStaticResources.__PreserveProperties(
								SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
									new global::Microsoft.UI.Xaml.Shapes.Rectangle()
									{
										// A 4 by 3 rectangle pinned to the bottom centre and
										// created at opacity 0, so it is invisible unless its
										// opacity is changed later. RadiusX 0.5 and RadiusY 1 give
										// it slightly rounded corners. The origin (0.5, 0) is the
										// top centre, so scaling PillTransform widens the pill
										// about its middle. ScaleX starts at 1, which leaves the
										// 4-unit width unchanged.
										IsParsing = true,
										Name = "PART_Pill",
										Width = 4,
										Height = 3,
										HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Center,
										VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Bottom,
										Opacity = 0,
										RadiusX = 0.5,
										RadiusY = 1,
										RenderTransformOrigin = new global::Windows.Foundation.Point(0.5, 0),
										RenderTransform = GlobalStaticResources.__PreserveProperties(
											SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(
												new global::Microsoft.UI.Xaml.Media.CompositeTransform() { ScaleX = 1 },
												new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler7(__scope.ApplyPillTransform))),
									},
									new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler8(__scope.ApplyPartPill))),
						},
					},
					new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler9(__scope.ApplyPartRoot)));
			// The root built above is a Grid, which is a FrameworkElement; the type test limits
			// the event hookup to that case, and any other root would get no handlers.
			if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement fe)
			{
				// Each Build call subscribes handlers on the new root it returns, so an element
				// built here refreshes through __UpdateBindingsAndResources as it starts loading
				// and calls __StopTracking once it is unloaded.
				fe.Loading += __UpdateBindingsAndResources;
				fe.Unloaded += __StopTracking;
			}
			 // Name-scope setup is done against the root as a DependencyObject.
			 global::Microsoft.UI.Xaml.DependencyObject __nameScopeOwner = __rootInstance;
			// Skips the name-scope and reference steps if the root came back null.
			if (__nameScopeOwner != null) {
				// A name scope the root already has is left alone; only when there is none does
				// the root get __nameScope and become that scope's owner. If one already exists,
				// __nameScope is neither attached nor given an owner.
				if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__nameScopeOwner) == null) { global::Microsoft.UI.Xaml.NameScope.SetNameScope(__nameScopeOwner, __nameScope); __nameScope.Owner = __nameScopeOwner; }
				// Registers this builder instance with the root through the framework helper; this
				// runs whether or not the name scope was replaced.
				global::Uno.UI.FrameworkElementHelper.AddObjectReference(__nameScopeOwner, this);
			}
			// Hands the finished tree back to the caller; __rootInstance still refers to it for
			// later use.
			return __rootInstance;
		}
		/// <summary>
		/// Each numbered component reads and writes its holder's Instance. The getter uses a direct
		/// cast, so it throws InvalidCastException if the holder contains an object of another
		/// type; a null Instance comes back as null.
		/// </summary>
		private global::Microsoft.UI.Xaml.Controls.Border _component_0 { get => (global::Microsoft.UI.Xaml.Controls.Border)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }
		/// <summary>
		/// Typed as a Rectangle, the same element type as PART_Pill in the tree above.
		/// </summary>
		private global::Microsoft.UI.Xaml.Shapes.Rectangle _component_1 { get => (global::Microsoft.UI.Xaml.Shapes.Rectangle)_component_1_Holder.Instance; set => _component_1_Holder.Instance = value; }
		/// <summary>
		/// Keyframe components come in two kinds: DiscreteObjectKeyFrame, which switches an object
		/// value at one instant, and SplineDoubleKeyFrame, which moves a double along a spline
		/// curve. Numbers are sorted as text, so 10 to 19 come between 1 and 2.
		/// </summary>
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_10 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_10_Holder.Instance; set => _component_10_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_11 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_11_Holder.Instance; set => _component_11_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_12 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_12_Holder.Instance; set => _component_12_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_13 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_13_Holder.Instance; set => _component_13_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_14 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_14_Holder.Instance; set => _component_14_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_15 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_15_Holder.Instance; set => _component_15_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_16 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_16_Holder.Instance; set => _component_16_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_17 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_17_Holder.Instance; set => _component_17_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_18 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_18_Holder.Instance; set => _component_18_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_19 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_19_Holder.Instance; set => _component_19_Holder.Instance = value; }
		/// <summary>
		/// Typed as a Grid, the same element type as the tree's root.
		/// </summary>
		private global::Microsoft.UI.Xaml.Controls.Grid _component_2 { get => (global::Microsoft.UI.Xaml.Controls.Grid)_component_2_Holder.Instance; set => _component_2_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_20 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_20_Holder.Instance; set => _component_20_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_21 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_21_Holder.Instance; set => _component_21_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_22 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_22_Holder.Instance; set => _component_22_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_23 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_23_Holder.Instance; set => _component_23_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_24 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_24_Holder.Instance; set => _component_24_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_25 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_25_Holder.Instance; set => _component_25_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_26 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_26_Holder.Instance; set => _component_26_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_27 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_27_Holder.Instance; set => _component_27_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_28 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_28_Holder.Instance; set => _component_28_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_29 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_29_Holder.Instance; set => _component_29_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_3 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_3_Holder.Instance; set => _component_3_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_30 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_30_Holder.Instance; set => _component_30_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_31 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_31_Holder.Instance; set => _component_31_Holder.Instance = value; }
		/// <summary>
		/// The only DoubleAnimation among the components; every other animation component here is a
		/// keyframe.
		/// </summary>
		private global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation _component_32 { get => (global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation)_component_32_Holder.Instance; set => _component_32_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_4 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_4_Holder.Instance; set => _component_4_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_5 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_5_Holder.Instance; set => _component_5_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_6 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_6_Holder.Instance; set => _component_6_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame _component_7 { get => (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame)_component_7_Holder.Instance; set => _component_7_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_8 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_8_Holder.Instance; set => _component_8_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame _component_9 { get => (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame)_component_9_Holder.Instance; set => _component_9_Holder.Instance = value; }
		/// <summary>
		/// Named members read and write their subject's ElementInstance, with the same cast rule as
		/// the numbered components. Four state groups are declared: CommonStates, DisabledStates,
		/// SegmentedIconPositionStates and SegmentedOrientationStates.
		/// </summary>
		private global::Microsoft.UI.Xaml.VisualStateGroup CommonStates { get => (global::Microsoft.UI.Xaml.VisualStateGroup)_CommonStatesSubject.ElementInstance; set => _CommonStatesSubject.ElementInstance = value; }
		/// <summary>
		/// Named after the StackPanel given the name ContentHolder in Build.
		/// </summary>
		private global::Microsoft.UI.Xaml.Controls.StackPanel ContentHolder { get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_ContentHolderSubject.ElementInstance; set => _ContentHolderSubject.ElementInstance = value; }
		/// <summary>
		/// ContentOnly, IconLeft, IconOnly and IconTop are the icon-placement states; Horizontal
		/// and Vertical are the orientation states.
		/// </summary>
		private global::Microsoft.UI.Xaml.VisualState ContentOnly { get => (global::Microsoft.UI.Xaml.VisualState)_ContentOnlySubject.ElementInstance; set => _ContentOnlySubject.ElementInstance = value; }
		/// <summary>
		/// Disabled and Enabled are the two enabled-state members.
		/// </summary>
		private global::Microsoft.UI.Xaml.VisualState Disabled { get => (global::Microsoft.UI.Xaml.VisualState)_DisabledSubject.ElementInstance; set => _DisabledSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualStateGroup DisabledStates { get => (global::Microsoft.UI.Xaml.VisualStateGroup)_DisabledStatesSubject.ElementInstance; set => _DisabledStatesSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState Enabled { get => (global::Microsoft.UI.Xaml.VisualState)_EnabledSubject.ElementInstance; set => _EnabledSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState Horizontal { get => (global::Microsoft.UI.Xaml.VisualState)_HorizontalSubject.ElementInstance; set => _HorizontalSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState IconLeft { get => (global::Microsoft.UI.Xaml.VisualState)_IconLeftSubject.ElementInstance; set => _IconLeftSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState IconOnly { get => (global::Microsoft.UI.Xaml.VisualState)_IconOnlySubject.ElementInstance; set => _IconOnlySubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState IconTop { get => (global::Microsoft.UI.Xaml.VisualState)_IconTopSubject.ElementInstance; set => _IconTopSubject.ElementInstance = value; }
		/// <summary>
		/// Normal, PointerOver, PointerOverSelected, Pressed, PressedSelected and Selected are the
		/// pointer and selection states.
		/// </summary>
		private global::Microsoft.UI.Xaml.VisualState Normal { get => (global::Microsoft.UI.Xaml.VisualState)_NormalSubject.ElementInstance; set => _NormalSubject.ElementInstance = value; }
		/// <summary>
		/// Each PART_ member carries the same name as an element created in Build, and its cast
		/// type matches that element's type.
		/// </summary>
		private global::Microsoft.UI.Xaml.Controls.ContentPresenter PART_ContentPresenter { get => (global::Microsoft.UI.Xaml.Controls.ContentPresenter)_PART_ContentPresenterSubject.ElementInstance; set => _PART_ContentPresenterSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.Controls.Border PART_Hover { get => (global::Microsoft.UI.Xaml.Controls.Border)_PART_HoverSubject.ElementInstance; set => _PART_HoverSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.Controls.Viewbox PART_IconBox { get => (global::Microsoft.UI.Xaml.Controls.Viewbox)_PART_IconBoxSubject.ElementInstance; set => _PART_IconBoxSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.Controls.ContentPresenter PART_IconPresenter { get => (global::Microsoft.UI.Xaml.Controls.ContentPresenter)_PART_IconPresenterSubject.ElementInstance; set => _PART_IconPresenterSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.Shapes.Rectangle PART_Pill { get => (global::Microsoft.UI.Xaml.Shapes.Rectangle)_PART_PillSubject.ElementInstance; set => _PART_PillSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.Controls.Grid PART_Root { get => (global::Microsoft.UI.Xaml.Controls.Grid)_PART_RootSubject.ElementInstance; set => _PART_RootSubject.ElementInstance = value; }
		/// <summary>
		/// Typed as a CompositeTransform, the same type as the pill's RenderTransform created in
		/// Build.
		/// </summary>
		private global::Microsoft.UI.Xaml.Media.CompositeTransform PillTransform { get => (global::Microsoft.UI.Xaml.Media.CompositeTransform)_PillTransformSubject.ElementInstance; set => _PillTransformSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState PointerOver { get => (global::Microsoft.UI.Xaml.VisualState)_PointerOverSubject.ElementInstance; set => _PointerOverSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState PointerOverSelected { get => (global::Microsoft.UI.Xaml.VisualState)_PointerOverSelectedSubject.ElementInstance; set => _PointerOverSelectedSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState Pressed { get => (global::Microsoft.UI.Xaml.VisualState)_PressedSubject.ElementInstance; set => _PressedSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState PressedSelected { get => (global::Microsoft.UI.Xaml.VisualState)_PressedSelectedSubject.ElementInstance; set => _PressedSelectedSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualStateGroup SegmentedIconPositionStates { get => (global::Microsoft.UI.Xaml.VisualStateGroup)_SegmentedIconPositionStatesSubject.ElementInstance; set => _SegmentedIconPositionStatesSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualStateGroup SegmentedOrientationStates { get => (global::Microsoft.UI.Xaml.VisualStateGroup)_SegmentedOrientationStatesSubject.ElementInstance; set => _SegmentedOrientationStatesSubject.ElementInstance = value; }
		private global::Microsoft.UI.Xaml.VisualState Selected { get => (global::Microsoft.UI.Xaml.VisualState)_SelectedSubject.ElementInstance; set => _SelectedSubject.ElementInstance = value; }
		/// <summary>
		/// Last of the named states, listed with the others in alphabetical order.
		/// </summary>
		private global::Microsoft.UI.Xaml.VisualState Vertical { get => (global::Microsoft.UI.Xaml.VisualState)_VerticalSubject.ElementInstance; set => _VerticalSubject.ElementInstance = value; }
	}
}
}
