/*
 * Builds the PointerOverSelected visual state for a segmented item template. It registers the
 * state by name, stores it on __that, and hands SetVisualStateLazy a lambda that later fills in
 * the state's name and storyboard. The storyboard holds seven animations. Two spline double
 * animations drive PART_Pill's horizontal scale and opacity, and five zero-time object animations
 * swap brushes on PART_Pill, PART_Root, PART_ContentPresenter and PART_IconPresenter. Each
 * keyframe whose value or timing comes from a resource is kept in a numbered _component field and
 * given the shared name scope before that resource is applied.
 */
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources {
	#pragma warning disable 0436 // Type conflicts with imported type
	internal partial class _SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_SegmentedItemRDSC0
	{
		private sealed partial class m
		{
			/// <summary>
			/// Fills in the VisualState passed as c80 rather than creating one. The caller owns the
			/// instance, and this method only names it, publishes it and attaches a storyboard
			/// builder to it.
			/// </summary>
			internal void iz(global::Microsoft.UI.Xaml.VisualState c80)
			{
				// Registration happens outside the deferred lambda, so name lookups in the shared
				// scope find this state even before its storyboard exists.
				eg.__nameScope.RegisterName(@"PointerOverSelected", c80);
				// Stores the same instance on __that right away, so code reading
				// PointerOverSelected gets a valid object whose Storyboard may still be unset
				// until the lambda runs.
				__that.PointerOverSelected = c80;

				// Everything in this lambda runs only when the helper invokes it, not during this
				// call. The Name assignment and the storyboard construction are therefore both
				// deferred, and a state that is never requested builds no animations.
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(c80, () =>
				{
					// Sets Name again inside the lambda, so the state object carries its name from
					// the moment its storyboard is built, alongside the earlier name scope
					// registration.
					c80.Name = "PointerOverSelected";

					// t is an alias of c80. The storyboard is assigned through it at the end, once
					// all children are in place.
					global::Microsoft.UI.Xaml.VisualState t = c80;
					// c81 is the single storyboard for this state. Each later block fetches
					// c81.Children again and appends one animation, so the children keep the order
					// in which the blocks appear.
					global::Microsoft.UI.Xaml.Media.Animation.Storyboard c81 = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection c82 = c81.Children;
					global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames c83 = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection c84 = c83.KeyFrames;
					// The KeySpline "0,0,0,1" sets cubic Bézier control points at (0,0) and (0,1).
					// Progress rises steeply at the start and flattens toward the end, which gives
					// an ease-out toward the target value.
					global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame c85 = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame
					{KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)@"0,0,0,1"
					};
					// The first frame drives ScaleX to 4.0. It has no literal KeyTime; its timing
					// comes from the SegmentedItemScaleAnimationDuration resource applied in the
					// handler below.
					c85.Value = 4.0;
					// This handler captures the frame in _component_17 and gives it the shared
					// name scope before the KeyTime resource is resolved, so the frame and its
					// resource share the same scope context.
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler14 _375375_Inline_7_3_Set = (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame c86) =>
					{
						__that._component_17 = c86;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_17, eg.__nameScope);
						// Resolves KeyTime from the resource key
						// SegmentedItemScaleAnimationDuration, using the resource dictionary's
						// parse context. The opacity frame uses the same key, so both pill
						// animations share one duration.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c86, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler14 _375375_Inline_7_3_c_c = _375375_Inline_7_3_Set;
					// Hands the frame and its setup handler to XamlApply, then adds the returned
					// frame to the ScaleX animation's key frames.
					c84.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c85, _375375_Inline_7_3_c_c));
					// Targets are set both by name ("PART_Pill") and by direct reference
					// (eg._PART_PillSubject). Changing the template part's name therefore means
					// updating both the string and the subject reference.
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler15 _375375_Inline_7_25_Set = (global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames c87) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(c87, "PART_Pill");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(c87, eg._PART_PillSubject);
						// This property path runs through RenderTransform cast to
						// CompositeTransform. It resolves only if PART_Pill's RenderTransform is a
						// CompositeTransform; any other transform type leaves ScaleX unreachable.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(c87, @"(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler15 _375375_Inline_7_25_c_c = _375375_Inline_7_25_Set;
					c82.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c83, _375375_Inline_7_25_c_c));
					// The second child animation reuses the same storyboard's Children collection
					// and targets PART_Pill's opacity.
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection c88 = c81.Children;
					global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames c89 = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection c90 = c89.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame c91 = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame
					{KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)@"0,0,0,1"
					};
					// The opacity frame ends at 1.0, fully opaque. It uses the same spline and the
					// same duration resource as the ScaleX frame, so both change in step.
					c91.Value = 1.0;
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler14 _375375_Inline_7_154_Set = (global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame c92) =>
					{
						__that._component_18 = c92;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_18, eg.__nameScope);
						// Same resource key as the ScaleX frame. Changing
						// SegmentedItemScaleAnimationDuration alters the timing of both pill
						// animations together.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c92, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler14 _375375_Inline_7_154_c_c = _375375_Inline_7_154_Set;
					c90.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c91, _375375_Inline_7_154_c_c));
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler15 _375375_Inline_7_156_Set = (global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames c93) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(c93, "PART_Pill");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(c93, eg._PART_PillSubject);
						// Opacity is a direct property on the pill, so no transform cast is needed
						// here, unlike the ScaleX path.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(c93, @"Opacity");
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler15 _375375_Inline_7_156_c_c = _375375_Inline_7_156_Set;
					c88.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c89, _375375_Inline_7_156_c_c));
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection c94 = c81.Children;
					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c95 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection c96 = c95.KeyFrames;
					// All remaining frames are discrete with KeyTime of zero ticks, so each brush
					// switches at once when the storyboard starts instead of interpolating.
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c97 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
					{KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)global::System.TimeSpan.FromTicks(0L)
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_305_Set = (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c98) =>
					{
						__that._component_19 = c98;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_19, eg.__nameScope);
						// The pill's Fill comes from SegmentedPillBackgroundPointerOver, resolved
						// through ObjectKeyFrame.ValueProperty. The brush therefore lives in the
						// resource dictionary rather than being fixed here.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c98, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedPillBackgroundPointerOver", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_353_c_c = _375375_Inline_7_305_Set;
					c96.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c97, _375375_Inline_7_353_c_c));
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_355_Set = (global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c99) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(c99, "PART_Pill");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(c99, eg._PART_PillSubject);
						// Fill is set on the same PART_Pill that the scale and opacity animations
						// target, so this state changes three properties of the pill at once.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(c99, @"Fill");
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_355_c_c = _375375_Inline_7_355_Set;
					c94.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c95, _375375_Inline_7_355_c_c));
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection c100 = c81.Children;
					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c101 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection c102 = c101.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c103 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
					{KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)global::System.TimeSpan.FromTicks(0L)
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_430_Set = (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c104) =>
					{
						__that._component_20 = c104;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_20, eg.__nameScope);
						// PART_Root's Background takes the SegmentedItemBackgroundSelected brush,
						// keeping the selected background while the pointer is over the item.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c104, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBackgroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_478_c_c = _375375_Inline_7_430_Set;
					c102.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c103, _375375_Inline_7_478_c_c));
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_480_Set = (global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c105) =>
					{
						// This is the first animation aimed at PART_Root instead of the pill. Both
						// its name string and eg._PART_RootSubject must refer to that template
						// part.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(c105, "PART_Root");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(c105, eg._PART_RootSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(c105, @"Background");
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_480_c_c = _375375_Inline_7_480_Set;
					c100.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c101, _375375_Inline_7_480_c_c));
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection c106 = c81.Children;
					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c107 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection c108 = c107.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c109 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
					{KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)global::System.TimeSpan.FromTicks(0L)
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_555_Set = (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c110) =>
					{
						__that._component_21 = c110;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_21, eg.__nameScope);
						// The root's BorderBrush takes SegmentedItemBorderBrushSelected, the
						// second of two root properties this state overrides.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c110, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBorderBrushSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_603_c_c = _375375_Inline_7_555_Set;
					c108.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c109, _375375_Inline_7_603_c_c));
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_605_Set = (global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c111) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(c111, "PART_Root");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(c111, eg._PART_RootSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(c111, @"BorderBrush");
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_605_c_c = _375375_Inline_7_605_Set;
					c106.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c107, _375375_Inline_7_605_c_c));
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection c112 = c81.Children;
					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c113 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection c114 = c113.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c115 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
					{KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)global::System.TimeSpan.FromTicks(0L)
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_680_Set = (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c116) =>
					{
						__that._component_22 = c116;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_22, eg.__nameScope);
						// The content presenter's Foreground resolves from
						// SegmentedItemForegroundSelected, so text keeps the selected color while
						// hovered.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c116, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_728_c_c = _375375_Inline_7_680_Set;
					c114.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c115, _375375_Inline_7_728_c_c));
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_730_Set = (global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c117) =>
					{
						// Targets PART_ContentPresenter's Foreground. The next block applies the
						// same resource key to the icon presenter.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(c117, "PART_ContentPresenter");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(c117, eg._PART_ContentPresenterSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(c117, @"Foreground");
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_730_c_c = _375375_Inline_7_730_Set;
					c112.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c113, _375375_Inline_7_730_c_c));
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection c118 = c81.Children;
					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c119 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection c120 = c119.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c121 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
					{KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)global::System.TimeSpan.FromTicks(0L)
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_780_Set = (global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame c122) =>
					{
						__that._component_23 = c122;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_23, eg.__nameScope);
						// Uses the same SegmentedItemForegroundSelected key as the content
						// presenter frame, so icon and text share one foreground brush in this
						// state.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c122, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12 _375375_Inline_7_853_c_c = _375375_Inline_7_780_Set;
					c120.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c121, _375375_Inline_7_853_c_c));
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_855_Set = (global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames c123) =>
					{
						// The last animation targets PART_IconPresenter's Foreground, completing
						// the five zero-time brush overrides that follow the two pill animations.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(c123, "PART_IconPresenter");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(c123, eg._PART_IconPresenterSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(c123, @"Foreground");
					};
					global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13 _375375_Inline_7_855_c_c = _375375_Inline_7_855_Set;
					c118.Add(global::SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(c119, _375375_Inline_7_855_c_c));
					// The storyboard is attached only after all seven children are added, so the
					// state never exposes a partly filled storyboard through t.
					t.Storyboard = c81;
				});
			}
		}
	}
	#pragma warning restore 0436 // Type conflicts with imported type
}
