/*
 * Sets up the named visual states of a segmented item's control template, along with the
 * storyboards that restyle the item's parts when a state applies. Each method on aa receives a
 * VisualState or VisualStateGroup as it is created. It reports the object through
 * OnTemplateMemberCreated, registers it under a fixed name in the shared name scope, stores it on
 * __that and sets its x:Name. Storyboard parts are configured by handler delegates that are built
 * on first use, kept in fields and reused on later calls. Animations find their targets by part
 * name and by object reference, and read durations, brushes and opacity from theme resources.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem
		{
			internal sealed partial class aa
			{
				/// <summary>
				/// Prepares the PressedSelected state. Its storyboard has five animations: the
				/// pill's horizontal scale, the pill's opacity, the root's background, and the
				/// foregrounds of the content presenter and the icon presenter.
				/// </summary>
				internal void qz(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// Every method on aa makes this call first, before the object is named or
					// stored, and passes the same __settings each time.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// The string "PressedSelected" is used for the name-scope registration, for
					// the x:Name and as the field name on __that. A lookup by name only finds the
					// state if these stay identical.
					mf.__nameScope.RegisterName("PressedSelected", __p1);
					__that.PressedSelected = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PressedSelected");
					// The storyboard is not built here. It is built inside this lambda, which
					// SetVisualStateLazy receives together with the state, so the work below runs
					// only when that helper invokes it.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(
						__p1,
						() =>
						{
							// The lambda captures __p1, so the storyboard built below is assigned
							// to this same state object.
							var vsg = __p1;
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard s = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection children = s.Children;
							global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames da = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection keyFrames = da.KeyFrames;
							global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame spline = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame()
							{
								// The control points (0,0) and (0,1) give a curve that rises
								// steeply at once and then flattens, so the value moves fast at
								// first and eases into its target.
								KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)"0,0,0,1"
							};
							// This is the scale target for the pill. The frame gets no KeyTime
							// here; the handler below supplies it from a resource.
							spline.Value = 2.0;
							// The handler is created only while od is null. The first call builds
							// it and every later call reuses the same delegate, which keeps the
							// __settings, __that and mf references captured at that first
							// creation.
							if (od == null) od = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14(
								splineDoubleKeyFrame =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(splineDoubleKeyFrame, __settings);
									// Storing the frame on __that keeps it reachable after the
									// storyboard is built. Each rebuild overwrites the field with
									// the newest frame.
									__that._component_18 = splineDoubleKeyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_18, mf.__nameScope);
									// KeyTime comes from the SegmentedItemScaleAnimationDuration
									// theme resource, resolved in this dictionary's parse context.
									// The second spline frame reads the same key, so the scale and
									// opacity animations end together.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(splineDoubleKeyFrame, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}
							); var component = od;
							// The XamlApply call runs the cached handler on the spline frame and
							// returns it. The result passes through __PreserveProperties before it
							// joins the key frames.
							keyFrames.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(spline, component)));
							// This works like the od handler but configures the animation itself:
							// its target and its property path. It sets no key frame values.
							if (oe == null) oe = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15(
								doubleAnimationUsingKeyFrames =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(doubleAnimationUsingKeyFrames, __settings);
									// The target is given both by name and by object reference, so
									// the animation does not depend on a name lookup alone.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(doubleAnimationUsingKeyFrames, "PART_Pill");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(doubleAnimationUsingKeyFrames, mf._PART_PillSubject);
									// This property path walks through RenderTransform to
									// CompositeTransform.ScaleX, so it resolves only when the
									// pill's RenderTransform is a CompositeTransform.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(doubleAnimationUsingKeyFrames, "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
								}
							);
							// The animation is added to the storyboard only after its key frame is
							// in place and its target is set.
							children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(da, oe)));
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection children2 = s.Children;
							global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames da2 = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection keyFrames2 = da2.KeyFrames;
							global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame spline2 = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame()
							{
								KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)"0,0,0,1"
							};
							// Opacity animates to 1.0 with the same easing and the same
							// resource-driven key time as the scale animation above.
							spline2.Value = 1.0;
							// This is a separate cached handler, but it mirrors od. It stores the
							// frame in _component_19 so that both spline frames stay reachable
							// independently.
							if (of == null) of = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14(
								splineDoubleKeyFrame_2 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(splineDoubleKeyFrame_2, __settings);
									__that._component_19 = splineDoubleKeyFrame_2;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_19, mf.__nameScope);
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(splineDoubleKeyFrame_2, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}
							); var component2 = of;
							keyFrames2.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(spline2, component2)));
							if (og == null) og = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15(
								doubleAnimationUsingKeyFrames_2 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(doubleAnimationUsingKeyFrames_2, __settings);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(doubleAnimationUsingKeyFrames_2, "PART_Pill");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(doubleAnimationUsingKeyFrames_2, mf._PART_PillSubject);
									// Opacity is a plain property name here, unlike the transform
									// path used for the scale animation.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(doubleAnimationUsingKeyFrames_2, "Opacity");
								}
							);
							children2.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(da2, og)));
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection children3 = s.Children;
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames oa = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection keyFrames3 = oa.KeyFrames;
							global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame dok = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
							// A key time of zero ticks makes this discrete frame apply its value
							// as soon as the storyboard starts, with no interpolation.
							dok.KeyTime = global::System.TimeSpan.FromTicks(0L);
							if (oh == null) oh = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								discreteObjectKeyFrame =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(discreteObjectKeyFrame, __settings);
									__that._component_20 = discreteObjectKeyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_20, mf.__nameScope);
									// The root's background is set to the
									// PivotItemBackgroundSelected theme resource. ValueProperty is
									// the property being resolved, because this is an object frame
									// rather than a double frame.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(discreteObjectKeyFrame, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemBackgroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}
							); var component3 = oh;
							keyFrames3.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(dok, component3)));
							if (oi == null) oi = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								objectAnimationUsingKeyFrames =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(objectAnimationUsingKeyFrames, __settings);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(objectAnimationUsingKeyFrames, "PART_Root");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(objectAnimationUsingKeyFrames, mf._PART_RootSubject);
									// The Background of PART_Root is the only brush this state
									// changes on the root element.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(objectAnimationUsingKeyFrames, "Background");
								}
							);
							children3.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(oa, oi)));
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection children4 = s.Children;
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames oa2 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection keyFrames4 = oa2.KeyFrames;
							global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame dok2 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
							dok2.KeyTime = global::System.TimeSpan.FromTicks(0L);
							if (oj == null) oj = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								discreteObjectKeyFrame_2 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(discreteObjectKeyFrame_2, __settings);
									__that._component_21 = discreteObjectKeyFrame_2;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_21, mf.__nameScope);
									// The content presenter's foreground uses
									// PivotItemForegroundPressed. The icon presenter's frame
									// further down reads the same key, so text and icon share one
									// colour in this state.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(discreteObjectKeyFrame_2, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemForegroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}
							); var component4 = oj;
							keyFrames4.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(dok2, component4)));
							if (ok == null) ok = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								objectAnimationUsingKeyFrames_2 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(objectAnimationUsingKeyFrames_2, __settings);
									// The target is PART_ContentPresenter. Its handler is cached
									// in ok, separately from the icon presenter's handler, because
									// the two target different parts.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(objectAnimationUsingKeyFrames_2, "PART_ContentPresenter");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(objectAnimationUsingKeyFrames_2, mf._PART_ContentPresenterSubject);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(objectAnimationUsingKeyFrames_2, "Foreground");
								}
							);
							children4.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(oa2, ok)));
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection children5 = s.Children;
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames oa3 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection keyFrames5 = oa3.KeyFrames;
							global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame dok3 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
							dok3.KeyTime = global::System.TimeSpan.FromTicks(0L);
							if (ol == null) ol = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								discreteObjectKeyFrame_3 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(discreteObjectKeyFrame_3, __settings);
									__that._component_22 = discreteObjectKeyFrame_3;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_22, mf.__nameScope);
									// This reads the same resource key as the content presenter's
									// frame. It is a separate frame stored in _component_22,
									// because one frame cannot belong to two animations.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(discreteObjectKeyFrame_3, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemForegroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}
							); var component5 = ol;
							keyFrames5.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(dok3, component5)));
							if (om == null) om = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								objectAnimationUsingKeyFrames_3 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(objectAnimationUsingKeyFrames_3, __settings);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(objectAnimationUsingKeyFrames_3, "PART_IconPresenter");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(objectAnimationUsingKeyFrames_3, mf._PART_IconPresenterSubject);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(objectAnimationUsingKeyFrames_3, "Foreground");
								}
							);
							children5.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(oa3, om)));
							// The storyboard is assigned to the state only after all five
							// animations have been added, so it never appears on the state partly
							// built.
							vsg.Storyboard = GlobalStaticResources.__PreserveProperties(s);
						});
				}

				/// <summary>
				/// Prepares the CommonStates group. It is named and stored like the states, but no
				/// storyboard is attached to it.
				/// </summary>
				internal void rk(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("CommonStates", __p1);
					__that.CommonStates = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "CommonStates");
				}

				/// <summary>
				/// Prepares the Enabled state. It has no storyboard, so entering it applies no
				/// animations of its own.
				/// </summary>
				internal void rl(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("Enabled", __p1);
					__that.Enabled = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Enabled");
				}

				/// <summary>
				/// Prepares the Disabled state. It follows the same pattern as qz, but its lazy
				/// storyboard holds a single animation that fades the root.
				/// </summary>
				internal void rm(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("Disabled", __p1);
					__that.Disabled = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Disabled");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(
						__p1,
						() =>
						{
							var vsg = __p1;
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard s = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection children = s.Children;
							global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation da = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation();
							// 830000 ticks is 83 ms at 10,000 ticks per millisecond. This is a
							// fixed literal, unlike the resource-driven key times in the
							// PressedSelected storyboard.
							da.Duration = new global::Microsoft.UI.Xaml.Duration(global::System.TimeSpan.FromTicks(830000L));
							// The handler is built only while os is null and is reused afterwards.
							// It also stores the animation in _component_23 and gives it the
							// shared name scope.
							if (os == null) os = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler16(
								doubleAnimation =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(doubleAnimation, __settings);
									__that._component_23 = doubleAnimation;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_23, mf.__nameScope);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(doubleAnimation, "PART_Root");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(doubleAnimation, mf._PART_RootSubject);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(doubleAnimation, "Opacity");
									// The target opacity comes from the
									// SegmentedItemDisabledOpacity theme resource. No From value
									// is set, so the fade starts from whatever opacity the root
									// has at that moment.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(doubleAnimation, global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation.ToProperty, "SegmentedItemDisabledOpacity", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}
							);
							children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(da, os)));
							vsg.Storyboard = GlobalStaticResources.__PreserveProperties(s);
						});
				}

				/// <summary>
				/// Prepares the DisabledStates group, which holds the Enabled and Disabled states.
				/// It is named and stored without a storyboard.
				/// </summary>
				internal void ro(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("DisabledStates", __p1);
					__that.DisabledStates = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "DisabledStates");
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public partial class __ResDicΞ9_Sty_SetΞ3_Set_ValΞ0_ConTem
		{
			/// <summary>
			/// The prefix is the package folder. The full URI below is this prefix followed by
			/// SegmentedItem/SegmentedItem.xaml, so the two constants must change together.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_SegmentedItem_138f77fb24453c986ff4f34932d57266 = @"ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266 = @"ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/SegmentedItem/SegmentedItem.xaml";

			private object __ResourceOwner_1;

			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
		}

	}
}
