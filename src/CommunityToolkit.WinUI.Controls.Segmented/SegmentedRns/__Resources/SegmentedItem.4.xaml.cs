/*
 * Builds two visual states of the segmented item's template: the pressed one and the selected one,
 * each in the same way. Each method registers its VisualState under a name in a shared name scope,
 * stores it on __that and sets its x:Name. It then passes SetVisualStateLazy a closure that builds
 * the state's Storyboard. Each storyboard holds three key-frame animations that set the root's
 * Background and the Foreground of the content and icon presenters from named resources. The setup
 * delegate for each part is created once, kept in a field, and reused by later builds.
 */
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Media.Animation;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ9_Sty_SetΞ3_Set_ValΞ0_ConTem
		{
			internal sealed partial class ak
			{
				/// <summary>
				/// Sets up the Pressed state. The name registered in the scope, the property set on
				/// __that and the x:Name all use the string "Pressed", so renaming the state means
				/// changing all three together.
				/// </summary>
				internal void vc(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registering the state in the shared scope is what lets a lookup by the name
					// "Pressed" find this object inside the template.
					sh.__nameScope.RegisterName("Pressed", __p1);
					__that.Pressed = __p1;
					Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Pressed");
					// The closure captures __p1, so the storyboard it builds is attached to this
					// exact state object. Nothing inside the closure runs until the helper invokes
					// it.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
					{
						global::Microsoft.UI.Xaml.VisualState state = __p1;
						// The storyboard gets its three children in a fixed order (background,
						// foreground, icon). It is assigned to the state only after all of them
						// are added.
						var storyboard = new Storyboard();

						var backgroundAnimation = new ObjectAnimationUsingKeyFrames();
						var backgroundFrame = new DiscreteObjectKeyFrame();
						// A key time of zero ticks puts the only discrete frame at the start of
						// the storyboard. The pressed brush therefore appears at 0 ms with no
						// interpolation from the previous value.
						backgroundFrame.KeyTime = global::System.TimeSpan.FromTicks(0L);
						// The field is null on the first build, so the delegate is created and
						// written back to it. Later builds skip creation and reuse that same
						// delegate, which still refers to the __that and __settings it captured
						// when it was made.
						var backgroundFrameHandler = sy;
						if (backgroundFrameHandler == null)
						{
							backgroundFrameHandler = sy = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(frame =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(frame, __settings);
								// Keeps the frame on __that in its own slot. The six frames built
								// by the two methods use six different slots, _component_4 through
								// _component_9.
								__that._component_4 = frame;
								// Gives the frame the same name scope as the state, so names
								// resolve for it the same way they do for the rest of the
								// template.
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_4, sh.__nameScope);
								// The frame's Value is not a literal brush. It is looked up by the
								// key ButtonItemBackgroundPressed through the resource resolver,
								// using this dictionary's parse context.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(frame, ObjectKeyFrame.ValueProperty, "ButtonItemBackgroundPressed", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							});
						}
						// XamlApply runs the handler on the frame before the frame is added, so
						// the frame already has its resource value when it joins the animation.
						backgroundAnimation.KeyFrames.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(backgroundFrame, backgroundFrameHandler)));
						var backgroundAnimationHandler = sz;
						if (backgroundAnimationHandler == null)
						{
							backgroundAnimationHandler = sz = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(animation =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
								// Sets both the target name and a direct target object. The name
								// must match the template part, and the object comes from the
								// subject kept for that part.
								Storyboard.SetTargetName(animation, "PART_Root");
								Storyboard.SetTarget(animation, sh._PART_RootSubject);
								// The property is given as a string, so "Background" must exist on
								// the object reached through PART_Root.
								Storyboard.SetTargetProperty(animation, "Background");
							});
						}
						storyboard.Children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(backgroundAnimation, backgroundAnimationHandler)));

						// The second animation has the same shape as the first but drives the
						// Foreground of the content presenter.
						var foregroundAnimation = new ObjectAnimationUsingKeyFrames();
						var foregroundFrame = new DiscreteObjectKeyFrame();
						foregroundFrame.KeyTime = global::System.TimeSpan.FromTicks(0L);
						var foregroundFrameHandler = ta;
						if (foregroundFrameHandler == null)
						{
							foregroundFrameHandler = ta = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(frame =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(frame, __settings);
								// The foreground frame goes into slot 5, next to the background
								// frame's slot 4.
								__that._component_5 = frame;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_5, sh.__nameScope);
								// Resolves the pressed foreground brush by key, in the same way as
								// the background frame.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(frame, ObjectKeyFrame.ValueProperty, "ButtonItemForegroundPressed", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							});
						}
						foregroundAnimation.KeyFrames.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(foregroundFrame, foregroundFrameHandler)));
						var foregroundAnimationHandler = tb;
						if (foregroundAnimationHandler == null)
						{
							foregroundAnimationHandler = tb = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(animation =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
								Storyboard.SetTargetName(animation, "PART_ContentPresenter");
								Storyboard.SetTarget(animation, sh._PART_ContentPresenterSubject);
								Storyboard.SetTargetProperty(animation, "Foreground");
							});
						}
						storyboard.Children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(foregroundAnimation, foregroundAnimationHandler)));

						// The third animation drives the icon presenter, so the icon changes
						// colour at the same moment as the text.
						var iconAnimation = new ObjectAnimationUsingKeyFrames();
						var iconFrame = new DiscreteObjectKeyFrame();
						iconFrame.KeyTime = global::System.TimeSpan.FromTicks(0L);
						var iconFrameHandler = tc;
						if (iconFrameHandler == null)
						{
							iconFrameHandler = tc = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(frame =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(frame, __settings);
								__that._component_6 = frame;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_6, sh.__nameScope);
								// The icon uses the same key as the content foreground, so the
								// text and the icon always take the same pressed colour.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(frame, ObjectKeyFrame.ValueProperty, "ButtonItemForegroundPressed", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							});
						}
						iconAnimation.KeyFrames.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(iconFrame, iconFrameHandler)));
						var iconAnimationHandler = td;
						if (iconAnimationHandler == null)
						{
							iconAnimationHandler = td = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(animation =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
								// Targets PART_IconPresenter. If the template part is renamed,
								// this string and the matching subject must change with it.
								Storyboard.SetTargetName(animation, "PART_IconPresenter");
								Storyboard.SetTarget(animation, sh._PART_IconPresenterSubject);
								Storyboard.SetTargetProperty(animation, "Foreground");
							});
						}
						storyboard.Children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(iconAnimation, iconAnimationHandler)));

						// The storyboard is assigned last, once all three animations and their
						// frames are fully configured.
						state.Storyboard = GlobalStaticResources.__PreserveProperties(storyboard);
					});
				}
				/// <summary>
				/// Sets up the Selected state by the same steps as the pressed state. It registers
				/// and stores the state under the name "Selected" and defers building its
				/// storyboard to the closure.
				/// </summary>
				internal void vj(global::Microsoft.UI.Xaml.VisualState __p2)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p2, __settings);
					sh.__nameScope.RegisterName("Selected", __p2);
					__that.Selected = __p2;
					Uno.UI.Helpers.MarkupHelper.SetXName(__p2, "Selected");
					// The closure captures __p2. It uses its own set of cached handler fields,
					// separate from the ones the pressed state uses.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p2, () =>
					{
						global::Microsoft.UI.Xaml.VisualState state = __p2;
						var storyboard = new Storyboard();

						var backgroundAnimation = new ObjectAnimationUsingKeyFrames();
						var backgroundFrame = new DiscreteObjectKeyFrame();
						// Again a single frame at zero ticks, so the selected brush applies
						// immediately when the state is entered.
						backgroundFrame.KeyTime = global::System.TimeSpan.FromTicks(0L);
						// The same create-once pattern applies: a null field means this is the
						// first build, so the delegate is made and stored.
						var backgroundFrameHandler = tf;
						if (backgroundFrameHandler == null)
						{
							backgroundFrameHandler = tf = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(frame =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(frame, __settings);
								// The selected frames use slots 7 to 9, so they never overwrite
								// the pressed frames kept in slots 4 to 6.
								__that._component_7 = frame;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_7, sh.__nameScope);
								// Takes the background from the key ButtonItemBackgroundSelected,
								// resolved through the same parse context as the pressed keys.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(frame, ObjectKeyFrame.ValueProperty, "ButtonItemBackgroundSelected", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							});
						}
						backgroundAnimation.KeyFrames.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(backgroundFrame, backgroundFrameHandler)));
						var backgroundAnimationHandler = tg;
						if (backgroundAnimationHandler == null)
						{
							backgroundAnimationHandler = tg = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(animation =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
								// Both states animate the same root part and property, so
								// whichever storyboard is applied sets the root's Background.
								Storyboard.SetTargetName(animation, "PART_Root");
								Storyboard.SetTarget(animation, sh._PART_RootSubject);
								Storyboard.SetTargetProperty(animation, "Background");
							});
						}
						storyboard.Children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(backgroundAnimation, backgroundAnimationHandler)));

						var foregroundAnimation = new ObjectAnimationUsingKeyFrames();
						var foregroundFrame = new DiscreteObjectKeyFrame();
						foregroundFrame.KeyTime = global::System.TimeSpan.FromTicks(0L);
						var foregroundFrameHandler = th;
						if (foregroundFrameHandler == null)
						{
							foregroundFrameHandler = th = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(frame =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(frame, __settings);
								__that._component_8 = frame;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_8, sh.__nameScope);
								// The selected foreground is resolved by key, and the content
								// presenter's Foreground is driven from it.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(frame, ObjectKeyFrame.ValueProperty, "ButtonItemForegroundSelected", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							});
						}
						foregroundAnimation.KeyFrames.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(foregroundFrame, foregroundFrameHandler)));
						var foregroundAnimationHandler = ti;
						if (foregroundAnimationHandler == null)
						{
							foregroundAnimationHandler = ti = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(animation =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
								// The content presenter target is the same part the pressed state
								// uses, so the two states differ only in their resource keys.
								Storyboard.SetTargetName(animation, "PART_ContentPresenter");
								Storyboard.SetTarget(animation, sh._PART_ContentPresenterSubject);
								Storyboard.SetTargetProperty(animation, "Foreground");
							});
						}
						storyboard.Children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(foregroundAnimation, foregroundAnimationHandler)));

						var iconAnimation = new ObjectAnimationUsingKeyFrames();
						var iconFrame = new DiscreteObjectKeyFrame();
						iconFrame.KeyTime = global::System.TimeSpan.FromTicks(0L);
						var iconFrameHandler = tj;
						if (iconFrameHandler == null)
						{
							iconFrameHandler = tj = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(frame =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(frame, __settings);
								__that._component_9 = frame;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_9, sh.__nameScope);
								// The icon shares the selected foreground key with the content, so
								// both show the same selected colour.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(frame, ObjectKeyFrame.ValueProperty, "ButtonItemForegroundSelected", true, false, GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							});
						}
						iconAnimation.KeyFrames.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(iconFrame, iconFrameHandler)));
						var iconAnimationHandler = tk;
						if (iconAnimationHandler == null)
						{
							iconAnimationHandler = tk = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(animation =>
							{
								Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(animation, __settings);
								// Targets the icon presenter's Foreground, the same part and
								// property the pressed state animates.
								Storyboard.SetTargetName(animation, "PART_IconPresenter");
								Storyboard.SetTarget(animation, sh._PART_IconPresenterSubject);
								Storyboard.SetTargetProperty(animation, "Foreground");
							});
						}
						storyboard.Children.Add(GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(iconAnimation, iconAnimationHandler)));

						// The Selected state receives its storyboard only after all three
						// animations have been added.
						state.Storyboard = GlobalStaticResources.__PreserveProperties(storyboard);
					});
				}
			}
		}
	}
}
