/*
 * Builds the "Selected" visual state of a segmented item template. The state is named and
 * registered, then given a deferred builder that puts one Storyboard of seven keyframe animations
 * together. Three of these animations act on PART_Pill (horizontal scale, opacity and fill), and
 * two act on PART_Root (background and border brush). The other two each act on the foreground of
 * PART_ContentPresenter or PART_IconPresenter. Each animation and key frame passes through a
 * XamlApply handler, which sets its target, binds a theme resource or keeps a reference on __that.
 * Each handler delegate is read from a field and is created only while that field is still null.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Uno.Disposables;
using Uno.Foundation.Logging;
using Uno.UI;
using Uno.UI.Converters;
using Uno.UI.Xaml.Core;
using Uno.UI.DataBinding;
using Windows.Foundation.Collections;
#pragma warning disable 105 // Ignore duplicated usings

using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Automation;
using global::Microsoft.UI.Xaml.Automation.Peers;
using global::Microsoft.UI.Xaml.Automation.Provider;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Controls.Primitives;
using global::Microsoft.UI.Xaml.Data;
using global::Microsoft.UI.Xaml.Input;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Media.Imaging;
using global::Microsoft.UI.Xaml.Navigation;
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	#pragma warning restore 105
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem
		{
			internal sealed partial class m
			{
				/// <summary>
				/// Receives a VisualState and prepares it as the "Selected" state. __p1 is
				/// registered, stored and named under that one name, so it must be the object the
				/// template treats as Selected.
				/// </summary>
				internal void jn(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// The state is reported to MarkupHelper with __settings before any name or
					// content is set on it.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registering in the shared name scope lets name lookups in this template
					// resolve "Selected" to __p1.
					dt.__nameScope.RegisterName(@"Selected", __p1);
					// The state is also stored on __that, so code holding __that can reach it
					// without a name lookup.
					__that.@Selected = __p1;
					// SetXName gives the state its x:Name. The string here, the one passed to
					// RegisterName and the field on __that must all stay identical.
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, @"Selected");
					// The storyboard is not built here. A delegate is handed to
					// SetVisualStateLazy, and every animation object below exists only once that
					// delegate runs.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, delegate
					{
						// The local alias names the state the delegate fills in; the finished
						// storyboard is assigned to it at the very end.
						global::Microsoft.UI.Xaml.VisualState visualState = __p1;
						// One storyboard carries all seven animations, so they begin and stop
						// together whenever the storyboard is started or stopped.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard storyboard = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard()
						{
						};
						// Each block fetches storyboard.Children again. All these locals refer to
						// the same collection, so the children keep the order in which they are
						// added.
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection scaleChildren = storyboard.Children;
						global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames scaleAnimation = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames()
						{
						};
						global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection scaleKeyFrames = scaleAnimation.KeyFrames;
						// The KeySpline "0,0,0,1" has control points (0,0) and (0,1). The value
						// moves fastest at the start and eases into its target, which is an
						// ease-out curve.
						global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame scaleKeyFrame = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame()
						{
							KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline) "0,0,0,1",
						};
						// The scale key frame ends at ScaleX = 4, so the pill reaches four times
						// its untransformed width. Only the horizontal axis is animated.
						scaleKeyFrame.Value = 4;
						// The handler is read from a field. If it is still null, a new delegate is
						// built, stored back into the field and used. Later runs of this builder
						// then reuse that first delegate instead of allocating another.
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 scaleKeyFrameHandler = fm;
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 splineHandler;
						if (scaleKeyFrameHandler == null)
						{
							// The chained assignment puts the new delegate both in the field and
							// in splineHandler, which is then copied into the local used below.
							fm = splineHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14(
								(keyFrame) =>
								{
									// Inside the handler, the key frame is reported with
									// __settings, kept as __that._component_11 and put in the
									// template name scope before its KeyTime is bound.
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(keyFrame, __settings);
									__that._component_11 = keyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_11, dt.__nameScope);
									// KeyTime comes from the SegmentedItemScaleAnimationDuration
									// resource, not from a literal. With isThemeResourceExtension
									// set, it is resolved as a ThemeResource through the
									// dictionary's parse context.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(keyFrame, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							scaleKeyFrameHandler = splineHandler;
						}
						// The XamlApply call, which takes the handler, runs before Add, so the key
						// frame joins the animation's key frames after it has been through its
						// handler.
						scaleKeyFrames.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(scaleKeyFrame, scaleKeyFrameHandler)));
						// The animation-level handler is cached the same way. It wires the
						// animation's target rather than a resource.
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 scaleAnimationHandler = fn;
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 doubleAnimationHandler;
						if (scaleAnimationHandler == null)
						{
							fn = doubleAnimationHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15(
								(animation) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
									// The animation is tied to PART_Pill twice: by name and by the
									// object taken from dt._PART_PillSubject. A change to the part
									// name must be mirrored in both.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, @"PART_Pill");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, dt._PART_PillSubject);
									// This path needs PART_Pill's RenderTransform to be a
									// CompositeTransform. With any other transform, or none, the
									// ScaleX step of the path has nothing to resolve against.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, @"(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
								});
							scaleAnimationHandler = doubleAnimationHandler;
						}
						scaleChildren.Add(GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(scaleAnimation, scaleAnimationHandler)));
						// The second animation fades the pill. It is built like the scale
						// animation, with its own key frame and its own handler fields.
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection opacityChildren = storyboard.Children;
						global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames opacityAnimation = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames()
						{
						};
						global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection opacityKeyFrames = opacityAnimation.KeyFrames;
						// This uses the same ease-out spline as the scale frame, so both pill
						// changes follow one curve.
						global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame opacityKeyFrame = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame()
						{
							KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline) "0,0,0,1",
						};
						// Opacity ends at 1, fully opaque, whatever value the pill starts from.
						opacityKeyFrame.Value = 1;
						// splineHandler is reused here as a scratch variable. It only carries a
						// freshly built delegate into opacityKeyFrameHandler when the field is
						// null.
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 opacityKeyFrameHandler = fo;
						if (opacityKeyFrameHandler == null)
						{
							fo = splineHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14(
								(keyFrame) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(keyFrame, __settings);
									__that._component_12 = keyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_12, dt.__nameScope);
									// The opacity frame also takes its KeyTime from
									// SegmentedItemScaleAnimationDuration. With one frame each and
									// the same spline, scale and fade run for the same time and
									// end together.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(keyFrame, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							opacityKeyFrameHandler = splineHandler;
						}
						opacityKeyFrames.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(opacityKeyFrame, opacityKeyFrameHandler)));
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 opacityAnimationHandler = fp;
						if (opacityAnimationHandler == null)
						{
							fp = doubleAnimationHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15(
								(animation) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, @"PART_Pill");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, dt._PART_PillSubject);
									// This targets the plain Opacity property of PART_Pill, so no
									// transform is needed for it.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, @"Opacity");
								});
							opacityAnimationHandler = doubleAnimationHandler;
						}
						opacityChildren.Add(GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(opacityAnimation, opacityAnimationHandler)));
						// The remaining five animations are discrete object animations. Each one
						// swaps a brush at a single instant instead of interpolating.
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection fillChildren = storyboard.Children;
						global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames fillAnimation = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
						{
						};
						global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection fillKeyFrames = fillAnimation.KeyFrames;
						global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame fillKeyFrame = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
						{
						};
						// A KeyTime of zero ticks makes the brush switch the moment the storyboard
						// begins, not after the scale duration.
						fillKeyFrame.KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime) global::System.TimeSpan.FromTicks(0);
						// The object key frame handlers use their own delegate type and fields,
						// separate from the spline handlers above.
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 fillKeyFrameHandler = fq;
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 discreteHandler;
						if (fillKeyFrameHandler == null)
						{
							fq = discreteHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								(keyFrame) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(keyFrame, __settings);
									__that._component_13 = keyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_13, dt.__nameScope);
									// The frame's Value is the SegmentedPillBackground theme
									// resource, bound to the key frame rather than written as a
									// fixed brush.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(keyFrame, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedPillBackground", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							fillKeyFrameHandler = discreteHandler;
						}
						// As with the spline frames, the key frame goes through XamlApply with its
						// handler before Add. The animation itself is applied only after its
						// single frame is in place.
						fillKeyFrames.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fillKeyFrame, fillKeyFrameHandler)));
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 fillAnimationHandler = fr;
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 objectAnimationHandler;
						if (fillAnimationHandler == null)
						{
							fr = objectAnimationHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								(animation) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, @"PART_Pill");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, dt._PART_PillSubject);
									// "Fill" requires PART_Pill to be an element with a Fill
									// property, such as a Shape. Otherwise the target property
									// cannot resolve.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, @"Fill");
								});
							fillAnimationHandler = objectAnimationHandler;
						}
						// This is the third child of the storyboard. After scale and opacity, the
						// fill swap completes the changes to the pill.
						fillChildren.Add(GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fillAnimation, fillAnimationHandler)));
						// The background and border brush animations move to PART_Root and use the
						// selected variants of the brushes.
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection backgroundChildren = storyboard.Children;
						global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames backgroundAnimation = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
						{
						};
						global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection backgroundKeyFrames = backgroundAnimation.KeyFrames;
						global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame backgroundKeyFrame = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
						{
						};
						backgroundKeyFrame.KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime) global::System.TimeSpan.FromTicks(0);
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 backgroundKeyFrameHandler = fs;
						if (backgroundKeyFrameHandler == null)
						{
							fs = discreteHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								(keyFrame) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(keyFrame, __settings);
									__that._component_14 = keyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_14, dt.__nameScope);
									// SegmentedItemBackgroundSelected becomes the root's
									// background at time zero.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(keyFrame, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBackgroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							backgroundKeyFrameHandler = discreteHandler;
						}
						backgroundKeyFrames.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(backgroundKeyFrame, backgroundKeyFrameHandler)));
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 backgroundAnimationHandler = ft;
						if (backgroundAnimationHandler == null)
						{
							ft = objectAnimationHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								(animation) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, @"PART_Root");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, dt._PART_RootSubject);
									// The root animations reach PART_Root both by name and through
									// dt._PART_RootSubject. Renaming the part means updating the
									// string and the reference.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, @"Background");
								});
							backgroundAnimationHandler = objectAnimationHandler;
						}
						backgroundChildren.Add(GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(backgroundAnimation, backgroundAnimationHandler)));
						// The border brush animation follows the same pattern, with its own key
						// frame and handler fields.
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection borderChildren = storyboard.Children;
						global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames borderAnimation = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
						{
						};
						global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection borderKeyFrames = borderAnimation.KeyFrames;
						global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame borderKeyFrame = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
						{
						};
						borderKeyFrame.KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime) global::System.TimeSpan.FromTicks(0);
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 borderKeyFrameHandler = fu;
						if (borderKeyFrameHandler == null)
						{
							fu = discreteHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								(keyFrame) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(keyFrame, __settings);
									__that._component_15 = keyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_15, dt.__nameScope);
									// SegmentedItemBorderBrushSelected becomes the root's border
									// brush at time zero.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(keyFrame, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBorderBrushSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							borderKeyFrameHandler = discreteHandler;
						}
						borderKeyFrames.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(borderKeyFrame, borderKeyFrameHandler)));
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 borderAnimationHandler = fv;
						if (borderAnimationHandler == null)
						{
							fv = objectAnimationHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								(animation) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, @"PART_Root");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, dt._PART_RootSubject);
									// This targets BorderBrush on PART_Root. With the background
									// animation above, the root gets both selected brushes at the
									// same instant.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, @"BorderBrush");
								});
							borderAnimationHandler = objectAnimationHandler;
						}
						borderChildren.Add(GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(borderAnimation, borderAnimationHandler)));
						// The content and icon presenters each get a separate foreground
						// animation, because one timeline targets a single element.
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection contentForegroundChildren = storyboard.Children;
						global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames contentForegroundAnimation = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
						{
						};
						global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection contentForegroundKeyFrames = contentForegroundAnimation.KeyFrames;
						global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame contentForegroundKeyFrame = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
						{
						};
						contentForegroundKeyFrame.KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime) global::System.TimeSpan.FromTicks(0);
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 contentForegroundKeyFrameHandler = fw;
						if (contentForegroundKeyFrameHandler == null)
						{
							fw = discreteHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								(keyFrame) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(keyFrame, __settings);
									__that._component_16 = keyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_16, dt.__nameScope);
									// The content foreground comes from
									// SegmentedItemForegroundSelected, resolved as a theme
									// resource like the brushes above.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(keyFrame, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							contentForegroundKeyFrameHandler = discreteHandler;
						}
						contentForegroundKeyFrames.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(contentForegroundKeyFrame, contentForegroundKeyFrameHandler)));
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 contentForegroundAnimationHandler = fx;
						if (contentForegroundAnimationHandler == null)
						{
							fx = objectAnimationHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								(animation) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
									// This targets Foreground on the content presenter. The icon
									// presenter below is driven by its own animation.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, @"PART_ContentPresenter");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, dt._PART_ContentPresenterSubject);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, @"Foreground");
								});
							contentForegroundAnimationHandler = objectAnimationHandler;
						}
						contentForegroundChildren.Add(GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(contentForegroundAnimation, contentForegroundAnimationHandler)));
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection iconForegroundChildren = storyboard.Children;
						global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames iconForegroundAnimation = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
						{
						};
						global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection iconForegroundKeyFrames = iconForegroundAnimation.KeyFrames;
						global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame iconForegroundKeyFrame = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
						{
						};
						iconForegroundKeyFrame.KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime) global::System.TimeSpan.FromTicks(0);
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 iconForegroundKeyFrameHandler = fy;
						if (iconForegroundKeyFrameHandler == null)
						{
							fy = discreteHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(
								(keyFrame) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(keyFrame, __settings);
									// _component_17 holds the icon frame. It is the last of the
									// seven key frame references kept on __that, numbered 11 to
									// 17.
									__that._component_17 = keyFrame;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_17, dt.__nameScope);
									// The icon reuses the content's foreground key, so one
									// resource sets the selected colour of both presenters.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(keyFrame, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								});
							iconForegroundKeyFrameHandler = discreteHandler;
						}
						iconForegroundKeyFrames.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(iconForegroundKeyFrame, iconForegroundKeyFrameHandler)));
						SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 iconForegroundAnimationHandler = fz;
						if (iconForegroundAnimationHandler == null)
						{
							fz = objectAnimationHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(
								(animation) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
									// This targets Foreground on PART_IconPresenter through
									// dt._PART_IconPresenterSubject, and it switches at time zero
									// like the content foreground.
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(animation, @"PART_IconPresenter");
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(animation, dt._PART_IconPresenterSubject);
									global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(animation, @"Foreground");
								});
							iconForegroundAnimationHandler = objectAnimationHandler;
						}
						iconForegroundChildren.Add(GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(iconForegroundAnimation, iconForegroundAnimationHandler)));
						// The storyboard is assigned only after all seven children are added, so
						// the state never holds a partly built storyboard. It passes through
						// __PreserveProperties like each child.
						visualState.Storyboard = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.Storyboard>(storyboard);
					});
				}
			}
		}
	}
}
