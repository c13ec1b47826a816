/*
 * Materializes the elements of a segmented item's control template, one handler per element. Each
 * handler receives an element that has already been created, reports it through
 * MarkupHelper.OnTemplateMemberCreated with the shared settings, and, for named parts, registers
 * the name in the name scope reached through sh and stores the element on __that. Most handlers
 * then bind properties to the templated parent, set the base URI and call CreationComplete last.
 * The root grid handler also builds three visual state groups and attaches them to the grid. Every
 * handler reads __settings, and the named-part handlers dereference sh and __that, so all three
 * must be assigned before any handler runs.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
		public partial class __ResDicΞ9_Sty_SetΞ3_Set_ValΞ0_ConTem
		{
			internal sealed partial class ak
			{
				/// <summary>
				/// Passed unchanged to every OnTemplateMemberCreated call, so each element of one
				/// template instance is reported with the same materialization settings.
				/// </summary>
				public global::Uno.UI.TemplateMaterializationSettings __settings;
				/// <summary>
				/// Receives the created parts (PART_IconPresenter, PART_IconBox,
				/// PART_ContentPresenter, ContentHolder, PART_Root, IconOnLeft). A null value here
				/// makes the first named-part handler throw a NullReferenceException.
				/// </summary>
				public global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.__SegmentedItem_138f77fb24453c986ff4f34932d57266.__ResDicΞ9_Sty_SetΞ3_Set_ValΞ0_ConTem __that;
				/// <summary>
				/// Supplies the __nameScope that every named-part handler registers into.
				/// Registering the same name twice in one scope is left to RegisterName to handle.
				/// </summary>
				public global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.__SegmentedItem_138f77fb24453c986ff4f34932d57266.__ResDicΞ9_Sty_SetΞ3_Set_ValΞ0_ConTem sh;
				/// <summary>
				/// Delegate slots for the state and group handlers. ul fills si, sl, so, sp, sq,
				/// sx, te, tl, ts, tz, ua, ub, ud and ue with ??=, so calling ul more than once on
				/// the same instance reuses the delegates created on the first call.
				/// </summary>
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 si;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 sj;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 sk;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 sl;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 sm;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler2 sn;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 so;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 sp;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 sq;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 sr;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 ss;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 st;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 su;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 sv;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 sw;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 sx;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 sy;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 sz;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 ta;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tb;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tc;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 td;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 te;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tf;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tg;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 th;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 ti;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tj;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tk;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 tl;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tm;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tn;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 to;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tp;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tq;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tr;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 ts;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tt;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tu;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tv;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 tw;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler12 tx;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler13 ty;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 tz;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 ua;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 ub;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler16 uc;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 ud;
				public SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 ue;
				/// <summary>
				/// Assigns nothing, so __settings, sh and __that stay null until the caller sets
				/// them after construction.
				/// </summary>
				public ak()
				{
				}
				/// <summary>
				/// Only reports the column definition. It registers no name and sets no properties.
				/// </summary>
				internal void uf(global::Microsoft.UI.Xaml.Controls.ColumnDefinition __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
				}
				/// <summary>
				/// Same as uf for a second column definition. Keeping it separate lets each column
				/// get its own handler.
				/// </summary>
				internal void ug(global::Microsoft.UI.Xaml.Controls.ColumnDefinition __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
				}
				/// <summary>
				/// Sets up the icon presenter, which shows the templated parent's Icon.
				/// </summary>
				internal void uh(global::Microsoft.UI.Xaml.Controls.ContentPresenter __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// Registering the name in the shared scope makes the presenter findable by
					// name in this template instance, and the next line also exposes it directly
					// through the PART_IconPresenter field.
					sh.__nameScope.RegisterName("PART_IconPresenter", __p1);
					__that.PART_IconPresenter = __p1;
					// Binds Content to the templated parent's Icon through a TemplatedParent
					// relative source, so changing Icon on the item changes what this presenter
					// shows without rebuilding the template.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "Icon", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					// Binds Foreground to the parent's Foreground, so the icon takes its color
					// from the item and follows it when visual states change the item's
					// Foreground.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					// Relative URIs used by this element resolve against the base URI set here.
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					// Called last, after the name, bindings and base URI are in place, so the
					// element is complete only once all of them are set.
					__p1.CreationComplete();
				}
				/// <summary>
				/// Sets up the Viewbox that holds the icon. It only gets a name, a field and a base
				/// URI, with no bindings, so its size comes from the template's own settings.
				/// </summary>
				internal void ui(global::Microsoft.UI.Xaml.Controls.Viewbox __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					sh.__nameScope.RegisterName("PART_IconBox", __p1);
					__that.PART_IconBox = __p1;
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}
				/// <summary>
				/// Sets up the main content presenter, which shows the item's Content with the
				/// item's font and brush settings.
				/// </summary>
				internal void uj(global::Microsoft.UI.Xaml.Controls.ContentPresenter __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					sh.__nameScope.RegisterName("PART_ContentPresenter", __p1);
					__that.PART_ContentPresenter = __p1;
					// Grid columns are zero-based, so column 1 places the presenter in the second
					// column of its parent grid, leaving column 0 free.
					global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
					// BackgroundSizing, Content, ContentTransitions, FontWeight and Foreground are
					// each bound one-to-one to the same-named property on the templated parent, so
					// setting any of them on the item flows here.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.BackgroundSizingProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "BackgroundSizing", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "Content", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTransitionsProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "ContentTransitions", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.FontWeightProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "FontWeight", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}
				/// <summary>
				/// Sets up the inner grid named ContentHolder that holds the presenters.
				/// </summary>
				internal void uk(global::Microsoft.UI.Xaml.Controls.Grid __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					sh.__nameScope.RegisterName("ContentHolder", __p1);
					__that.ContentHolder = __p1;
					// Binds Margin to the parent's Padding rather than to Padding, so the item's
					// Padding becomes space around this inner grid. For example, a Padding of 12,4
					// gives 12 pixels left and right and 4 top and bottom around the content.
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "Padding", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}
				/// <summary>
				/// Sets up the root grid. It binds the background and corner settings to the
				/// parent, marks the grid as the focus target and attaches the visual state groups.
				/// </summary>
				internal void ul(global::Microsoft.UI.Xaml.Controls.Grid __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					// The same grid is stored twice, once as _component_0 and once as PART_Root
					// below, so either field reaches the root.
					__that._component_0 = __p1;
					sh.__nameScope.RegisterName("PART_Root", __p1);
					__that.PART_Root = __p1;
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "Background", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Grid.BackgroundSizingProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "BackgroundSizing", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					// Resolves the brush transition by key once, when the element is created. A
					// resource of another type makes the cast throw InvalidCastException.
					__p1.BackgroundTransition = (global::Microsoft.UI.Xaml.BrushTransition)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic( @"SegmentedItemBackgroundBrushTransition", typeof(global::Microsoft.UI.Xaml.BrushTransition), GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
					// Marks this grid as the element that draws the control's focus visual,
					// instead of the control's outer bounds.
					global::Microsoft.UI.Xaml.Controls.Control.SetIsTemplateFocusTarget(__p1, true);
					global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Grid.CornerRadiusProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath) "CornerRadius", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)});
					global::Microsoft.UI.Xaml.Controls.Grid rootGrid = __p1;
					// Sized 3 to hold exactly the three groups built below, filled in order at
					// indexes 0, 1 and 2.
					global::Microsoft.UI.Xaml.VisualStateGroup[] groups = new global::Microsoft.UI.Xaml.VisualStateGroup[3];
					global::Microsoft.UI.Xaml.VisualStateGroup[] firstTarget = groups;
					int firstIndex = 0;
					global::Microsoft.UI.Xaml.VisualStateGroup firstGroup = new global::Microsoft.UI.Xaml.VisualStateGroup();
					// Each state is created fresh and passed with its handler to the XamlApply
					// extension. The ??= builds each delegate only on the first call and reuses it
					// after that.
					firstGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), si ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(um))));
					firstGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), sl ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(un))));
					firstGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), so ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(uq))));
					// The first group holds three states. The group is then itself passed through
					// XamlApply with its own handler before it goes into slot 0.
					firstTarget[firstIndex] = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualStateGroup>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(firstGroup, sp ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(ut)));
					global::Microsoft.UI.Xaml.VisualStateGroup[] secondTarget = groups;
					int secondIndex = 1;
					global::Microsoft.UI.Xaml.VisualStateGroup secondGroup = new global::Microsoft.UI.Xaml.VisualStateGroup();
					// The second group holds six states. Each has a separate handler delegate,
					// cached in its own field.
					secondGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), sq ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(uu))));
					secondGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), sx ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(uv))));
					secondGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), te ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(vc))));
					secondGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), tl ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(vj))));
					secondGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), ts ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(vq))));
					secondGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), tz ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(vx))));
					// The finished second group goes into slot 1 only after all six states have
					// been added.
					secondTarget[secondIndex] = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualStateGroup>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(secondGroup, ua ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(we)));
					global::Microsoft.UI.Xaml.VisualStateGroup[] thirdTarget = groups;
					int thirdIndex = 2;
					global::Microsoft.UI.Xaml.VisualStateGroup thirdGroup = new global::Microsoft.UI.Xaml.VisualStateGroup();
					// The third group holds two states.
					thirdGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), ub ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(wf))));
					thirdGroup.States.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualState>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(new global::Microsoft.UI.Xaml.VisualState(), ud ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(wg))));
					thirdTarget[thirdIndex] = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.VisualStateGroup>(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(thirdGroup, ue ??= new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(wi)));
					// Attached only after all three slots are filled, so the VisualStateManager
					// receives the complete array with no null entries. States can only be found
					// on this grid from here on.
					global::Microsoft.UI.Xaml.VisualStateManager.SetVisualStateGroups(rootGrid, groups);
					// Base URI and CreationComplete come after the state groups, so the grid is
					// complete only once its states are attached.
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
					__p1.CreationComplete();
				}
				/// <summary>
				/// Handles one visual state. It registers the state as IconOnLeft, stores it on
				/// __that and records the x:Name.
				/// </summary>
				internal void um(global::Microsoft.UI.Xaml.VisualState __p1)
				{
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
					sh.__nameScope.RegisterName("IconOnLeft", __p1);
					__that.IconOnLeft = __p1;
					// Sets the x:Name on the state itself as well as in the scope, so the state
					// carries its own name, the one the visual state manager uses to find it.
					global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "IconOnLeft");
				}
			}
		}
	}
}
