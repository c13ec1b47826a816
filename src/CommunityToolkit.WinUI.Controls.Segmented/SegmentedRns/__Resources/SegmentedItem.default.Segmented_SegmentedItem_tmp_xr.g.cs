namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	#pragma warning disable 618, 648, 1591
	
	#pragma warning disable 105 // The using directive for 'Windows.UI.Xaml' appeared previously in this namespace
	using System;
	using System.Runtime.CompilerServices;
	using Microsoft.UI.Xaml;
	using Microsoft.UI.Xaml.Automation;
	using Microsoft.UI.Xaml.Automation.Peers;
	using Microsoft.UI.Xaml.Controls;
	using Microsoft.UI.Xaml.Controls.Primitives;
	using Microsoft.UI.Xaml.Data;
	using Microsoft.UI.Xaml.Documents;
	using Microsoft.UI.Xaml.Media;
	using Microsoft.UI.Xaml.Media.Imaging;
	using Microsoft.UI.Xaml.Navigation;
	using Microsoft.UI.Xaml.Shapes;
	using Uno.Extensions;
	using Uno.UI.Xaml;
	using Uno;
	using Uno.UI.DataBinding;
	using Microsoft.UI.Xaml.Media.Animation;
	#pragma warning restore 105
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal partial class _SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_SegmentedItemRDSC0 // SegmentedItem.default.Segmented_SegmentedItem_tmp_xr.g.cs
	{
		private sealed partial class m
		{
			internal void ApplySelectedVisualState(global::Microsoft.UI.Xaml.VisualState __SelectedValue)
			{
				eg.__nameScope.RegisterName(@"Selected", __SelectedValue);
				__that.Selected = __SelectedValue;
				global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__SelectedValue, () =>
				{
					__SelectedValue.Name = "Selected";
					global::Microsoft.UI.Xaml.Media.Animation.Storyboard __storyboard2 = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
					global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection __storyboard2__Children = __storyboard2.Children;

					global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames __keyframe__PART_PillRenderTransformScaleXSelectedStoryboard3 = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection __keyframe__PART_PillRenderTransformScaleXSelectedStoryboard3__KeyFrames = __keyframe__PART_PillRenderTransformScaleXSelectedStoryboard3.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame __keyframe0107 = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame() { KeySpline = "0,0,0,1", };
					__keyframe0107.Value = 4d;
					fe ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler14((global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame __owner) =>
					{
						__that._component_10 = __owner;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_10, eg.__nameScope);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					});
					__keyframe__PART_PillRenderTransformScaleXSelectedStoryboard3__KeyFrames.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe0107, fe));
					ff ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler15((global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames __animation) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(__animation, "PART_Pill");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(__animation, eg._PART_PillSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(__animation, "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
					});
					__storyboard2__Children.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe__PART_PillRenderTransformScaleXSelectedStoryboard3, ff));

					global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames __keyframe__PART_PillRenderTransformScaleXSelectedStoryboard9 = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection __keyframe__PART_PillRenderTransformScaleXSelectedStoryboard9__KeyFrames = __keyframe__PART_PillRenderTransformScaleXSelectedStoryboard9.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame __keyframe0108 = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame() { KeySpline = "0,0,0,1", };
					__keyframe0108.Value = 1d;
					fg ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler14((global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame __owner) =>
					{
						__that._component_11 = __owner;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_11, eg.__nameScope);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					});
					__keyframe__PART_PillRenderTransformScaleXSelectedStoryboard9__KeyFrames.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe0108, fg));
					fh ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler15((global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames __animation) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(__animation, "PART_Pill");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(__animation, eg._PART_PillSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(__animation, "Opacity");
					});
					__storyboard2__Children.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe__PART_PillRenderTransformScaleXSelectedStoryboard9, fh));

					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __keyframe__PART_PillBackgroundSelectedStoryboard13 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection __keyframe__PART_PillBackgroundSelectedStoryboard13__KeyFrames = __keyframe__PART_PillBackgroundSelectedStoryboard13.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __keyframe0109 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
					__keyframe0109.KeyTime = global::System.TimeSpan.FromTicks(0L);
					fi ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __owner) =>
					{
						__that._component_12 = __owner;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_12, eg.__nameScope);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedPillBackground", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					});
					__keyframe__PART_PillBackgroundSelectedStoryboard13__KeyFrames.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe0109, fi));
					fj ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __animation) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(__animation, "PART_Pill");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(__animation, eg._PART_PillSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(__animation, "Fill");
					});
					__storyboard2__Children.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe__PART_PillBackgroundSelectedStoryboard13, fj));

					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __keyframe__PART_RootBackgroundSelectedStoryboard15 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection __keyframe__PART_RootBackgroundSelectedStoryboard15__KeyFrames = __keyframe__PART_RootBackgroundSelectedStoryboard15.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __keyframe0110 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
					__keyframe0110.KeyTime = global::System.TimeSpan.FromTicks(0L);
					fk ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __owner) =>
					{
						__that._component_13 = __owner;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_13, eg.__nameScope);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBackgroundSelected", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					});
					__keyframe__PART_RootBackgroundSelectedStoryboard15__KeyFrames.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe0110, fk));
					fl ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __animation) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(__animation, "PART_Root");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(__animation, eg._PART_RootSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(__animation, "Background");
					});
					__storyboard2__Children.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe__PART_RootBackgroundSelectedStoryboard15, fl));

					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __keyframe__PART_RootBorderBrushSelectedStoryboard17 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection __keyframe__PART_RootBorderBrushSelectedStoryboard17__KeyFrames = __keyframe__PART_RootBorderBrushSelectedStoryboard17.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __keyframe0111 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
					__keyframe0111.KeyTime = global::System.TimeSpan.FromTicks(0L);
					fm ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __owner) =>
					{
						__that._component_14 = __owner;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_14, eg.__nameScope);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBorderBrushSelected", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					});
					__keyframe__PART_RootBorderBrushSelectedStoryboard17__KeyFrames.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe0111, fm));
					fn ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __animation) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(__animation, "PART_Root");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(__animation, eg._PART_RootSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(__animation, "BorderBrush");
					});
					__storyboard2__Children.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe__PART_RootBorderBrushSelectedStoryboard17, fn));

					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __keyframe__PART_ContentPresenterForegroundSelectedStoryboard19 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection __keyframe__PART_ContentPresenterForegroundSelectedStoryboard19__KeyFrames = __keyframe__PART_ContentPresenterForegroundSelectedStoryboard19.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __keyframe0112 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
					__keyframe0112.KeyTime = global::System.TimeSpan.FromTicks(0L);
					fo ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __owner) =>
					{
						__that._component_15 = __owner;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_15, eg.__nameScope);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					});
					__keyframe__PART_ContentPresenterForegroundSelectedStoryboard19__KeyFrames.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe0112, fo));
					fp ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __animation) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(__animation, "PART_ContentPresenter");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(__animation, eg._PART_ContentPresenterSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(__animation, "Foreground");
					});
					__storyboard2__Children.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe__PART_ContentPresenterForegroundSelectedStoryboard19, fp));

					global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __keyframe__PART_IconPresenterForegroundSelectedStoryboard21 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
					global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection __keyframe__PART_IconPresenterForegroundSelectedStoryboard21__KeyFrames = __keyframe__PART_IconPresenterForegroundSelectedStoryboard21.KeyFrames;
					global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __keyframe0113 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
					__keyframe0113.KeyTime = global::System.TimeSpan.FromTicks(0L);
					fq ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __owner) =>
					{
						__that._component_16 = __owner;
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_16, eg.__nameScope);
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba.GetParseContext());
					});
					__keyframe__PART_IconPresenterForegroundSelectedStoryboard21__KeyFrames.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe0113, fq));
					fr ??= new SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __animation) =>
					{
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(__animation, "PART_IconPresenter");
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(__animation, eg._PART_IconPresenterSubject);
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(__animation, "Foreground");
					});
					__storyboard2__Children.Add(SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions.SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(__keyframe__PART_IconPresenterForegroundSelectedStoryboard21, fr));

					__SelectedValue.Storyboard = __storyboard2;
				});
			}
		}
	}
}
