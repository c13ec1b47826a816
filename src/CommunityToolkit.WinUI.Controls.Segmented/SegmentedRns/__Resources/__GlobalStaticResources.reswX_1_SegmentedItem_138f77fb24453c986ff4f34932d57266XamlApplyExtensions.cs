/*
 * Finishes setting up the parts of a segmented item's control template as each element is created.
 * Each method here receives one new element, reports it to the Uno markup helper with the shared
 * __settings, registers it under its template name in the name scope reached through dt, and
 * stores it in a matching field on __that. Parts that need it then get one-way bindings to
 * properties of the templated parent, and every method except the transform one ends by setting
 * the base URI and then calling CreationComplete. The Border and the root Grid also take a brush
 * transition looked up by key, and the pill Rectangle takes its Fill from a theme resource. The
 * root Grid method also builds four visual state groups, caching each handler delegate in a field
 * on first use, and attaches them to the grid.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Windows.UI;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Data;
using System;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Resources;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Shapes;

namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
    {
        public partial class __ResDicΞ7_Sty_SetΞ14_Set_ValΞ0_ConTem {
            internal sealed partial class m
            {
                /// <summary>
                /// Sets up the Border named PART_Hover, which takes its margin from the item
                /// through a converter, a brush transition resolved by key, and the item's corner
                /// radius. The step order seen here is shared by the other element methods: report
                /// the element, name it, bind or assign properties, set the base URI, and call
                /// CreationComplete last.
                /// </summary>
                internal void hk(global::Microsoft.UI.Xaml.Controls.Border __p1)
                {
                    // Runs before anything else touches the element and passes the __settings of
                    // this template pass, so the helper sees the element before any name, binding
                    // or resource has been added.
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    // _component_0, _component_1 and _component_2 are filled only by hk, hq and
                    // hr. These are the three methods here that also look up a resource by key.
                    __that._component_0 = __p1;
                    // Registering the string in the name scope held by dt lets a lookup of
                    // PART_Hover in that scope return this Border. The next line also keeps a
                    // direct reference on __that, so both paths reach the same object.
                    dt.__nameScope.RegisterName("PART_Hover", __p1);
                    __that.PART_Hover = __p1;
                    // The binding has no Path, so with a TemplatedParent source the value handed
                    // to the converter is the templated parent object itself rather than one of
                    // its properties. MarginConverter turns that object into this Border's Margin.
                    // The resolved resource is cast to IValueConverter, so a resource of any other
                    // type under that key throws InvalidCastException here.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty, new global::Microsoft.UI.Xaml.Data.Binding { RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("MarginConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext()) });
                    // Assigned once from a static lookup. The resolved BrushTransition is stored
                    // on the Border as it stands, and this assignment does not pick up a later
                    // change to the dictionary entry. The root grid in hr performs the same lookup
                    // with the same key.
                    __p1.BackgroundTransition = (global::Microsoft.UI.Xaml.BrushTransition)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("SegmentedItemBackgroundBrushTransition", typeof(global::Microsoft.UI.Xaml.BrushTransition), global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                    // The binding mode defaults to one-way, so a change to CornerRadius on the
                    // item updates this Border, but a change made on the Border does not flow back
                    // to the item.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Border.CornerRadiusProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "CornerRadius", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // Every element method here records the same __baseUri_ value as its element's
                    // base URI, except hp, whose transform is not a FrameworkElement.
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
                    // Called last, after the name, the bindings and the transition are in place.
                    __p1.CreationComplete();
                }
                /// <summary>
                /// Sets up the ContentPresenter named PART_IconPresenter. It presents the item's
                /// Icon as its content and uses the item's Foreground. It gets no _component_ field
                /// because nothing in it is resolved by key.
                /// </summary>
                internal void hl(global::Microsoft.UI.Xaml.Controls.ContentPresenter __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    dt.__nameScope.RegisterName("PART_IconPresenter", __p1);
                    __that.PART_IconPresenter = __p1;
                    // Icon is bound into Content, so any object the item holds as Icon is
                    // presented here. A null Icon leaves this presenter with no content.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Icon", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // Foreground is bound to the item directly, the same path that
                    // PART_ContentPresenter in hn binds, so the icon and the content follow one
                    // brush from the item.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
                    __p1.CreationComplete();
                }
                /// <summary>
                /// Sets up the Viewbox named PART_IconBox. It gets no bindings and no resources
                /// here, only its registered name, its field on __that and the base URI.
                /// </summary>
                internal void hm(global::Microsoft.UI.Xaml.Controls.Viewbox __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    dt.__nameScope.RegisterName("PART_IconBox", __p1);
                    __that.PART_IconBox = __p1;
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
                    __p1.CreationComplete();
                }
                /// <summary>
                /// Sets up the ContentPresenter named PART_ContentPresenter. It carries the item's
                /// Content together with four more of the item's properties, and each one is bound
                /// one-way from the templated parent.
                /// </summary>
                internal void hn(global::Microsoft.UI.Xaml.Controls.ContentPresenter __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    // The name is registered before any binding is attached, so the scope already
                    // holds the presenter while its properties are still at their defaults.
                    dt.__nameScope.RegisterName("PART_ContentPresenter", __p1);
                    __that.PART_ContentPresenter = __p1;
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.BackgroundSizingProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "BackgroundSizing", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // Content and Icon go through separate presenters, this one and
                    // PART_IconPresenter in hl, and each is bound to its own path on the item.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Content", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // The item's transition collection is passed straight through, so transitions
                    // set on the item apply when this presenter's content changes.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTransitionsProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "ContentTransitions", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // FontWeight is bound here and not in hl, so the icon presenter gets no weight
                    // from the item through this template.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.FontWeightProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "FontWeight", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
                    __p1.CreationComplete();
                }
                /// <summary>
                /// Sets up the StackPanel named ContentHolder. Unlike the other named parts, its
                /// name has no PART_ prefix. It gets only its name, its field on __that and the
                /// base URI.
                /// </summary>
                internal void ho(global::Microsoft.UI.Xaml.Controls.StackPanel __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    // Registered under exactly this string, so a lookup in the scope must use
                    // ContentHolder, not a PART_ form.
                    dt.__nameScope.RegisterName("ContentHolder", __p1);
                    __that.ContentHolder = __p1;
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
                    __p1.CreationComplete();
                }
                /// <summary>
                /// Sets up the CompositeTransform named PillTransform. A transform is not a
                /// FrameworkElement, so this method has no SetBaseUri or CreationComplete step. The
                /// transform is only reported, named and stored on __that.
                /// </summary>
                internal void hp(global::Microsoft.UI.Xaml.Media.CompositeTransform __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    dt.__nameScope.RegisterName("PillTransform", __p1);
                    __that.PillTransform = __p1;
                }
                /// <summary>
                /// Sets up the Rectangle named PART_Pill, whose Fill comes from a theme resource
                /// rather than from a binding to the item.
                /// </summary>
                internal void hq(global::Microsoft.UI.Xaml.Shapes.Rectangle __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    // Stored before the name is registered, following the same order as hk and hr.
                    __that._component_1 = __p1;
                    dt.__nameScope.RegisterName("PART_Pill", __p1);
                    __that.PART_Pill = __p1;
                    // Passes the key with isThemeResourceExtension set to true, which marks Fill
                    // as a theme resource. By contrast, hk and hr assign a BrushTransition value
                    // that is resolved once. isHotReloadSupported is false for this reference.
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Shapes.Shape.FillProperty, "SegmentedPillBackground", isThemeResourceExtension: true, isHotReloadSupported: false, global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
                    __p1.CreationComplete();
                }
                /// <summary>
                /// Sets up the Grid named PART_Root. It binds five of the item's properties, takes
                /// the shared brush transition, and is marked as the template's focus target. It
                /// then receives four visual state groups holding 2, 4, 6 and 2 states, 14 in all.
                /// </summary>
                internal void hr(global::Microsoft.UI.Xaml.Controls.Grid __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    __that._component_2 = __p1;
                    dt.__nameScope.RegisterName("PART_Root", __p1);
                    __that.PART_Root = __p1;
                    // Only VerticalAlignment is bound on the root; HorizontalAlignment is left at
                    // the grid's default.
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.FrameworkElement.VerticalAlignmentProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "VerticalAlignment", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Panel.BackgroundProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Background", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // Uses the same key and the same one-time static lookup as the Border in hk.
                    __p1.BackgroundTransition = (global::Microsoft.UI.Xaml.BrushTransition)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("SegmentedItemBackgroundBrushTransition", typeof(global::Microsoft.UI.Xaml.BrushTransition), global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.ResourceDictionarySingleton__SegmentedItem_138f77fb24453c986ff4f34932d57266.GetParseContext());
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Grid.BorderBrushProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "BorderBrush", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Grid.BorderThicknessProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "BorderThickness", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // Marks this grid as the element around whose bounds the system focus visual
                    // is drawn when the item has keyboard focus, instead of the item's own bounds.
                    global::Microsoft.UI.Xaml.Controls.Control.SetIsTemplateFocusTarget(__p1, true);
                    global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(__p1, global::Microsoft.UI.Xaml.Controls.Grid.CornerRadiusProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "CornerRadius", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource { Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent } });
                    // rootGrid is another name for __p1; the groups built below are attached to it
                    // near the end.
                    global::Microsoft.UI.Xaml.Controls.Grid rootGrid = __p1;
                    // The length 4 must equal the number of groups written below at indexes 0 to
                    // 3. Adding a group without enlarging the array throws
                    // IndexOutOfRangeException, and dropping one leaves a null slot in the array
                    // handed to SetVisualStateGroups.
                    global::Microsoft.UI.Xaml.VisualStateGroup[] groups = new global::Microsoft.UI.Xaml.VisualStateGroup[4];
                    // groups0 to groups3 all refer to this same array, so each block below fills
                    // one slot of groups.
                    global::Microsoft.UI.Xaml.VisualStateGroup[] groups0 = groups;
                    int index0 = 0;
                    // Group 0 gets two states. Each state is created empty and passed with its
                    // handler to the _XamlApply extension. The result is wrapped by
                    // __PreserveProperties and added to the group's States.
                    global::Microsoft.UI.Xaml.VisualStateGroup group0 = new global::Microsoft.UI.Xaml.VisualStateGroup();
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states0_0 = group0.States;
                    global::Microsoft.UI.Xaml.VisualState state0_0 = new global::Microsoft.UI.Xaml.VisualState();
                    // The delegate is read from du. When du is still null, a new delegate around
                    // hs is created and stored back, so later passes through this code that read
                    // du reuse it instead of allocating another.
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler0_0 = du;
                    // stateHandler only carries the chained assignment into whichever field was
                    // null, and every state block below reuses it the same way.
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 stateHandler;
                    if (handler0_0 == null)
                    {
                        du = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(hs);
                        handler0_0 = stateHandler;
                    }
                    // States are added in block order, so a state's position in the collection
                    // follows the order of these blocks.
                    states0_0.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state0_0, handler0_0)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states0_1 = group0.States;
                    global::Microsoft.UI.Xaml.VisualState state0_1 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler0_1 = dy;
                    if (handler0_1 == null)
                    {
                        dy = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(ht);
                        handler0_1 = stateHandler;
                    }
                    states0_1.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state0_1, handler0_1)));
                    // The group's handler follows the same null check and caching as the state
                    // handlers, here with dz and a delegate around hx.
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 groupHandler0 = dz;
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 groupHandler;
                    if (groupHandler0 == null)
                    {
                        dz = groupHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(hx);
                        groupHandler0 = groupHandler;
                    }
                    // The group is passed on only after both of its states are in States, so
                    // whatever receives it sees the filled collection. The wrapped result goes
                    // into slot 0.
                    groups0[index0] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(group0, groupHandler0));
                    global::Microsoft.UI.Xaml.VisualStateGroup[] groups1 = groups;
                    int index1 = 1;
                    // Group 1 holds four states, built the same way, with handlers cached in ea,
                    // en, ep and er.
                    global::Microsoft.UI.Xaml.VisualStateGroup group1 = new global::Microsoft.UI.Xaml.VisualStateGroup();
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states1_0 = group1.States;
                    global::Microsoft.UI.Xaml.VisualState state1_0 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler1_0 = ea;
                    if (handler1_0 == null)
                    {
                        ea = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(hy);
                        handler1_0 = stateHandler;
                    }
                    states1_0.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state1_0, handler1_0)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states1_1 = group1.States;
                    global::Microsoft.UI.Xaml.VisualState state1_1 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler1_1 = en;
                    if (handler1_1 == null)
                    {
                        en = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(hz);
                        handler1_1 = stateHandler;
                    }
                    states1_1.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state1_1, handler1_1)));
                    // The third state of group 1 follows the same pattern; a new state added here
                    // needs its own cache field and handler, like the others.
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states1_2 = group1.States;
                    global::Microsoft.UI.Xaml.VisualState state1_2 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler1_2 = ep;
                    if (handler1_2 == null)
                    {
                        ep = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(io);
                        handler1_2 = stateHandler;
                    }
                    states1_2.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state1_2, handler1_2)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states1_3 = group1.States;
                    global::Microsoft.UI.Xaml.VisualState state1_3 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler1_3 = er;
                    if (handler1_3 == null)
                    {
                        er = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(iq);
                        handler1_3 = stateHandler;
                    }
                    states1_3.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state1_3, handler1_3)));
                    // Group 1's own handler is cached in es and created around it when es is null.
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 groupHandler1 = es;
                    if (groupHandler1 == null)
                    {
                        es = groupHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(it);
                        groupHandler1 = groupHandler;
                    }
                    // Slot 1 is written only after all four of the group's states have been added.
                    groups1[index1] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(group1, groupHandler1));
                    global::Microsoft.UI.Xaml.VisualStateGroup[] groups2 = groups;
                    int index2 = 2;
                    // Group 2 is the largest, with six states whose handlers are cached in et, fa,
                    // fl, ga, gp and he.
                    global::Microsoft.UI.Xaml.VisualStateGroup group2 = new global::Microsoft.UI.Xaml.VisualStateGroup();
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states2_0 = group2.States;
                    global::Microsoft.UI.Xaml.VisualState state2_0 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler2_0 = et;
                    if (handler2_0 == null)
                    {
                        et = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(iu);
                        handler2_0 = stateHandler;
                    }
                    states2_0.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state2_0, handler2_0)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states2_1 = group2.States;
                    global::Microsoft.UI.Xaml.VisualState state2_1 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler2_1 = fa;
                    if (handler2_1 == null)
                    {
                        fa = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(iv);
                        handler2_1 = stateHandler;
                    }
                    states2_1.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state2_1, handler2_1)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states2_2 = group2.States;
                    global::Microsoft.UI.Xaml.VisualState state2_2 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler2_2 = fl;
                    if (handler2_2 == null)
                    {
                        fl = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(jc);
                        handler2_2 = stateHandler;
                    }
                    states2_2.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state2_2, handler2_2)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states2_3 = group2.States;
                    global::Microsoft.UI.Xaml.VisualState state2_3 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler2_3 = ga;
                    if (handler2_3 == null)
                    {
                        ga = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(jn);
                        handler2_3 = stateHandler;
                    }
                    states2_3.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state2_3, handler2_3)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states2_4 = group2.States;
                    global::Microsoft.UI.Xaml.VisualState state2_4 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler2_4 = gp;
                    if (handler2_4 == null)
                    {
                        gp = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(kc);
                        handler2_4 = stateHandler;
                    }
                    states2_4.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state2_4, handler2_4)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states2_5 = group2.States;
                    global::Microsoft.UI.Xaml.VisualState state2_5 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler2_5 = he;
                    if (handler2_5 == null)
                    {
                        he = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(kr);
                        handler2_5 = stateHandler;
                    }
                    states2_5.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state2_5, handler2_5)));
                    // Group 2's handler is kept in hf and created around lg on first use.
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 groupHandler2 = hf;
                    if (groupHandler2 == null)
                    {
                        hf = groupHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(lg);
                        groupHandler2 = groupHandler;
                    }
                    // Slot 2 receives group 2 once its six states are in place.
                    groups2[index2] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(group2, groupHandler2));
                    global::Microsoft.UI.Xaml.VisualStateGroup[] groups3 = groups;
                    int index3 = 3;
                    // Group 3 has two states, with handlers cached in hg and hi and its group
                    // handler in hj.
                    global::Microsoft.UI.Xaml.VisualStateGroup group3 = new global::Microsoft.UI.Xaml.VisualStateGroup();
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states3_0 = group3.States;
                    global::Microsoft.UI.Xaml.VisualState state3_0 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler3_0 = hg;
                    if (handler3_0 == null)
                    {
                        hg = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(lh);
                        handler3_0 = stateHandler;
                    }
                    states3_0.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state3_0, handler3_0)));
                    System.Collections.Generic.IList<global::Microsoft.UI.Xaml.VisualState> states3_1 = group3.States;
                    global::Microsoft.UI.Xaml.VisualState state3_1 = new global::Microsoft.UI.Xaml.VisualState();
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10 handler3_1 = hi;
                    if (handler3_1 == null)
                    {
                        hi = stateHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler10(li);
                        handler3_1 = stateHandler;
                    }
                    states3_1.Add(global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(state3_1, handler3_1)));
                    SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11 groupHandler3 = hj;
                    if (groupHandler3 == null)
                    {
                        hj = groupHandler = new SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.XamlApplyHandler11(lk);
                        groupHandler3 = groupHandler;
                    }
                    // The last slot, index 3, is filled here, so groups holds no null entries from
                    // this point.
                    groups3[index3] = global::CommunityToolkit.WinUI.Controls.SegmentedRns.GlobalStaticResources.__PreserveProperties(SegmentedItem_138f77fb24453c986ff4f34932d57266XamlApplyExtensions.SegmentedItem_138f77fb24453c986ff4f34932d57266_XamlApply(group3, groupHandler3));
                    // All four groups are attached together to the root grid, which is where the
                    // visual state manager looks up a control template's groups. This runs only
                    // after every slot of groups is filled.
                    global::Microsoft.UI.Xaml.VisualStateManager.SetVisualStateGroups(rootGrid, groups);
                    // As in the other element methods, the base URI and CreationComplete come
                    // after everything else, which here includes attaching the visual state
                    // groups.
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_SegmentedItem_138f77fb24453c986ff4f34932d57266);
                    __p1.CreationComplete();
                }
            }
        }
    }
}
