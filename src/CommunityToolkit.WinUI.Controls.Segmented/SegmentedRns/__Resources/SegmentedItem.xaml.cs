/*
 * Builds the PointerOver visual state for a SegmentedItem template. The state is registered under
 * its name and stored on __that, then given a storyboard builder through
 * MarkupHelper.SetVisualStateLazy. When run, that builder makes one Storyboard with three
 * ObjectAnimationUsingKeyFrames, each holding a single discrete key frame at time zero whose value
 * comes from a theme resource. The animations set PART_Hover's Background and the Foreground of
 * PART_ContentPresenter and PART_IconPresenter, and their key frames share the name scope held by
 * dt.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem
		{
			internal sealed partial class m
			{
				/// <summary>
				/// Takes the freshly created VisualState and wires it up; its storyboard is not
				/// built here but handed to a builder callback.
				/// </summary>
				internal void iv(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// Applies the template settings to the state before it is named or stored, the
					// same first step each key frame and animation below also takes.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registering in dt.__nameScope lets lookups by "PointerOver" inside this
					// template resolve to this exact instance.
					dt.__nameScope.RegisterName("PointerOver", __p1);
					// The state is reachable both through the PointerOver member and through its
					// x:Name, which must match the name registered just above.
					__that.PointerOver = __p1; global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PointerOver");
					// Only the callback passed here builds the storyboard, so none of the
					// animation objects exist until MarkupHelper invokes it.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () =>
						{
							// Captures the state so the finished storyboard can be attached to it
							// at the end of the callback.
							var s = __p1;
							// All three animations are added to this one storyboard's Children, so
							// they start together when the state is entered.
							var x = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection y = x.Children;
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames @as = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection by = @as.KeyFrames;
							// A zero-tick KeyTime makes the discrete key frame take effect at the
							// very start of the animation, so the hover colour appears at once
							// with no transition.
							global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame @do = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame() { KeyTime = global::System.TimeSpan.FromTicks(0), };
							// The apply handler is read from eu and built only when eu is null,
							// then stored back, so repeated runs of this callback reuse one
							// delegate; XamlApply runs it on the key frame before the key frame is
							// added to its collection.
							global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 @in = eu; global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 d; if(@in is null) @in = eu = d = new global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(dp =>
							{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(dp, __settings);
							// Keeps a reference to the background key frame on __that as
							// _component_3.
							__that._component_3 = dp;
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_3, (global::Microsoft.UI.Xaml.Markup.INameScope)dt.__nameScope);
							// Sets the key frame's Value from the
							// SegmentedItemBackgroundPointerOver resource, looked up as a theme
							// resource with this resource dictionary's parse context.
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(dp, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemBackgroundPointerOver", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							}); by.Add(global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(@do.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(@in)));
							// Same caching pattern as above, through ev, for the handler that
							// configures the animation itself.
							global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 @or = ev; global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 e; if(@or is null) @or = ev = e = new global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(@if =>
							{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(@if, __settings);
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(@if, "PART_Hover");
							// The target is given both by name and by direct reference to
							// dt._PART_HoverSubject, so the animation does not depend on a name
							// lookup alone.
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(@if, dt._PART_HoverSubject);
							// This animation swaps the Background of PART_Hover, the only
							// background change in this state.
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(@if, "Background");
							}); y.Add(global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(@as.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(@or)));
							// Second animation, again in the same storyboard's Children.
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection wz = x.Children;
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames xa = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection xb = xa.KeyFrames;
							global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame xc = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame() { KeyTime = global::System.TimeSpan.FromTicks(0), };
							// Handler cached in ew; this key frame ends up on __that as
							// _component_4.
							global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 xf = ew; if(xf is null) xf = ew = d = new global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(@is =>
							{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(@is, __settings);
							__that._component_4 = @is;
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_4, (global::Microsoft.UI.Xaml.Markup.INameScope)dt.__nameScope);
							// Uses the SegmentedItemForegroundPointerOver resource; the icon
							// animation below reads the same key, so text and icon take the same
							// hover foreground.
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(@is, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundPointerOver", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							}); xb.Add(global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(xc.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xf)));
							// Handler cached in ex and reused on later runs.
							global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 xi = ex; if(xi is null) xi = ex = e = new global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(on =>
							{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(on, __settings);
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(on, "PART_ContentPresenter");
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(on, dt._PART_ContentPresenterSubject);
							// Targets the Foreground of PART_ContentPresenter, found through
							// dt._PART_ContentPresenterSubject or by name.
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(on, "Foreground");
							}); wz.Add(global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(xa.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xi)));
							// Third and last animation of the storyboard.
							global::Microsoft.UI.Xaml.Media.Animation.TimelineCollection xj = x.Children;
							global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames xk = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
							global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrameCollection xl = xk.KeyFrames;
							global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame xm = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame() { KeyTime = global::System.TimeSpan.FromTicks(0), };
							// Handler cached in ey; the key frame is stored as _component_5 and
							// joins the shared name scope.
							global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 xp = ey; if(xp is null) xp = ey = d = new global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12(xd =>
							{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xd, __settings);
							__that._component_5 = xd;
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_5, (global::Microsoft.UI.Xaml.Markup.INameScope)dt.__nameScope);
							// Same foreground resource as for the content presenter, resolved the
							// same way as a theme resource.
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(xd, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "SegmentedItemForegroundPointerOver", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							}); xl.Add(global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame>(xm.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xp)));
							// Handler cached in ez; it points the animation at the icon presenter.
							global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 xs = ez; if(xs is null) xs = ez = e = new global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13(xe =>
							{
							global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xe, __settings);
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(xe, "PART_IconPresenter");
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(xe, dt._PART_IconPresenterSubject);
							// Targets the Foreground of PART_IconPresenter through
							// dt._PART_IconPresenterSubject or by name.
							global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(xe, "Foreground");
							}); xj.Add(global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames>(xk.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xs)));
							// The storyboard is assigned only after all three animations have been
							// added, so the state receives it complete.
							s.Storyboard = global::__SegmentedItem_138f77fb24453c986ff4f34932d57266.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.Animation.Storyboard>(x);
						});
				}
			}
		}
	}
}
