/*
 * Sets up the named parts of a SegmentedItem control template for Uno's XAML runtime. The outer
 * partial class holds a shared NameScope, one ComponentHolder for each numbered component and one
 * ElementNameSubject for each element name. The nested class aa holds the state its setup methods
 * share: the template settings, the instance mf whose name scope receives registrations, and the
 * instance __that whose fields receive the elements. Each setup method is passed one element,
 * reports it through MarkupHelper.OnTemplateMemberCreated, registers and stores it, applies
 * bindings or a theme resource, sets the base URI and calls CreationComplete last.
 * __UpdateBindingsAndResources then refreshes resource bindings on the numbered components,
 * including the Rectangle that pa stores as _component_0.
 */
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using Uno;
using Uno.Foundation;
using Uno.UI;
using Uno.UI.Extensions;
using Uno.UI.Services;
using Uno.UI.DataBinding;
using Uno.Extensions;
using Uno.Logging;
using Uno.Web.Query;
using Uno.Xml;
using Uno.UI.Data;
using Uno.UI.Xaml;
using Uno.UI.Xaml.Controls;
using Uno.UI.Helpers;
using Uno.UI.Helpers.Xaml;
using Uno.UI.Helpers.Json;
using Uno.UI.Xaml.Input;
using Uno.UI.Xaml.Media;
using Uno.UI.Xaml.Markup;
using Uno.UI.Xaml.Core;
using Uno.UI.Xaml.Documents;
using Uno.UI.Xaml.Shapes;
using Uno.UI.Xaml.Media.Animation;
using Uno.UI.Xaml.Navigation;
using Uno.UI.Media;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Input;
using Windows.UI.Popups;
using Windows.Globalization;
using Windows.Globalization.Collation;
using Windows.Globalization.DateTimeFormatting;
using Windows.Globalization.NumberFormatting;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Foundation.Metadata;
using Windows.Storage.Streams;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml.Markup;
using CommunityToolkit.WinUI.Controls.Segmented;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem
		{
			/// <summary>
			/// Twenty-four holders, numbered 0 to 23, each built with the argument true. They are
			/// declared in text order of their names (0, 1, 10 to 19, 2, 20 to 23, 3 to 9), so look
			/// a number up by its name rather than by its position in this list.
			/// </summary>
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_10_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_11_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_12_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_13_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_14_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_15_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_16_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_17_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_18_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_19_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_20_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_21_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_22_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_23_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_9_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(true);

			/// <summary>
			/// Name scope shared by the setup methods in aa, which reach it through mf. Each of the
			/// six part names (PART_IconPresenter, PART_IconBox, PART_ContentPresenter,
			/// ContentHolder, PillTransform, PART_Pill) is registered once in the code below.
			/// </summary>
			private Microsoft.UI.Xaml.NameScope __nameScope = new Microsoft.UI.Xaml.NameScope();

			/// <summary>
			/// One ElementNameSubject per element name, each built with false and a fixed string.
			/// The string is matched against element names exactly, so it must keep the same
			/// spelling and case as the name it refers to.
			/// </summary>
			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _CommonStatesSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "CommonStates" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _ContentHolderSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "ContentHolder" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _ContentOnlySubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "ContentOnly" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _DisabledSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "Disabled" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _DisabledStatesSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "DisabledStates" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _EnabledSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "Enabled" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _HorizontalSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "Horizontal" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _IconLeftSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "IconLeft" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _IconOnlySubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "IconOnly" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _NormalSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "Normal" );

			/// <summary>
			/// Its string is the same one ox registers for the main ContentPresenter.
			/// _PART_IconBoxSubject, _PART_IconPresenterSubject, _PART_PillSubject,
			/// _PillTransformSubject and _ContentHolderSubject likewise carry the names used by ow,
			/// ov, pa, oz and oy.
			/// </summary>
			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PART_ContentPresenterSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PART_ContentPresenter" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PART_IconBoxSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PART_IconBox" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PART_IconPresenterSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PART_IconPresenter" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PART_PillSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PART_Pill" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PART_RootSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PART_Root" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PillTransformSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PillTransform" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PointerOverSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PointerOver" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PointerOverSelectedSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PointerOverSelected" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PressedSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "Pressed" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _PressedSelectedSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "PressedSelected" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _SegmentedIconPositionStatesSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "SegmentedIconPositionStates" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _SegmentedOrientationStatesSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "SegmentedOrientationStates" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _SelectedSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "Selected" );

			private readonly Microsoft.UI.Xaml.Data.ElementNameSubject _VerticalSubject = new Microsoft.UI.Xaml.Data.ElementNameSubject( false, "Vertical" );

			/// <summary>
			/// Takes the shape of a FrameworkElement event handler (sender, args), but neither
			/// parameter is read. Across its twenty-three calls, every component from 0 to 23
			/// appears either as a first argument or, for _component_2, as the shared second
			/// argument.
			/// </summary>
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				// _component_0 is refreshed on its own. It is the Rectangle that pa stores, whose
				// Fill pa applied as a theme resource. If pa has not run, this field has not been
				// assigned by the code shown.
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				// Components 1 and 3 to 23 each pass _component_2 as the second argument, and
				// _component_2 is never refreshed as a first argument. If you renumber a
				// component, update both the line for that component and every line that passes it
				// as the second argument.
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_6, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_7, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_8, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_9, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_10, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_11, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_12, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_13, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_14, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_15, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_16, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_17, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_18, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_19, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_20, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_21, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_22, _component_2);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_23, _component_2);
			}

			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}

			public __ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem()
			{
			}
			internal sealed partial class aa
			{
				/// <summary>
				/// Settings passed to MarkupHelper.OnTemplateMemberCreated as the first step of
				/// every setup method below. Assign it before any of those methods is called so
				/// that each element is reported with these settings.
				/// </summary>
				public Uno.UI.TemplateMaterializationSettings __settings;

				/// <summary>
				/// Outer instance whose __nameScope receives every RegisterName call in the setup
				/// methods. Each method dereferences it, so a null value throws a
				/// NullReferenceException on the second step of any setup method.
				/// </summary>
				public __SegmentedItem_138f77fb24453c986ff4f34932d57266.__ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem mf;

				/// <summary>
				/// Outer instance whose fields receive the elements: PART_IconPresenter,
				/// PART_IconBox, PART_ContentPresenter, ContentHolder, PillTransform, PART_Pill and
				/// _component_0. This field is separate from mf. Names go into mf's scope and
				/// elements go into __that's fields, so both must be set before the setup methods
				/// run.
				/// </summary>
				public __SegmentedItem_138f77fb24453c986ff4f34932d57266.__ResDicΞ8_Sty_SetΞ2_Set_ValΞ0_ConTem __that;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 mg;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 mh;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 mi;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 mj;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 mk;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 ml;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 mm;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 mn;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 mo;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 mp;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 mq;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 mr;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 ms;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 mt;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 mu;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 mv;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 mw;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 mx;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 my;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 mz;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 na;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 nb;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 nc;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 nd;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 ne;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 nf;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 ng;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 nh;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 ni;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 nj;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 nk;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 nl;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 nm;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 nn;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 no;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 np;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 nq;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 nr;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 ns;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 nt;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 nu;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 nv;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 nw;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 nx;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 ny;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 nz;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 oa;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 ob;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 oc;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 od;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 oe;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler14 of;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler15 og;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 oh;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 oi;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 oj;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 ok;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 ol;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 om;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 oo;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 op;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 oq;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler16 os;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 ot;

				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 ou;

				/// <summary>
				/// Wires the icon presenter. Its Content comes from the templated control's Icon
				/// property, and its Foreground from the same control's Foreground. The icon
				/// therefore takes the text colour of the item it sits in.
				/// </summary>
				internal void ov(global::Microsoft.UI.Xaml.Controls.ContentPresenter __p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("PART_IconPresenter", __p1);
					__that.PART_IconPresenter = __p1;
					// Both bindings use RelativeSourceMode.TemplatedParent, so they resolve
					// against the control the template is applied to, not against a DataContext.
					// Each Path must name a property on that control, or the target value stays
					// unset.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "Icon", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent}}  );
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent}}  );
					// The base URI is set only after the bindings, and CreationComplete comes
					// last. The other FrameworkElement setups here close in the same order, so any
					// new property wiring belongs before these two calls.
					Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}

				/// <summary>
				/// The Viewbox part gets no bindings or resources: only its OnTemplateMemberCreated
				/// report, the PART_IconBox registration, the __that field, the base URI and
				/// CreationComplete.
				/// </summary>
				internal void ow(global::Microsoft.UI.Xaml.Controls.Viewbox __p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("PART_IconBox", __p1);
					__that.PART_IconBox = __p1;
					Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}

				/// <summary>
				/// Main content presenter. Five TemplatedParent bindings copy BackgroundSizing,
				/// Content, ContentTransitions, FontWeight and Foreground from the templated
				/// control. Each target property has the same name as its source path, so renaming
				/// either side leaves just that one value unset.
				/// </summary>
				internal void ox(global::Microsoft.UI.Xaml.Controls.ContentPresenter __p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("PART_ContentPresenter", __p1);
					__that.PART_ContentPresenter = __p1;
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.BackgroundSizingProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "BackgroundSizing", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent}}  );
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "Content", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent}}  );
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTransitionsProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "ContentTransitions", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent}}  );
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.FontWeightProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "FontWeight", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent}}  );
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = "Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent}}  );
					Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}

				/// <summary>
				/// The StackPanel is registered as ContentHolder and stored on __that under the
				/// same name. Like ow, it receives no bindings, only the base URI and
				/// CreationComplete.
				/// </summary>
				internal void oy(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					mf.__nameScope.RegisterName("ContentHolder", __p1);
					__that.ContentHolder = __p1;
					Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}

				/// <summary>
				/// CompositeTransform is a Transform, not a FrameworkElement. Its setup ends after
				/// registration and storage, with no base URI and no CreationComplete call, unlike
				/// the element setups around it.
				/// </summary>
				internal void oz(global::Microsoft.UI.Xaml.Media.CompositeTransform __p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registering the transform under PillTransform makes it findable by that name
					// in the shared scope, alongside the Rectangle named PART_Pill that pa sets
					// up.
					mf.__nameScope.RegisterName("PillTransform", __p1);
					__that.PillTransform = __p1;
				}

				/// <summary>
				/// Sets up the Rectangle and records it in two fields: _component_0, which
				/// __UpdateBindingsAndResources refreshes on its own, and PART_Pill.
				/// </summary>
				internal void pa(global::Microsoft.UI.Xaml.Shapes.Rectangle __p1)
				{
					Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// The Rectangle is stored as _component_0 before its name is registered. That
					// refresh call reads this field, so it only reaches the rectangle once pa has
					// run.
					__that._component_0 = __p1;
					mf.__nameScope.RegisterName("PART_Pill", __p1);
					__that.PART_Pill = __p1;
					// Fill is looked up by the key PivotItemPillBackground as a theme resource,
					// with hot reload off for this lookup, using the resource dictionary
					// singleton's parse context. The same key must exist in the resources that
					// lookup reaches.
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, "PivotItemPillBackground", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
					Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					// CreationComplete is called last, after the Fill resource and the base URI
					// are in place, matching the order used for the other elements.
					__p1.CreationComplete();
				}
			}
		}
	}
}
