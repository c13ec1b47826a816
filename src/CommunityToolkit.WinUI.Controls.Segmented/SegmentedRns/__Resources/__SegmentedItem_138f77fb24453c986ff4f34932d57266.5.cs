/*
 * Builds the PointerOver and Pressed visual states for a segmented item's control template. Each
 * method registers its state under a name in the shared name scope on mf, stores the state on
 * __that, and defers building the Storyboard until the state is first needed. Each Storyboard
 * holds three discrete object animations at time zero: the Background of PART_Root, and the
 * Foreground of PART_ContentPresenter and PART_IconPresenter, with each value taken from a theme
 * resource. The setup lambdas for the key frames and animations are cached in instance fields, so
 * later builds reuse the same delegates. Each key frame is also stored in a __that._component_N
 * field and given the shared name scope.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Text;
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem
		{
			internal sealed partial class aa
			{
				/// <summary>
				/// Sets up the PointerOver state that __p1 receives. The name is registered before
				/// the lazy builder is attached, so lookups for "PointerOver" succeed before any
				/// Storyboard exists.
				/// </summary>
				internal void pp(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					// Runs the template-member hook with the same __settings that every nested key
					// frame and animation below also receives.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("PointerOver", __p1);
					__that.PointerOver = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PointerOver");
					// The lambda runs only when the state's Storyboard is first needed, so items
					// that are never hovered never allocate these animations. It captures __p1,
					// which receives the finished Storyboard at the end.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () => {
						var s = __p1;
						var x = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
						var y = x.Children;
						var aa = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
						var by = aa.KeyFrames;
						var ac = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
						// A key time of zero ticks makes the discrete frame switch the value as
						// soon as the state begins, with no interpolation.
						ac.KeyTime = global::System.TimeSpan.FromTicks(0);
						// The background key-frame setup is cached in mt. On the first build mt is
						// null, so the handler is created, stored in mt and used. Later builds
						// take the stored delegate, which keeps one delegate per slot instead of
						// one per build.
						var ab = mt;
						global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12? d;
						if (ab == null)
						{
							mt = d = (dp) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(dp, __settings);
								// Keeps a reference to the key frame on __that. The frame then
								// gets the same name scope as the template, so names resolve
								// against the template's parts.
								__that._component_1 = dp;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_1, mf.__nameScope);
								// Applies the value as a theme resource, so the frame's brush is
								// resolved through the resource dictionary's parse context and can
								// follow theme changes rather than being fixed at build time.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(dp, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemBackgroundPointerOver", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							};
							ab = d;
						}
						by.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(ac, ab)));
						// The animation-targeting setup is cached in mu, using the same
						// null-check-then-store pattern as the key-frame handler above.
						var ae = mu;
						global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13? e;
						if (ae == null)
						{
							mu = e = (ad) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(ad, __settings);
								// Both the target name and the concrete object from mf are set.
								// The name stays available for lookup, and the direct reference
								// avoids resolving the part again when the state runs.
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(ad, "PART_Root");
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(ad, mf._PART_RootSubject);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(ad, "Background");
							};
							ae = e;
						}
						// The animation is added to the Storyboard only after its key frame and
						// targeting are applied, so it enters the children list already complete.
						y.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(aa, ae)));
						var wz = x.Children;
						var xa = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
						var xb = xa.KeyFrames;
						var xc = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
						xc.KeyTime = global::System.TimeSpan.FromTicks(0);
						// The local d is reused because this handler has the same delegate type as
						// the background key-frame handler. Its cache slot is mv.
						var xf = mv;
						if (xf == null)
						{
							mv = d = (xd) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xd, __settings);
								__that._component_3 = xd;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_3, mf.__nameScope);
								// The content foreground frame and the icon foreground frame below
								// use the same resource key, so the text and the icon change
								// colour together on hover.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(xd, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemForegroundPointerOver", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							};
							xf = d;
						}
						xb.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xc, xf)));
						// Targeting for the content presenter is cached in mw. The local e is
						// reused here because this handler has the same delegate type as the
						// root-targeting handler.
						var xg = mw;
						if (xg == null)
						{
							mw = e = (xe) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xe, __settings);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(xe, "PART_ContentPresenter");
								// PART_ContentPresenter is resolved from mf, matching the root
								// case, so the animation is bound directly to the presenter
								// object.
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(xe, mf._PART_ContentPresenterSubject);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(xe, "Foreground");
							};
							xg = e;
						}
						wz.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xa, xg)));
						var xj = x.Children;
						var xk = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
						var xl = xk.KeyFrames;
						var xm = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
						xm.KeyTime = global::System.TimeSpan.FromTicks(0);
						// The icon key-frame setup is cached in mx. Its frame is stored as
						// _component_4, separately from _component_3, so the two frames stay
						// distinct objects even though they share a resource key.
						var xp = mx;
						if (xp == null)
						{
							mx = d = (xn) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xn, __settings);
								__that._component_4 = xn;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_4, mf.__nameScope);
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(xn, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemForegroundPointerOver", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							};
							xp = d;
						}
						xl.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xm, xp)));
						// Targeting for the icon presenter is cached in my, and the animation is
						// aimed at PART_IconPresenter's Foreground.
						var xs = my;
						if (xs == null)
						{
							my = e = (xr) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xr, __settings);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(xr, "PART_IconPresenter");
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(xr, mf._PART_IconPresenterSubject);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(xr, "Foreground");
							};
							xs = e;
						}
						xj.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xk, xs)));
						// The Storyboard is assigned last, after all three animations are added.
						// The state therefore never exposes a partially filled Storyboard.
						s.Storyboard = global::GlobalStaticResources.__PreserveProperties(x);
					});
				}
				/// <summary>
				/// Sets up the Pressed state with the same steps as the PointerOver builder. It
				/// uses the pressed resource keys, its own cache fields na through nf, and
				/// key-frame components 5 to 7, so the two states share no cached handlers or
				/// frames.
				/// </summary>
				internal void pw(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registers "Pressed" in the same name scope as "PointerOver", so both states
					// can be found by name within one template instance.
					mf.__nameScope.RegisterName("Pressed", __p1);
					__that.Pressed = __p1;
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Pressed");
					// As with PointerOver, the press Storyboard is built on first use of the state
					// rather than when the template is applied.
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, () => {
						var s = __p1;
						var x = new global::Microsoft.UI.Xaml.Media.Animation.Storyboard();
						var y = x.Children;
						var aa = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
						var by = aa.KeyFrames;
						var ac = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
						ac.KeyTime = global::System.TimeSpan.FromTicks(0);
						// The background key-frame handler for the pressed state is cached in na.
						// The first build creates it, and later builds reuse it.
						var ab = na;
						global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12? d;
						if (ab == null)
						{
							na = d = (dp) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(dp, __settings);
								__that._component_5 = dp;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_5, mf.__nameScope);
								// The pressed background is resolved through the same
								// theme-resource path and parse context as the hover background,
								// only with the pressed key.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(dp, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemBackgroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							};
							ab = d;
						}
						by.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(ac, ab)));
						var ae = nb;
						global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13? e;
						if (ae == null)
						{
							// Root-targeting for the pressed state is cached in nb. It points at
							// PART_Root's Background, just as the hover state does.
							nb = e = (ad) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(ad, __settings);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(ad, "PART_Root");
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(ad, mf._PART_RootSubject);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(ad, "Background");
							};
							ae = e;
						}
						y.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(aa, ae)));
						var wz = x.Children;
						var xa = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
						var xb = xa.KeyFrames;
						var xc = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
						xc.KeyTime = global::System.TimeSpan.FromTicks(0);
						// The content-foreground key-frame handler for the pressed state is cached
						// in nc, and its frame is kept as _component_6.
						var xf = nc;
						if (xf == null)
						{
							nc = d = (xd) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xd, __settings);
								__that._component_6 = xd;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_6, mf.__nameScope);
								// The content presenter and the icon presenter both read the
								// pressed foreground key, so they change colour together on press.
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(xd, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemForegroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							};
							xf = d;
						}
						xb.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xc, xf)));
						// Targeting for the pressed content foreground is cached in nd.
						var xg = nd;
						if (xg == null)
						{
							nd = e = (xe) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xe, __settings);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(xe, "PART_ContentPresenter");
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(xe, mf._PART_ContentPresenterSubject);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(xe, "Foreground");
							};
							xg = e;
						}
						wz.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xa, xg)));
						var xj = x.Children;
						var xk = new global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames();
						var xl = xk.KeyFrames;
						var xm = new global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame();
						xm.KeyTime = global::System.TimeSpan.FromTicks(0);
						// The icon key-frame handler for the pressed state is cached in ne, and
						// its frame is kept as _component_7.
						var xp = ne;
						if (xp == null)
						{
							ne = d = (xn) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xn, __settings);
								__that._component_7 = xn;
								global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_7, mf.__nameScope);
								global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(xn, global::Microsoft.UI.Xaml.Media.Animation.ObjectKeyFrame.ValueProperty, "PivotItemForegroundPressed", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
							};
							xp = d;
						}
						xl.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xm, xp)));
						// Targeting for the pressed icon foreground is cached in nf, which
						// completes the three animations for the pressed state.
						var xs = nf;
						if (xs == null)
						{
							nf = e = (xr) =>
							{
								global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(xr, __settings);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetName(xr, "PART_IconPresenter");
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(xr, mf._PART_IconPresenterSubject);
								global::Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(xr, "Foreground");
							};
							xs = e;
						}
						xj.Add(global::GlobalStaticResources.__PreserveProperties(global::SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xk, xs)));
						// Publishes the finished press Storyboard to the state only after all
						// three animations have been added.
						s.Storyboard = global::GlobalStaticResources.__PreserveProperties(x);
					});
				}
			}
		}
	}
}
