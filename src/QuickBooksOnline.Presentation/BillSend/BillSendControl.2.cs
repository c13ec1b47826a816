/*
 * Builds the visual tree for one line item of a bill: a five-column Grid with four text cells
 * bound to PartNumber, Quantity, Cost and LineTotal, plus a small icon shown only when IsUnlinked
 * is true. Build creates each element and stores it in a component holder field. It then sets
 * bindings and resources and marks the element complete, and after that hooks the root's Loading
 * and Unloaded events and gives it a name scope. On Loading, a handler refreshes the resource
 * bindings of every element stored in a holder. A static factory in the outer class creates a new
 * row builder for each call, so each built row gets its own set of fields.
 */
namespace QuickBooksOnline.Presentation.BillSend {
    partial class BillSendControl {
        private partial class __BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77
        {

            public partial class __UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTem
            {

                /// <summary>
                /// Name scope created with each instance; it is only useful once attached to a root
                /// element that has no scope of its own.
                /// </summary>
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

                /// <summary>
                /// Each component is kept in a ComponentHolder created with isRoot: true, and the
                /// matching property casts the holder's Instance on every read, so storing an
                /// element of another type makes the getter throw InvalidCastException.
                /// </summary>
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_0 { get =>(global::Microsoft.UI.Xaml.Controls.FontIcon)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_1 { get =>(global::Microsoft.UI.Xaml.Controls.FontIcon)_component_1_Holder.Instance; set => _component_1_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_10_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                /// <summary>
                /// Component 10 is a Border and is declared between 1 and 2 because of text
                /// ordering of the numbers, but the refresh handler below walks the components in
                /// numeric order.
                /// </summary>
                private global::Microsoft.UI.Xaml.Controls.Border _component_10 { get =>(global::Microsoft.UI.Xaml.Controls.Border)_component_10_Holder.Instance; set => _component_10_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_2 { get =>(global::Microsoft.UI.Xaml.Controls.FontIcon)_component_2_Holder.Instance; set => _component_2_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_3 { get =>(global::Microsoft.UI.Xaml.Controls.FontIcon)_component_3_Holder.Instance; set => _component_3_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_4 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_4_Holder.Instance; set => _component_4_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_5 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_5_Holder.Instance; set => _component_5_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_6 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_6_Holder.Instance; set => _component_6_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_7 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_7_Holder.Instance; set => _component_7_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_8 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_8_Holder.Instance; set => _component_8_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_9_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_9 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_9_Holder.Instance; set => _component_9_Holder.Instance = value; }
                /// <summary>
                /// BillRowContainer is kept in the subject's ElementInstance rather than in a plain
                /// field, so it is read and written through this readonly subject.
                /// </summary>
                private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _BillRowContainerSubject=new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
                /// <summary>
                /// Getter casts the subject's ElementInstance back to Border; a value of another
                /// type would throw on read.
                /// </summary>
                private global::Microsoft.UI.Xaml.Controls.Border BillRowContainer{get=>(global::Microsoft.UI.Xaml.Controls.Border)_BillRowContainerSubject.ElementInstance;set=>_BillRowContainerSubject.ElementInstance=value;}


                /// <summary>
                /// Factory with the template signature (owner, settings): each call builds a new
                /// row-builder instance and returns the element from its Build, passing __owner
                /// through as the resource owner, so no state is shared between rows.
                /// </summary>
                private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                   => new __BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem().Build(__owner, __settings);



                /// <summary>
                /// Refreshes resource-backed values on all eleven components, 0 through 10, when
                /// the root starts loading, so resources resolved at build time are looked up
                /// again.
                /// </summary>
                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e) {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_6);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_7);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_8);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_9);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_10);
                }
                /// <summary>
                /// Empty handler: nothing is released on Unloaded.
                /// </summary>
                private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
                }

            }


            /// <summary>
            /// Trimming warnings IL2026 and IL2111 are suppressed, the type is hidden from
            /// IntelliSense, and CreateNewOnMetadataUpdate makes hot reload create a new type
            /// instead of patching this one in place.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            public class __UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem
            {
                /// <summary>
                /// Package root that the full base URI below extends.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77= "ms-appx:///QuickBooksOnline/";

                /// <summary>
                /// Full package URI of the XAML file; every element gets it through SetBaseUri, so
                /// relative URIs on these elements resolve against this file's folder.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 = "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml";

                /// <summary>
                /// Owner handed to Build; the Build parameter has the same name, so Build assigns
                /// it through this.
                /// </summary>
                private object __ResourceOwner_1;
                /// <summary>
                /// Root element of the built row; Build fills it from a local of the same name once
                /// the whole tree is complete.
                /// </summary>
                private global::Microsoft.UI.Xaml.UIElement __rootInstance;

                /// <summary>
                /// Name scope for this row; Build installs it on the root only when the root has
                /// none.
                /// </summary>
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

                /// <summary>
                /// Holders 0 to 3 hold the TextBlocks for grid columns 0 to 3, and holder 4 holds
                /// the FontIcon in column 4; the Loading handler reads them in that order.
                /// </summary>
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance; set => _component_1_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_2 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_2_Holder.Instance; set => _component_2_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_3 { get =>(global::Microsoft.UI.Xaml.Controls.TextBlock)_component_3_Holder.Instance; set => _component_3_Holder.Instance = value; }
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isRoot: true);
                /// <summary>
                /// Like the TextBlock properties above, this getter casts on every read, so the
                /// holder must only ever receive a FontIcon.
                /// </summary>
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_4 { get =>(global::Microsoft.UI.Xaml.Controls.FontIcon)_component_4_Holder.Instance; set => _component_4_Holder.Instance = value; }

                /// <summary>
                /// Builds the row in three stages: it constructs the Grid and its children, then it
                /// attaches the load and unload handlers, then it sets up the name scope. The
                /// returned element is what the caller places in the template.
                /// </summary>
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    
                    // __that is captured by the child callbacks to fill the holders, and __this is
                    // used for the event handlers; both refer to this same instance.
                    __UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem __that = this;
                    // The field must be written through this because the parameter of the same
                    // name hides it.
                    this.__ResourceOwner_1=__ResourceOwner_1;
                    var __this = this;
                
                    // The Grid's object initializer runs first, including its Children
                    // initializer, so every child's callback and CreationComplete run before the
                    // Grid's own callback. Columns: one star column and fixed widths of 80, 80, 80
                    // and 20. For example, at a Grid width of 400, 260 goes to the fixed columns
                    // and 4 gaps of 8 take 32, which leaves 108 for the part number. The padding
                    // puts 0 on the left and right and 2 on the top and bottom.
                    var __rootInstance =
                    global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                        global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
                        new global::Microsoft.UI.Xaml.Controls.Grid
                        {IsParsing = true
                        ,ColumnSpacing = 8d
                        ,Padding = new global::Microsoft.UI.Xaml.Thickness(0d, 2d)
                        ,ColumnDefinitions =
                        {
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {Width = new global::Microsoft.UI.Xaml.GridLength(1d, global::Microsoft.UI.Xaml.GridUnitType.Star)} ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {Width = new global::Microsoft.UI.Xaml.GridLength(80d, global::Microsoft.UI.Xaml.GridUnitType.Pixel)} ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {Width = new global::Microsoft.UI.Xaml.GridLength(80d, global::Microsoft.UI.Xaml.GridUnitType.Pixel)} ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {Width = new global::Microsoft.UI.Xaml.GridLength(80d, global::Microsoft.UI.Xaml.GridUnitType.Pixel)} ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                {Width = new global::Microsoft.UI.Xaml.GridLength(20d, global::Microsoft.UI.Xaml.GridUnitType.Pixel)} )},
                        Children =
                        {
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
                                    new global::Microsoft.UI.Xaml.Controls.TextBlock
                                    {IsParsing = true}, __p1 =>
                                    {
                                        // Stores the element in holder 0 so the Loading handler
                                        // can refresh it, then places it in the star-sized first
                                        // column.
                                        __that._component_0 = __p1;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
                                        // The binding has no Source, so PartNumber is read from
                                        // the element's inherited DataContext, which is the line
                                        // item bound to the row.
                                        __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"PartNumber" } );
                                        // Font size comes from a static, non-theme caption
                                        // resource looked up by key, and it is the same key for
                                        // all four text cells.
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                                        // Colour follows IsUnlinked through a converter looked up
                                        // as a static resource; the icon in column 4 binds the
                                        // same path, so the text colour and the icon change
                                        // together.
                                        __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsUnlinked", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LineLinkedBrush", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_) } );
                                        // Base URI is set before CreationComplete so that it is in
                                        // place when the element leaves its parsing state.
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 );
                                        // Ends the parsing state begun by IsParsing = true in the
                                        // initializer and must come after every property and
                                        // binding is set.
                                        __p1.CreationComplete();
                                    })
                             ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
                                    new global::Microsoft.UI.Xaml.Controls.TextBlock
                                    {IsParsing = true
                                    ,TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right} , __p1 =>
                                    {
                                        // Holder 1, column 1: the first of three right-aligned,
                                        // 80-pixel numeric cells.
                                        __that._component_1 = __p1;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                                        // Quantity passes through its own converter before
                                        // display, rather than the currency converter used by the
                                        // next two cells.
                                        __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Quantity", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("QuantityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_) } );
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 );
                                        __p1.CreationComplete();
                                    })
                             ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
                                    new global::Microsoft.UI.Xaml.Controls.TextBlock
                                    {IsParsing = true
                                    ,TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right} , __p1 =>
                                    {
                                        // Holder 2, column 2, right-aligned.
                                        __that._component_2 = __p1;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
                                        // Cost is formatted by the currency converter resource,
                                        // the same converter that formats LineTotal in the next
                                        // cell.
                                        __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Cost", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("CurrencyConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_) } );
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 );
                                        __p1.CreationComplete();
                                    })
                             ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
                                    new global::Microsoft.UI.Xaml.Controls.TextBlock
                                    {IsParsing = true
                                    ,TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right} , __p1 =>
                                    {
                                        // Holder 3, column 3, right-aligned.
                                        __that._component_3 = __p1;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 3);
                                        // Here the font size is applied before the Text binding,
                                        // the reverse of the other cells; the two calls set
                                        // different properties, so the order does not change the
                                        // result.
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                                        // LineTotal is bound independently of Quantity and Cost;
                                        // this cell shows the item's value and computes nothing
                                        // itself.
                                        __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"LineTotal", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("CurrencyConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_) } );
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 );
                                        __p1.CreationComplete();
                                    })
                             ),
                            global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(
                                global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
                                    new global::Microsoft.UI.Xaml.Controls.FontIcon
                                    {IsParsing = true
                                    ,Glyph = "\xE7BA"
                                    ,FontSize = 10d
                                    ,VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center} , __p1 =>
                                    {
                                        // Holder 4 takes the icon in the 20-pixel last column; its
                                        // size is fixed at 10 rather than read from the caption
                                        // resource.
                                        __that._component_4 = __p1;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 4);
                                        // Unlike the font sizes, this foreground is applied as a
                                        // theme resource (isThemeResourceExtension: true) and uses
                                        // IconElement's Foreground property.
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCautionBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
                                        // Visibility is driven by IsUnlinked through the
                                        // bool-to-visibility converter, so the icon only appears
                                        // for items that are not linked, while the column keeps
                                        // its 20 pixels either way.
                                        __p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsUnlinked", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_) } );
                                        // Tooltip is a fixed string literal, so it is not
                                        // localized through resources.
                                        global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Item not linked to QBO");
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 );
                                        __p1.CreationComplete();
                                    })
                             )}},x =>
                        {
                            // Callback for the root Grid; it runs only after all five children
                            // have completed.
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(x, __baseUri_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 );
                            x.CreationComplete();
                        })
                    )
                ;
                // Kept in the field so the instance holds its root after Build returns.
                this.__rootInstance=__rootInstance;
                // The null check matters only if the root is not a FrameworkElement; for the Grid
                // built here the handlers are always attached.
                var __owner_0_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77 = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
                if(__owner_0_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77!=null)
                {
                    // Loading can fire again when the row is removed and re-added, so resource
                    // bindings are refreshed on each load, not just once.
                    __owner_0_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.Loading+=__this.__UpdateBindingsAndResources;
                    // Subscribed to the empty stop-tracking handler below, so removing that
                    // handler means removing this subscription too.
                    __owner_0_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.Unloaded+=__this.__StopTracking;
                }
                var __owner_1_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77=__rootInstance as global::Microsoft.UI.Xaml.DependencyObject;
                if(__owner_1_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77!=null)
                {
                    // A scope already on the root is kept; only a root without one receives this
                    // instance's scope.
                    var __nameScope = global::Microsoft.UI.Xaml.NameScope.GetNameScope(__owner_1_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77);
                    if(__nameScope==null)
                    {
                        // Setting Owner after attaching links the scope back to the root it
                        // serves.
                        global::Microsoft.UI.Xaml.NameScope.SetNameScope(__owner_1_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77, __this.__nameScope);
                        __this.__nameScope.Owner=__owner_1_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77;
                    }
                    // Registers this builder with the root through AddObjectReference, next to the
                    // two event delegates above that already point at it.
                    global::Uno.UI.FrameworkElementHelper.AddObjectReference(__owner_1_BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77, this);
                }

                // Returns the completed Grid, which becomes the row's visual content.
                return __rootInstance;}

                /// <summary>
                /// Refreshes resource bindings on the five row elements in holder order 0 to 4; it
                /// runs on each Loading of the root.
                /// </summary>
                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e) {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
                }
                /// <summary>
                /// Empty, so unloading the row neither unsubscribes Loading nor clears the holders.
                /// </summary>
                private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e) {
                }
                
			}
		}
	}
}
