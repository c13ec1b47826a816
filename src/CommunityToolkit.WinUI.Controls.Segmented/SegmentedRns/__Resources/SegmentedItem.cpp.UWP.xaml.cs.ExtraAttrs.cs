/*
 * Builds the root Grid of a control template and its visual states, in the Grid setup method and
 * the state callbacks it hands out. The Grid method registers the Grid as PART_Root, binds its
 * Background and CornerRadius to the templated parent, and builds four VisualStateGroup objects.
 * Each state and group is given a callback that registers its name and stores it on __that. Some
 * states attach setters that act on mf._PART_PillSubject, mf._PART_ContentPresenterSubject or
 * mf._PART_IconBoxSubject. Every handler delegate is cached in a field and created only when that
 * field is still null.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	#pragma warning disable CS0067
	using System;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Concurrent;
	using Uno;
	using Uno.Foundation.Logging;
	using Uno.UI;
	using Uno.UI.Xaml.Controls;
	using Uno.UI.Xaml;
	using Windows.UI;
	using Windows.UI.Text;
	using Microsoft.UI.Text;
	using Windows.UI.Core;
	using Windows.Foundation;
	using Windows.Foundation.Collections;
	using Microsoft.UI.Xaml;
	using Microsoft.UI.Xaml.Automation;
	using Microsoft.UI.Xaml.Automation.Peers;
	using Microsoft.UI.Xaml.Controls;
	using Microsoft.UI.Xaml.Controls.Primitives;
	using Microsoft.UI.Xaml.Data;
	using Microsoft.UI.Xaml.Documents;
	using Microsoft.UI.Xaml.Input;
	using Microsoft.UI.Xaml.Media;
	using Microsoft.UI.Xaml.Media.Animation;
	using Microsoft.UI.Xaml.Shapes;
	using global::Microsoft.UI.Xaml;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Threading.Tasks;
	using global::Microsoft.UI.Xaml;
	using global::Microsoft.UI.Xaml.Controls;
	using global::Microsoft.UI.Xaml.Data;
	using global::Microsoft.UI.Xaml.Shapes;
	using global::Windows.UI.Text;	
	partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public partial class __ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem
		{
			internal sealed partial class aa
			{
				/// <summary>
				/// Sets up the template's root Grid: it runs the member-created hook, registers and
				/// stores the Grid, and binds two properties. It then attaches the four visual
				/// state groups and finishes by setting the base URI and calling CreationComplete.
				/// Each state and group object is created here, but its naming and setters come
				/// from the callbacks built below (pc, pd, ph and the rest).
				/// </summary>
				internal void pb(global::Microsoft.UI.Xaml.Controls.Grid __p1)
				{
					// This runs first, before the Grid is named or bound, so the hook sees the new
					// element before any template-specific state is added. The state and group
					// callbacks below follow the same order.
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// _PART_Root
					mf.__nameScope.RegisterName("PART_Root", __p1);
					// The Grid is registered under "PART_Root" in mf.__nameScope, so a lookup by
					// that name resolves to it, and it is also kept in a field on __that for
					// direct access.
					__that.PART_Root = __p1;
					// @Background
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
						__p1,
						global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty,
						new global::Microsoft.UI.Xaml.Data.Binding()
						{
							// {Binding}
							Path = (global::Microsoft.UI.Xaml.PropertyPath) "Background",
							RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
						}
					);
					// @IsTemplateFocusTarget
					global::Microsoft.UI.Xaml.Controls.Control.SetIsTemplateFocusTarget(
						__p1,
						true
					);
					// @CornerRadius
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
						__p1,
						global::Microsoft.UI.Xaml.Controls.Grid.CornerRadiusProperty,
						new global::Microsoft.UI.Xaml.Data.Binding()
						{
							// {Binding}
							Path = (global::Microsoft.UI.Xaml.PropertyPath) "CornerRadius",
							RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)
						}
					);
					#region _PART_Root.VisualStateGroups
					// dp is just another reference to __p1 and receives the finished group array
					// at the end of this region.
					global::Microsoft.UI.Xaml.Controls.Grid dp = __p1;
					// The array has room for exactly four groups. @in, xl, yg and zq all refer to
					// this same array, so slots 0 to 3 are filled through different names. All
					// four slots must be set before SetVisualStateGroups is called.
					global::Microsoft.UI.Xaml.VisualStateGroup[] @if = new global::Microsoft.UI.Xaml.VisualStateGroup[4];
					global::Microsoft.UI.Xaml.VisualStateGroup[] @in = @if;
					// Slot index for the first group. The later groups use the constants xm = 1,
					// yh = 2 and zr = 3.
					int @is = 0;
					global::Microsoft.UI.Xaml.VisualStateGroup on = new global::Microsoft.UI.Xaml.VisualStateGroup();
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> @or = on.States;
					global::Microsoft.UI.Xaml.VisualState wz = new global::Microsoft.UI.Xaml.VisualState();
					// Caches the handler that wraps pc in the field mg. The first time through, mg
					// is null and a new XamlApplyHandler10 is created. Later passes with the same
					// aa instance reuse it, so no new delegate is allocated per template.
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 xc = mg;
					if (xc == null)
					{
						mg = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(pc);
						xc = mg;
					}
					// The new VisualState and its handler are passed to the apply helper, and the
					// returned state goes into group 0's States. States are added in order, so
					// Horizontal comes before Vertical.
					@or.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(wz, xc)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> xd = on.States;
					global::Microsoft.UI.Xaml.VisualState xe = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 xh = mk;
					if (xh == null)
					{
						mk = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(pd);
						xh = mk;
					}
					xd.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xe, xh)));
					// The group's own handler (ph, cached in ml) is applied only after both states
					// are in States. Because of that, the group is named and stored on __that with
					// its states already present.
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 xk = ml;
					if (xk == null)
					{
						ml = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(ph);
						xk = ml;
					}
					// Group 0 holds two states, Horizontal (pc) and Vertical (pd), and goes into
					// slot 0.
					@in[@is] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(on, xk));
					global::Microsoft.UI.Xaml.VisualStateGroup[] xl = @if;
					// Group 1 holds three states: IconLeft (pi), IconOnly (pj) and ContentOnly
					// (pl). Its group callback is pn.
					int xm = 1;
					global::Microsoft.UI.Xaml.VisualStateGroup xn = new global::Microsoft.UI.Xaml.VisualStateGroup();
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> xo = xn.States;
					global::Microsoft.UI.Xaml.VisualState xp = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 xs = mm;
					if (xs == null)
					{
						mm = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(pi);
						xs = mm;
					}
					xo.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xp, xs)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> xt = xn.States;
					global::Microsoft.UI.Xaml.VisualState xu = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 xx = mo;
					if (xx == null)
					{
						mo = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(pj);
						xx = mo;
					}
					xt.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xu, xx)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> xy = xn.States;
					global::Microsoft.UI.Xaml.VisualState xz = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 yc = mq;
					if (yc == null)
					{
						mq = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(pl);
						yc = mq;
					}
					xy.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xz, yc)));
					// As with group 0, the group callback pn, cached in mr, runs after all three
					// states are added.
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 yf = mr;
					if (yf == null)
					{
						mr = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(pn);
						yf = mr;
					}
					xl[xm] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(xn, yf));
					global::Microsoft.UI.Xaml.VisualStateGroup[] yg = @if;
					// Group 2 holds six states. Their callbacks are po, pp, pw, qd, qo and qz, and
					// its group callback is rk. Only po (Normal) is defined here.
					int yh = 2;
					global::Microsoft.UI.Xaml.VisualStateGroup yi = new global::Microsoft.UI.Xaml.VisualStateGroup();
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> yj = yi.States;
					global::Microsoft.UI.Xaml.VisualState yk = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 yn = ms;
					if (yn == null)
					{
						ms = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(po);
						yn = ms;
					}
					yj.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(yk, yn)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> yo = yi.States;
					global::Microsoft.UI.Xaml.VisualState yp = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 ys = mz;
					if (ys == null)
					{
						mz = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(pp);
						ys = mz;
					}
					yo.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(yp, ys)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> yt = yi.States;
					global::Microsoft.UI.Xaml.VisualState yu = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 yx = ng;
					if (yx == null)
					{
						ng = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(pw);
						yx = ng;
					}
					yt.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(yu, yx)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> yy = yi.States;
					global::Microsoft.UI.Xaml.VisualState yz = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 zc = nr;
					if (zc == null)
					{
						nr = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(qd);
						zc = nr;
					}
					yy.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(yz, zc)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> zd = yi.States;
					global::Microsoft.UI.Xaml.VisualState ze = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 zh = oc;
					if (zh == null)
					{
						oc = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(qo);
						zh = oc;
					}
					zd.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(ze, zh)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> zi = yi.States;
					global::Microsoft.UI.Xaml.VisualState zj = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 zm = oo;
					if (zm == null)
					{
						oo = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(qz);
						zm = oo;
					}
					zi.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(zj, zm)));
					// The handler for rk is created or reused only after all six states are in
					// yi.States.
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 zp = op;
					if (zp == null)
					{
						op = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(rk);
						zp = op;
					}
					yg[yh] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(yi, zp));
					global::Microsoft.UI.Xaml.VisualStateGroup[] zq = @if;
					// Group 3 holds two states with callbacks rl and rm, and its group callback is
					// ro. It goes into the last slot, index 3.
					int zr = 3;
					global::Microsoft.UI.Xaml.VisualStateGroup zs = new global::Microsoft.UI.Xaml.VisualStateGroup();
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> zt = zs.States;
					global::Microsoft.UI.Xaml.VisualState zu = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 zx = oq;
					if (zx == null)
					{
						oq = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(rl);
						zx = oq;
					}
					zt.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(zu, zx)));
					global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> zy = zs.States;
					global::Microsoft.UI.Xaml.VisualState zz = new global::Microsoft.UI.Xaml.VisualState();
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 aac = ot;
					if (aac == null)
					{
						ot = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(rm);
						aac = ot;
					}
					zy.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(zz, aac)));
					global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 aaf = ou;
					if (aaf == null)
					{
						ou = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(ro);
						aaf = ou;
					}
					zq[zr] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(zs, aaf));
					// Attaches all four groups to the root Grid at once. This runs after every
					// slot of @if has been filled.
					global::Microsoft.UI.Xaml.VisualStateManager.SetVisualStateGroups(
						dp,
						@if
					);
					#endregion
					// The base URI is set on the Grid once the bindings and visual state groups
					// are in place.
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					// This is the final step for the Grid. It follows every property, binding and
					// state group assignment above, so it marks the Grid as fully set up.
					__p1.CreationComplete();
				}
				/// <summary>
				/// Callback for the first orientation state. It only names the state "Horizontal",
				/// registers it in the name scope and stores it on __that. It adds no setters, so
				/// entering it simply removes whatever the Vertical setters applied.
				/// </summary>
				internal void pc(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Horizontal
					mf.__nameScope.RegisterName("Horizontal", __p1);
					__that.Horizontal = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Horizontal");
				}
				/// <summary>
				/// Callback for the "Vertical" state. It names, registers and stores the state like
				/// pc does, then supplies its setters through SetVisualStateLazy.
				/// </summary>
				internal void pd(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Vertical
					mf.__nameScope.RegisterName("Vertical", __p1);
					__that.Vertical = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Vertical");
					// The three setters are built inside this delegate, not directly in pd, so
					// calling pd does not itself create the Setter objects. Each setter handler is
					// cached in its own field (mh, mi, mj).
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(
						__p1,
						() =>
						{
							#region __p1.Setters
							global::Microsoft.UI.Xaml.SetterBaseCollection e = __p1.Setters;
							global::Microsoft.UI.Xaml.Setter s = new global::Microsoft.UI.Xaml.Setter();
							// The Target pairs the element mf._PART_PillSubject with a property
							// path, so the setter acts on that element rather than on the state's
							// owner.
							s.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(mf._PART_PillSubject, (global::Microsoft.UI.Xaml.PropertyPath) "HorizontalAlignment");
							// The value is the text "Left" as written, not a typed
							// HorizontalAlignment value.
							s.Value = (global::System.Object) "Left";
							global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 @as = mh;
							if (@as == null)
							{
								// Each setter's handler only runs the member-created hook on the
								// Setter. Nothing else is configured per setter.
								mh = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2((x) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(x, __settings);
								});
								@as = mh;
							}
							e.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(s, @as)));
							global::Microsoft.UI.Xaml.SetterBaseCollection by = __p1.Setters;
							global::Microsoft.UI.Xaml.Setter @do = new global::Microsoft.UI.Xaml.Setter();
							@do.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(mf._PART_PillSubject, (global::Microsoft.UI.Xaml.PropertyPath) "VerticalAlignment");
							@do.Value = (global::System.Object) "Center";
							global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 @in = mi;
							if (@in == null)
							{
								mi = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2((y) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(y, __settings);
								});
								@in = mi;
							}
							by.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(@do, @in)));
							global::Microsoft.UI.Xaml.SetterBaseCollection @is = __p1.Setters;
							global::Microsoft.UI.Xaml.Setter on = new global::Microsoft.UI.Xaml.Setter();
							// This attached-property path goes through RenderTransform into
							// CompositeTransform.Rotation, so it only resolves if
							// mf._PART_PillSubject's RenderTransform is a CompositeTransform.
							on.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(mf._PART_PillSubject, (global::Microsoft.UI.Xaml.PropertyPath) "(Microsoft.UI.Xaml:UIElement.RenderTransform).(Microsoft.UI.Xaml.Media:CompositeTransform.Rotation)");
							// A rotation of "90" turns the pill element by a quarter turn.
							// Together with Left and Center alignment, this lays it out along the
							// vertical axis.
							on.Value = (global::System.Object) "90";
							global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 xa = mj;
							if (xa == null)
							{
								mj = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2((dp) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(dp, __settings);
								});
								xa = mj;
							}
							@is.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(on, xa)));
							#endregion
						});
				}
				/// <summary>
				/// Callback for the first group. It names the group "SegmentedOrientationStates",
				/// registers it and stores it on __that, which gives the group a name to look up
				/// and to switch states by.
				/// </summary>
				internal void ph(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// SegmentedOrientationStates
					mf.__nameScope.RegisterName("SegmentedOrientationStates", __p1);
					__that.SegmentedOrientationStates = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "SegmentedOrientationStates");
				}
				/// <summary>
				/// Callback for "IconLeft". It only names, registers and stores the state. With no
				/// setters of its own, it shows both the icon box and the content presenter.
				/// </summary>
				internal void pi(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// IconLeft
					mf.__nameScope.RegisterName("IconLeft", __p1);
					__that.IconLeft = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "IconLeft");
				}
				/// <summary>
				/// Callback for "IconOnly". It names, registers and stores the state, then attaches
				/// one setter through SetVisualStateLazy.
				/// </summary>
				internal void pj(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// IconOnly
					mf.__nameScope.RegisterName("IconOnly", __p1);
					__that.IconOnly = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "IconOnly");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(
						__p1,
						() =>
						{
							#region __p1.Setters
							global::Microsoft.UI.Xaml.SetterBaseCollection e = __p1.Setters;
							global::Microsoft.UI.Xaml.Setter s = new global::Microsoft.UI.Xaml.Setter();
							// Collapsing mf._PART_ContentPresenterSubject hides the content and
							// leaves only the icon area visible.
							s.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(mf._PART_ContentPresenterSubject, (global::Microsoft.UI.Xaml.PropertyPath) "Visibility");
							s.Value = (global::System.Object) "Collapsed";
							global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 @as = mn;
							if (@as == null)
							{
								// This chained assignment stores the new handler in mn and @as at
								// once, which has the same effect as the two-step form used in pd.
								@as = mn = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2((x) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(x, __settings);
								});
							}
							e.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(s, @as)));
							#endregion
						});
				}
				/// <summary>
				/// Callback for "ContentOnly", the counterpart of IconOnly. Here the icon box is
				/// hidden instead of the content.
				/// </summary>
				internal void pl(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// ContentOnly
					mf.__nameScope.RegisterName("ContentOnly", __p1);
					__that.ContentOnly = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "ContentOnly");
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(
						__p1,
						() =>
						{
							#region __p1.Setters
							global::Microsoft.UI.Xaml.SetterBaseCollection e = __p1.Setters;
							global::Microsoft.UI.Xaml.Setter s = new global::Microsoft.UI.Xaml.Setter();
							// Collapsing mf._PART_IconBoxSubject removes the icon so that only the
							// content shows. Like "Left" earlier, the value "Collapsed" is given
							// as text.
							s.Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(mf._PART_IconBoxSubject, (global::Microsoft.UI.Xaml.PropertyPath) "Visibility");
							s.Value = (global::System.Object) "Collapsed";
							global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 @as = mp;
							if (@as == null)
							{
								@as = mp = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2((x) =>
								{
									global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(x, __settings);
								});
							}
							e.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(s, @as)));
							#endregion
						});
				}
				/// <summary>
				/// Callback for group 1. It names the group "SegmentedIconPositionStates",
				/// registers it in mf.__nameScope and stores it on __that. pn is applied only after
				/// IconLeft, IconOnly and ContentOnly have been added.
				/// </summary>
				internal void pn(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// SegmentedIconPositionStates
					mf.__nameScope.RegisterName("SegmentedIconPositionStates", __p1);
					__that.SegmentedIconPositionStates = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "SegmentedIconPositionStates");
				}
				/// <summary>
				/// Callback for "Normal", the first state of group 2. It only names, registers and
				/// stores the state and adds no setters, so entering it undoes what the other
				/// states in that group set.
				/// </summary>
				internal void po(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Normal
					mf.__nameScope.RegisterName("Normal", __p1);
					__that.Normal = __p1;
					// DependencyObject Name Registration
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Normal");
				}
			}
		}
	}
}
