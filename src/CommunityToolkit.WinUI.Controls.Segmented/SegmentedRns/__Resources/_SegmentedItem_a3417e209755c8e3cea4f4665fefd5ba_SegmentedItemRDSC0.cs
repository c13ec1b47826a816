/*
 * Builds the visual states of a segmented item's template. Each method registers a state or group
 * under a fixed name in eg.__nameScope and stores it on the matching __that member.
 * PressedSelected and Disabled get their storyboards only inside callbacks handed to
 * MarkupHelper.SetVisualStateLazy, so the animations are not built at registration. Those
 * storyboards animate PART_Pill, PART_Root, PART_ContentPresenter and PART_IconPresenter. Most
 * animated values are theme resources, resolved through one helper with this dictionary's parse
 * context.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;
using Uno.UI;
using Uno.UI.Helpers;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class _SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_SegmentedItemRDSC0
	{
		private sealed partial class m
		{
			/// <summary>
			/// Registers the PressedSelected state and defers its seven-animation storyboard to a
			/// callback.
			/// </summary>
			internal void jo(VisualState pressedSelected)
			{
				eg.__nameScope.RegisterName("PressedSelected", pressedSelected);
				__that.PressedSelected = pressedSelected;
				// Everything in this callback, including setting the state's Name, runs only when
				// the callback is invoked, not when jo returns.
				MarkupHelper.SetVisualStateLazy(pressedSelected, () =>
				{
					pressedSelected.Name = "PressedSelected";
					var storyboard = new Storyboard();

					// Scales the pill horizontally to twice its width (ScaleX 2). The frame's key
					// time comes from the theme, so the scale duration is set by a resource, not
					// here.
					var pillScale = new DoubleAnimationUsingKeyFrames();
					pillScale.KeyFrames.Add(CreateSplineFrame(frame => __that._component_24 = frame, 2d));
					Storyboard.SetTargetName(pillScale, "PART_Pill");
					Storyboard.SetTarget(pillScale, eg._PART_PillSubject);
					// The path reaches ScaleX through RenderTransform, so it needs PART_Pill's
					// RenderTransform to be a CompositeTransform.
					Storyboard.SetTargetProperty(pillScale, "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
					storyboard.Children.Add(pillScale);

					var pillOpacity = new DoubleAnimationUsingKeyFrames();
					pillOpacity.KeyFrames.Add(CreateSplineFrame(frame => __that._component_25 = frame, 1d));
					Storyboard.SetTargetName(pillOpacity, "PART_Pill");
					Storyboard.SetTarget(pillOpacity, eg._PART_PillSubject);
					Storyboard.SetTargetProperty(pillOpacity, "Opacity");
					storyboard.Children.Add(pillOpacity);

					// The remaining five animations are discrete frames at time zero, so each
					// brush switches at once, while the scale and opacity ease over time.
					var pillFill = new ObjectAnimationUsingKeyFrames();
					pillFill.KeyFrames.Add(CreateThemeValueFrame(frame => __that._component_26 = frame, "SegmentedPillBackgroundPressed"));
					Storyboard.SetTargetName(pillFill, "PART_Pill");
					Storyboard.SetTarget(pillFill, eg._PART_PillSubject);
					Storyboard.SetTargetProperty(pillFill, "Fill");
					storyboard.Children.Add(pillFill);

					var rootBackground = new ObjectAnimationUsingKeyFrames();
					rootBackground.KeyFrames.Add(CreateThemeValueFrame(frame => __that._component_27 = frame, "SegmentedItemBackgroundSelected"));
					Storyboard.SetTargetName(rootBackground, "PART_Root");
					Storyboard.SetTarget(rootBackground, eg._PART_RootSubject);
					Storyboard.SetTargetProperty(rootBackground, "Background");
					storyboard.Children.Add(rootBackground);

					var rootBorderBrush = new ObjectAnimationUsingKeyFrames();
					rootBorderBrush.KeyFrames.Add(CreateThemeValueFrame(frame => __that._component_28 = frame, "SegmentedItemBorderBrushSelected"));
					Storyboard.SetTargetName(rootBorderBrush, "PART_Root");
					Storyboard.SetTarget(rootBorderBrush, eg._PART_RootSubject);
					Storyboard.SetTargetProperty(rootBorderBrush, "BorderBrush");
					storyboard.Children.Add(rootBorderBrush);

					var contentForeground = new ObjectAnimationUsingKeyFrames();
					contentForeground.KeyFrames.Add(CreateThemeValueFrame(frame => __that._component_29 = frame, "SegmentedItemForegroundSelected"));
					Storyboard.SetTargetName(contentForeground, "PART_ContentPresenter");
					Storyboard.SetTarget(contentForeground, eg._PART_ContentPresenterSubject);
					Storyboard.SetTargetProperty(contentForeground, "Foreground");
					storyboard.Children.Add(contentForeground);

					// The icon gets the same selected foreground resource as the content, so text
					// and icon keep matching colours.
					var iconForeground = new ObjectAnimationUsingKeyFrames();
					iconForeground.KeyFrames.Add(CreateThemeValueFrame(frame => __that._component_30 = frame, "SegmentedItemForegroundSelected"));
					Storyboard.SetTargetName(iconForeground, "PART_IconPresenter");
					Storyboard.SetTarget(iconForeground, eg._PART_IconPresenterSubject);
					Storyboard.SetTargetProperty(iconForeground, "Foreground");
					storyboard.Children.Add(iconForeground);

					pressedSelected.Storyboard = storyboard;
				});
			}

			/// <summary>
			/// The CommonStates group, like Enabled and DisabledStates below, is only registered
			/// and stored. It gets no storyboard here.
			/// </summary>
			internal void kd(VisualStateGroup commonStates)
			{
				eg.__nameScope.RegisterName("CommonStates", commonStates);
				__that.CommonStates = commonStates;
			}

			internal void ke(VisualState enabled)
			{
				eg.__nameScope.RegisterName("Enabled", enabled);
				__that.Enabled = enabled;
			}

			/// <summary>
			/// Registers Disabled and lazily gives it a fade of PART_Root's opacity.
			/// </summary>
			internal void kf(VisualState disabled)
			{
				eg.__nameScope.RegisterName("Disabled", disabled);
				__that.Disabled = disabled;
				MarkupHelper.SetVisualStateLazy(disabled, () =>
				{
					disabled.Name = "Disabled";
					var storyboard = new Storyboard();

					// Unlike the key-frame animations, this one fixes its 83 ms duration in code.
					// Only the target opacity comes from the theme.
					var rootFade = new DoubleAnimation { Duration = new Duration(TimeSpan.FromMilliseconds(83)) };
					__that._component_31 = rootFade;
					NameScope.SetNameScope(rootFade, eg.__nameScope);
					Storyboard.SetTargetName(rootFade, "PART_Root");
					Storyboard.SetTarget(rootFade, eg._PART_RootSubject);
					Storyboard.SetTargetProperty(rootFade, "Opacity");
					// The To value comes from SegmentedItemDisabledOpacity, so the disabled look
					// follows the theme without any change to this code.
					ApplyThemeResource(rootFade, DoubleAnimation.ToProperty, "SegmentedItemDisabledOpacity");
					storyboard.Children.Add(rootFade);

					disabled.Storyboard = storyboard;
				});
			}

			internal void kh(VisualStateGroup disabledStates)
			{
				eg.__nameScope.RegisterName("DisabledStates", disabledStates);
				__that.DisabledStates = disabledStates;
			}

			/// <summary>
			/// Makes an eased double key frame. Control points (0,0) and (0,1) give a curve that
			/// rises quickly and flattens as it nears the target value.
			/// </summary>
			private SplineDoubleKeyFrame CreateSplineFrame(Action<SplineDoubleKeyFrame> register, double value)
			{
				var frame = new SplineDoubleKeyFrame
				{
					KeySpline = new KeySpline { ControlPoint1 = new Point(0, 0), ControlPoint2 = new Point(0, 1) },
					Value = value
				};
				// Stores the frame on __that through the caller's lambda before any resource is
				// applied, so the stored field is the same instance that receives the theme value.
				register(frame);
				NameScope.SetNameScope(frame, eg.__nameScope);
				ApplyThemeResource(frame, DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration");
				return frame;
			}

			/// <summary>
			/// Makes a frame that snaps to a theme value. The resource key is the only thing that
			/// varies between callers.
			/// </summary>
			private DiscreteObjectKeyFrame CreateThemeValueFrame(Action<DiscreteObjectKeyFrame> register, string resourceKey)
			{
				var frame = new DiscreteObjectKeyFrame { KeyTime = KeyTime.FromTimeSpan(TimeSpan.Zero) };
				register(frame);
				NameScope.SetNameScope(frame, eg.__nameScope);
				ApplyThemeResource(frame, ObjectKeyFrame.ValueProperty, resourceKey);
				return frame;
			}

			/// <summary>
			/// Shared by both frame builders and the disabled fade, so every theme lookup here uses
			/// the same parse context and flags.
			/// </summary>
			private static void ApplyThemeResource(DependencyObject target, DependencyProperty property, string resourceKey)
			{
				ResourceResolverSingleton.Instance.ApplyResource(target, property, resourceKey, true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
			}
		}
	}
}
