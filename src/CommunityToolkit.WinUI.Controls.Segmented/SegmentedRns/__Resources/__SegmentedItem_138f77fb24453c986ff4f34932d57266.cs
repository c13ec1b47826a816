#pragma warning disable 105
using CommunityToolkit.WinUI.Controls;
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using System;
using System.Runtime.CompilerServices;
using Uno;
using Uno.Extensions;
using Uno.Foundation.Logging;
using Uno.Foundation.Extensibility;
using Uno.Disposables;
using Uno.UI.DataBinding;
using Uno.UI.Xaml;
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem
		{
			// VisualState Pressed.Storyboard
			internal sealed partial class m
			{
				/// <summary>
				/// Receives the VisualState instance for Pressed and wires it up. Its name and
				/// name-scope registration happen at once, while its storyboard is deferred.
				/// </summary>
				internal void jc(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// Runs first, before any name is registered, so the state gets the template
					// settings in __settings as soon as it exists.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Register
					dt.__nameScope.RegisterName("Pressed", (__p1));
					// Besides the name-scope entry above, the state is kept as a direct reference
					// in __that.Pressed, and SetXName records the same name on the object itself.
					__that.Pressed = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Pressed");
					// Set Storyboard
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						// Everything inside this lambda runs only when the lazy factory is
						// invoked, so the five animations and their resource lookups are not
						// created until then. Each invocation builds a fresh Storyboard.
						global::Microsoft.UI.Xaml.Media.Animation.Storyboard __storyboard = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
						global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection children = __storyboard.Children;
						// 0
						{
							global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames __child0 = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection resources = __child0.KeyFrames;
							{
								global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame __child1 = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame
								{
									// Control points (0,0) and (0,1) make the scale change quickly
									// at first and then ease into its end value. A value of 0.96
									// draws the hover element at 96% size, so a 200-pixel-wide
									// element shrinks to 192 pixels.
									KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)"0,0,0,1",
									Value = 0.96
								};

								// The ?? assignment builds this setup lambda once and reuses it on
								// later runs of the factory. The lambda stores the frame in
								// __that._component_6 and joins it to dt.__nameScope before the
								// theme resource is applied.
								resources.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame>(__child1.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fb ?? (fb = ____item0 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
									__that._component_6 = ____item0;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_6, dt.__nameScope);
									// The initializer above sets no KeyTime. The duration comes
									// from SegmentedItemScaleAnimationDuration, looked up as a
									// theme resource in this dictionary's parse context.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____item0, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}))));
							}
							// The animation is targeted both by the name PART_Hover and by the
							// object in dt._PART_HoverSubject. Its property path reads ScaleX
							// through RenderTransform, so it resolves only if PART_Hover's
							// RenderTransform is a CompositeTransform.
							children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames>(__child0.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fc ?? (fc = ____item0 =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
								// SetTargetName
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(____item0, "PART_Hover");
								// SetTarget
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(____item0, dt._PART_HoverSubject);
								// SetTargetProperty
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(____item0, "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
							}))));
						}
						// 1
						{
							// The second child repeats the first, with the same spline, value and
							// duration resource, but it drives ScaleY, so both axes shrink
							// together and keep their proportions.
							global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames __child0 = new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrameCollection resources = __child0.KeyFrames;
							{
								global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame __child1 = new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame
								{
									KeySpline = (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)"0,0,0,1",
									Value = 0.96
								};

								resources.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame>(__child1.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fd ?? (fd = ____item0 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
									__that._component_7 = ____item0;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_7, dt.__nameScope);
									// This uses the same duration key as the ScaleX frame, which
									// keeps the two axes finishing in step. Giving one frame a
									// different key would distort the element while it animates.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____item0, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}))));
							}
							// This again targets PART_Hover. The path ends in ScaleY and carries
							// the same CompositeTransform requirement as the ScaleX animation.
							children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames>(__child0.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fe ?? (fe = ____item0 =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
								// SetTargetName
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(____item0, "PART_Hover");
								// SetTarget
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(____item0, dt._PART_HoverSubject);
								// SetTargetProperty
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(____item0, "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleY)");
							}))));
						}
						// 2
						{
							// Brushes are objects rather than doubles, so Background and
							// Foreground are changed with an ObjectAnimationUsingKeyFrames and a
							// discrete frame instead of a spline.
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __child0 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection resources = __child0.KeyFrames;
							{
								global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __child1 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
								{
									// A key time of zero ticks applies the value the moment the
									// state starts, with no gradual transition.
									KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)System.TimeSpan.FromTicks(0)
								};

								resources.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(__child1.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(ff ?? (ff = ____item0 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
									__that._component_8 = ____item0;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_8, dt.__nameScope);
									// The frame's Value is the theme resource
									// SegmentedItemBackgroundPressed, resolved in the same parse
									// context as the duration resources.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____item0, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBackgroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}))));
							}
							// The target is Background on PART_Hover, the same element the two
							// scale animations shrink.
							children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(__child0.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fg ?? (fg = ____item0 =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
								// SetTargetName
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(____item0, "PART_Hover");
								// SetTarget
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(____item0, dt._PART_HoverSubject);
								// SetTargetProperty
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(____item0, "Background");
							}))));
						}
						// 3
						{
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __child0 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection resources = __child0.KeyFrames;
							{
								global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __child1 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
								{
									KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)System.TimeSpan.FromTicks(0)
								};

								resources.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(__child1.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fh ?? (fh = ____item0 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
									__that._component_9 = ____item0;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_9, dt.__nameScope);
									// Both foreground frames use SegmentedItemForegroundPressed,
									// so the content and the icon take the same pressed value.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____item0, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}))));
							}
							// This targets the Foreground of PART_ContentPresenter, both by name
							// and through dt._PART_ContentPresenterSubject.
							children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(__child0.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fi ?? (fi = ____item0 =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
								// SetTargetName
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(____item0, "PART_ContentPresenter");
								// SetTarget
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(____item0, dt._PART_ContentPresenterSubject);
								// SetTargetProperty
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(____item0, "Foreground");
							}))));
						}
						// 4
						{
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames __child0 = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection resources = __child0.KeyFrames;
							{
								global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame __child1 = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame
								{
									KeyTime = (global::Microsoft.UI.Xaml.Media.Animation.KeyTime)System.TimeSpan.FromTicks(0)
								};

								resources.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(__child1.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fj ?? (fj = ____item0 =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
									__that._component_10 = ____item0;
									global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_10, dt.__nameScope);
									// The frame is stored in __that._component_10, the last of the
									// five frame fields _component_6 to _component_10.
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(____item0, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
								}))));
							}
							// The fifth child targets PART_IconPresenter's Foreground through
							// dt._PART_IconPresenterSubject, so the icon changes together with the
							// content.
							children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(__child0.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(fk ?? (fk = ____item0 =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(____item0, __settings);
								// SetTargetName
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(____item0, "PART_IconPresenter");
								// SetTarget
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(____item0, dt._PART_IconPresenterSubject);
								// SetTargetProperty
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(____item0, "Foreground");
							}))));
						}
						// The storyboard is assigned to the state only after all five children are
						// added. The state therefore never holds a partly built storyboard from
						// this factory.
						__p1.Storyboard = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.Storyboard>(__storyboard);
					});
				}
			}
		}
	}
}
#pragma warning restore 105
