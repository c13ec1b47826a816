/*
 * Builds a visual state named PressedSelected and gives it a storyboard through a deferred
 * callback. The storyboard grows the PART_Pill element's horizontal scale to 2 and its opacity to
 * 1, with the timing read from the SegmentedItemScaleAnimationDuration theme resource. At its
 * first instant it also swaps in theme brushes for the pill fill, the root background and border,
 * and the foreground of the content and icon presenters. Each keyframe and animation is finished
 * by a handler delegate cached in a field (gq through hd), which stores keyframes on __that,
 * attaches them to the name scope and resolves their values by resource key. kr reads __settings,
 * dt and __that at once, so all three must be ready before it is called.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem 
		{
			internal sealed partial class m
			{
				/// <summary>
				/// Configures the VisualState passed in as __p1; it does not create it. The naming
				/// steps run at once, but the storyboard is only built later, inside the callback
				/// given to SetVisualStateLazy.
				/// </summary>
				internal void kr (global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// OnTemplateMemberCreated is called with __settings on every object this
					// method configures, always as the first step. This covers the state here and
					// each keyframe and animation in the handlers below.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					dt.__nameScope.RegisterName(@"PressedSelected", __p1);
					__that.PressedSelected = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, @"PressedSelected");
					// Everything inside this lambda waits until the callback runs, so until then
					// the state has no Storyboard. Changes to the animations below take effect
					// only when the callback fires, not when kr returns.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						var visualState = __p1;
						// Seven animations make up the storyboard, in this order: two timed
						// DoubleAnimationUsingKeyFrames on PART_Pill, then five
						// ObjectAnimationUsingKeyFrames that switch brushes at time zero.
						var untypedRoot = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard()
						{
							Children = 
							{
								global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
								new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames()
								{
									KeyFrames = 
									{
										global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
										new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame()
										{
											// The spline's control points are (0,0) and (0,1), so
											// progress climbs steeply at first and eases into the
											// end value. Here the end value is ScaleX = 2. No
											// KeyTime is set inline; the handler below supplies it
											// from a resource.
											KeySpline =  (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)"0,0,0,1", Value =  2.000000 
										}
										.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gq ?? (gq = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14((global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame instance) =>
											{
												// Each handler field, such as gq, is filled on first
												// use by the ?? assignment and reused on every later
												// run, not rebuilt each time.
												global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
												// Stores this keyframe on __that as _component_25.
												// Each keyframe in this storyboard gets its own
												// slot, _component_25 through _component_31, so the
												// slot numbers must stay unique if a keyframe is
												// added or moved.
												__that._component_25 = instance;
												// Attaches the keyframe to the same name scope that
												// holds the state. Resource and name resolution on
												// the keyframe then happen in that scope.
												global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_25, dt.__nameScope);
												// KeyTime is taken from the theme resource
												// SegmentedItemScaleAnimationDuration rather than a
												// literal. The Opacity keyframe uses the same key,
												// so the scale and fade always finish together.
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported:  false, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext() );
											}))))
									}
								}
								.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gr ?? (gr = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15((global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames instance) =>
									{
										global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
										// The target is set both by name (PART_Pill) and directly
										// as the object from dt._PART_PillSubject. If the element
										// is renamed, both the name string and the object used
										// here must change together.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(instance, "PART_Pill");
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(instance, dt._PART_PillSubject);
										// This property path runs through RenderTransform to
										// CompositeTransform.ScaleX. It only resolves when
										// PART_Pill's RenderTransform is a CompositeTransform; any
										// other transform type leaves the path unresolved.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(instance, "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.ScaleX)");
									}))))
								,
								global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
								new global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames()
								{
									KeyFrames = 
									{
										global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
										new global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame()
										{
											// The keyframe uses the same spline and the same
											// resource-driven duration as the scale frame, but
											// ends at Opacity 1 on the same pill. This makes the
											// pill fully opaque as it widens.
											KeySpline =  (global::Microsoft.UI.Xaml.Media.Animation.KeySpline)"0,0,0,1", Value =  1.000000 
										}
										.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gs ?? (gs = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14((global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame instance) =>
											{
												global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
												__that._component_26 = instance;
												global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_26, dt.__nameScope);
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance, global::Microsoft.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty, "SegmentedItemScaleAnimationDuration", isThemeResourceExtension: true, isHotReloadSupported:  false, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext() );
											}))))
									}
								}
								.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gt ?? (gt = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15((global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames instance) =>
									{
										global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(instance, "PART_Pill");
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(instance, dt._PART_PillSubject);
										// Opacity is a plain property name with no path, because
										// it lives on the element itself rather than on a nested
										// transform.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(instance, "Opacity");
									}))))
								,
								global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
								new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
								{
									KeyFrames = 
									{
										global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
										new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
										{
											// A DiscreteObjectKeyFrame at zero ticks applies its
											// value at the very start of the storyboard with no
											// interpolation. The brush switch is therefore
											// immediate, unlike the timed scale and fade above.
											KeyTime =  global::System.TimeSpan.FromTicks(0 /*0:00:00*/ )
										}
										.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gu ?? (gu = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame instance) =>
											{
												global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
												__that._component_27 = instance;
												global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_27, dt.__nameScope);
												// The pill's Fill comes from the
												// SegmentedPillBackgroundPressed resource, looked up
												// by key as a theme resource, not as a fixed brush.
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedPillBackgroundPressed", isThemeResourceExtension: true, isHotReloadSupported:  false, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext() );
											}))))
									}
								}
								.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gv ?? (gv = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames instance) =>
									{
										global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(instance, "PART_Pill");
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(instance, dt._PART_PillSubject);
										// This animation and the two before it all target
										// PART_Pill: scale and opacity animate over time, while
										// Fill switches instantly.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(instance, "Fill");
									}))))
								,
								global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
								new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
								{
									KeyFrames = 
									{
										global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
										new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
										{
											KeyTime =  global::System.TimeSpan.FromTicks(0 /*0:00:00*/ )
										}
										.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gw ?? (gw = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame instance) =>
											{
												global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
												__that._component_28 = instance;
												global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_28, dt.__nameScope);
												// The root background switches to the
												// SegmentedItemBackgroundSelected resource at time
												// zero.
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBackgroundSelected", isThemeResourceExtension: true, isHotReloadSupported:  false, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext() );
											}))))
									}
								}
								.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gx ?? (gx = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames instance) =>
									{
										global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(instance, "PART_Root");
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(instance, dt._PART_RootSubject);
										// The next two animations target PART_Root through
										// dt._PART_RootSubject. One sets Background here, and the
										// other sets BorderBrush.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(instance, "Background");
									}))))
								,
								global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
								new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
								{
									KeyFrames = 
									{
										global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
										new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
										{
											KeyTime =  global::System.TimeSpan.FromTicks(0 /*0:00:00*/ )
										}
										.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gy ?? (gy = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame instance) =>
											{
												global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
												__that._component_29 = instance;
												global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_29, dt.__nameScope);
												// The border brush comes from
												// SegmentedItemBorderBrushSelected and is stored as
												// _component_29 on __that.
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBorderBrushSelected", isThemeResourceExtension: true, isHotReloadSupported:  false, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext() );
											}))))
									}
								}
								.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(gz ?? (gz = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames instance) =>
									{
										global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(instance, "PART_Root");
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(instance, dt._PART_RootSubject);
										// Targets BorderBrush on the same root element that the
										// previous animation targets for Background.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(instance, "BorderBrush");
									}))))
								,
								global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
								new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
								{
									KeyFrames = 
									{
										global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
										new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
										{
											KeyTime =  global::System.TimeSpan.FromTicks(0 /*0:00:00*/ )
										}
										.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(ha ?? (ha = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame instance) =>
											{
												global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
												__that._component_30 = instance;
												global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_30, dt.__nameScope);
												// The content presenter's foreground comes from
												// SegmentedItemForegroundSelected, which is the same
												// key used for the icon presenter below.
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", isThemeResourceExtension: true, isHotReloadSupported:  false, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext() );
											}))))
									}
								}
								.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(hb ?? (hb = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames instance) =>
									{
										global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(instance, "PART_ContentPresenter");
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(instance, dt._PART_ContentPresenterSubject);
										// Only Foreground on PART_ContentPresenter changes here;
										// the icon presenter gets its own animation next.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(instance, "Foreground");
									}))))
								,
								global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
								new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames()
								{
									KeyFrames = 
									{
										global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(
										new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame()
										{
											KeyTime =  global::System.TimeSpan.FromTicks(0 /*0:00:00*/ )
										}
										.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(hc ?? (hc = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12((global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame instance) =>
											{
												global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
												__that._component_31 = instance;
												global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_31, dt.__nameScope);
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundSelected", isThemeResourceExtension: true, isHotReloadSupported:  false, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext() );
											}))))
									}
								}
								.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(hd ?? (hd = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13((global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames instance) =>
									{
										global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(instance, __settings);
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(instance, "PART_IconPresenter");
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(instance, dt._PART_IconPresenterSubject);
										// Targets PART_IconPresenter through
										// dt._PART_IconPresenterSubject. This is the last of the
										// seven animations.
										global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(instance, "Foreground");
									}))))
							}
						};
						// The Storyboard property is assigned only after the whole animation tree
						// above has been built and configured. The state never holds a partly
						// built storyboard.
						visualState.Storyboard = global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.__PreserveProperties(untypedRoot);
					});
				}
			}
		}
	}
}
