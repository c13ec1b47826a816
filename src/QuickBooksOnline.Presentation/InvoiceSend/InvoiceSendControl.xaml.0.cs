/*
 * Configures controls for one item template and builds a three-column row for another. Class va
 * binds a progress ring, name and rate texts, an ItemsRepeater over Authorities and an Expander.
 * Class vb styles two status icons, a status caption and a border, and stores each one in a
 * component slot of its __that target. Build creates a grid holding a name text, a converted rate
 * and an agency ComboBox inside a Border, and keeps those four elements in holder-backed slots. It
 * then hooks Loading and Unloaded and attaches a name scope. Each configuring step ends with
 * SetBaseUri and then CreationComplete.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace QuickBooksOnline.Presentation.InvoiceSend
{
    public sealed partial class InvoiceSendControl : global::Microsoft.UI.Xaml.Controls.UserControl, IQboSectionGrids
    {
        private partial class __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a
        {
            public partial class __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem
            {

                internal sealed partial class va
                {
                    /// <summary>
                    /// Shows the ring only while the bound item's IsResolving is true. The
                    /// converter is looked up by its key in the shared parse context on every call
                    /// of this method, not kept on the class.
                    /// </summary>
                    internal void hel(Microsoft.UI.Xaml.Controls.ProgressRing __p1)
                    {

                        __p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsResolving", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_) });

                        // Records the source XAML as the element's base URI; every method here
                        // passes the same literal, which equals the __baseUri constant declared
                        // further down.
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        // Comes last, after every binding and attached value has been set; each
                        // configuring method and lambda in this file ends the same way.
                        __p1.CreationComplete();
                    }
                    /// <summary>
                    /// Only places the grid in column 0 and sets its base URI; unlike its siblings
                    /// it adds no binding.
                    /// </summary>
                    internal void hem(Microsoft.UI.Xaml.Controls.Grid __p1)
                    {

                        Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    /// <summary>
                    /// Name text in column 1, whose colour depends on the item's HasUnmappedAgency.
                    /// </summary>
                    internal void hen(Microsoft.UI.Xaml.Controls.TextBlock __p1)
                    {

                        Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Name" });
                        // The object registered under UnmappedAgencyBrush is cast to
                        // IValueConverter, so it must implement that interface for the cast to
                        // succeed; that converter then turns HasUnmappedAgency into the foreground
                        // value.
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"HasUnmappedAgency", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("UnmappedAgencyBrush", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_) });
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    /// <summary>
                    /// Column 2 shows EffectiveRateLabel as it comes, with no converter, unlike the
                    /// Rate text in Build, which goes through TaxRateConverter.
                    /// </summary>
                    internal void heo(Microsoft.UI.Xaml.Controls.TextBlock __p1)
                    {

                        Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"EffectiveRateLabel" });
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    /// <summary>
                    /// Sets no column and no binding, so this grid keeps the default column 0 of
                    /// its parent.
                    /// </summary>
                    internal void hep(Microsoft.UI.Xaml.Controls.Grid __p1)
                    {

                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    internal void heq(Microsoft.UI.Xaml.Controls.ItemsRepeater __p1)
                    {

                        // Items come from the data context's Authorities; this method only
                        // supplies the source, and how each item looks depends on the repeater's
                        // template.
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Authorities" });
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    internal void her(Microsoft.UI.Xaml.Controls.Expander __p1)
                    {

                        // No converter is used here, so RowOpacity supplies the opacity value as
                        // it is.
                        __p1.SetBinding(Microsoft.UI.Xaml.UIElement.OpacityProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"RowOpacity" });
                        // An item whose HasAuthorities is false gets a disabled expander, so its
                        // contents can't be opened.
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.Control.IsEnabledProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"HasAuthorities" });
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                }
                /// <summary>
                /// Unlike va, every method here also records its element in a component slot of the
                /// __that target, so other members of that target can reach these four elements by
                /// slot.
                /// </summary>
                internal sealed class vb
                {
                    /// <summary>
                    /// Must be assigned before hes, het, heu or hev runs; each one dereferences it
                    /// first, so a null value throws NullReferenceException before the element is
                    /// configured.
                    /// </summary>
                    public __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem __that;

                    internal void hes(Microsoft.UI.Xaml.Controls.FontIcon __p1)
                    {
                        __that._component_0 = __p1;
                        // Success-coloured theme brush with a fixed tooltip; visibility alone
                        // tells whether this icon applies.
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorSuccessBrush", isThemeResourceExtension: true, context: global::GlobalStaticResources.__ParseContext_);
                        Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Resolved");
                        // Visible only while IsResolved is true, through the same converter key as
                        // the progress ring. het does the same with HasError, so both icons can
                        // show at once if both flags are set.
                        __p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsResolved", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_) });

                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    internal void het(Microsoft.UI.Xaml.Controls.FontIcon __p1)
                    {
                        __that._component_1 = __p1;
                        // Critical-coloured theme brush. Unlike hes, the tooltip is bound, so it
                        // shows the item's current ErrorMessage instead of fixed text.
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCriticalBrush", isThemeResourceExtension: true, context: global::GlobalStaticResources.__ParseContext_);
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"ErrorMessage" });
                        __p1.SetBinding(Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"HasError", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_) });

                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    internal void heu(Microsoft.UI.Xaml.Controls.TextBlock __p1)
                    {
                        __that._component_2 = __p1;
                        // Status caption bound to DisplayStatus.
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"DisplayStatus" });
                        // The font size is applied with the theme flag false, while the brushes in
                        // this class pass true.
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, context: global::GlobalStaticResources.__ParseContext_);
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                    internal void hev(Microsoft.UI.Xaml.Controls.Border __p1)
                    {
                        __that._component_3 = __p1;
                        // Column index 3 puts the border in the fourth column of its parent grid.
                        Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 3);
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "ControlFillColorTertiaryBrush", isThemeResourceExtension: true, context: global::GlobalStaticResources.__ParseContext_);
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }
                }
            }
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            public partial class __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTemΞ0_ExpΞ0_IteRep_IteTemΞ0_DatTem
            {
                /// <summary>
                /// Common prefix of the base URI; the full URI below starts with it.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a = "ms-appx:///QuickBooksOnline/";
                /// <summary>
                /// Same value as the literal that each SetBaseUri call passes.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_InvoiceSendControl_661f074bdff07daa9bd3bad15722657a = "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml";

                /// <summary>
                /// Assigned from Build's argument. The ComboBox lambda reads the captured parameter
                /// rather than this field, but both refer to the same owner object.
                /// </summary>
                private object __ResourceOwner_1;
                /// <summary>
                /// Root element of the built row; set once near the end of Build and returned from
                /// it.
                /// </summary>
                private Microsoft.UI.Xaml.UIElement __rootInstance;

                /// <summary>
                /// Builds one row: the name is in a star column, the rate in an 80-pixel column and
                /// the agency picker in a 260-pixel column, with 12 pixels between columns. For a
                /// row 500 pixels wide, the fixed columns take 80 + 260 = 340, the two gaps take
                /// 24, and the name gets 500 − 364 = 136; below 364 pixels the name column shrinks
                /// to zero. The owner must implement IWeakReferenceProvider, because the as cast in
                /// the ComboBox setup otherwise yields null and reading WeakReference then throws.
                /// </summary>
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    // __that and d both alias this: the lambdas capture __that to fill the
                    // component slots, and d receives the finished root.
                    __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTemΞ0_ExpΞ0_IteRep_IteTemΞ0_DatTem __that = this;
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTemΞ0_ExpΞ0_IteRep_IteTemΞ0_DatTem d = this;

                    // Every element in this method starts with IsParsing set to true and is
                    // completed by CreationComplete inside its own apply handler. Padding (0, 2)
                    // adds 2 pixels above and below only.
                    global::Microsoft.UI.Xaml.Controls.Grid @__templateRoot = new Microsoft.UI.Xaml.Controls.Grid()

                    {
                        IsParsing = true,
                        ColumnSpacing = 12.0,
                        Padding = new Microsoft.UI.Xaml.Thickness(0, 2)
                    }

                    ;
                    // Column definitions are added in order, so index 0 is the star column, 1 is
                    // the 80-pixel column and 2 is the 260-pixel column that the SetColumn calls
                    // below refer to.
                    @__templateRoot.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.ColumnDefinition>(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
                    {
                        Width = new Microsoft.UI.Xaml.GridLength(value: 1, gridUnitType: Microsoft.UI.Xaml.GridUnitType.Star)
                    }

                    ));
                    @__templateRoot.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.ColumnDefinition>(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
                    {
                        Width = new Microsoft.UI.Xaml.GridLength(value: 80, gridUnitType: Microsoft.UI.Xaml.GridUnitType.Pixel)
                    }

                    ));
                    @__templateRoot.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.ColumnDefinition>(new Microsoft.UI.Xaml.Controls.ColumnDefinition()
                    {
                        Width = new Microsoft.UI.Xaml.GridLength(value: 260, gridUnitType: Microsoft.UI.Xaml.GridUnitType.Pixel)
                    }

                    ));
                    @__templateRoot.Children.Add(global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.TextBlock>(new Microsoft.UI.Xaml.Controls.TextBlock()
                    {
                        IsParsing = true,
                        VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center
                    }.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply((Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
                    {
                        // Slot 0 holds the name text; the slot is filled during construction,
                        // before the text is added to the grid.
                        __that._component_0 = __p1;
                        Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Name" });
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, context: global::GlobalStaticResources.__ParseContext_);
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    })));
                    @__templateRoot.Children.Add(global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.TextBlock>(new Microsoft.UI.Xaml.Controls.TextBlock()
                    {
                        IsParsing = true,
                        TextAlignment = Microsoft.UI.Xaml.TextAlignment.Right,
                        VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center
                    }.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply((Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
                    {
                        // Slot 1 holds the rate text, right-aligned within the 80-pixel column.
                        __that._component_1 = __p1;
                        Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                        // Rate passes through the TaxRateConverter resource, so the text shown is
                        // whatever that converter returns.
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Rate", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("TaxRateConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_) });
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, context: global::GlobalStaticResources.__ParseContext_);
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    })));
                    // The border is created first so that its ComboBox child can be built and
                    // configured before the border's own handler runs and before the border joins
                    // the grid.
                    Microsoft.UI.Xaml.Controls.Border agencyBorder = new Microsoft.UI.Xaml.Controls.Border()
                    {
                        IsParsing = true
                    };
                    // DisplayMemberPath shows each agency's Name, while SelectedValuePath makes
                    // SelectedValue the item's Id; picking an agency whose Id is 7 sets
                    // SelectedValue to 7.
                    agencyBorder.Child = global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.ComboBox>(new Microsoft.UI.Xaml.Controls.ComboBox()
                    {
                        IsParsing = true,
                        HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                        DisplayMemberPath = "Name",
                        SelectedValuePath = "Id"
                    }.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply((Microsoft.UI.Xaml.Controls.ComboBox __p1) =>
                    {
                        // Slot 2 holds the agency ComboBox.
                        __that._component_2 = __p1;
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.Controls.Control.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, context: global::GlobalStaticResources.__ParseContext_);
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.ComboBox.PlaceholderTextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"AgencyPlaceholder" });
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Agencies" });
                        // OneWay: AgencySelectedId drives the selection, but a user's pick is not
                        // written back through this binding. The SelectionChanged subscription
                        // below is the only other link set up here.
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"AgencySelectedId", Mode = Microsoft.UI.Xaml.Data.BindingMode.OneWay });
                        // The handler receives only the owner's weak reference, not the owner
                        // object itself.
                        var selectionChangedHandler = new __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTemΞ0_ExpΞ0_IteRep_IteTemΞ0_DatTemΞ0_GriΞ2_BorΞ0_ComBox_SelCha_SelectionChanged_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
                        // A new handler object is created and subscribed for each ComboBox that
                        // Build creates, so there is one per built row.
                        __p1.SelectionChanged += selectionChangedHandler.Invoke;
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }));
                    @__templateRoot.Children.Add(global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.Border>(agencyBorder.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply((Microsoft.UI.Xaml.Controls.Border __p1) =>
                    {
                        // Slot 3 holds the border around the ComboBox.
                        __that._component_3 = __p1;
                        Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
                        // The style is applied before the BorderBrush binding; the binding sets a
                        // local value, which outranks a style setter for the same property.
                        Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "AgencyFieldRingStyle", isThemeResourceExtension: false, context: global::GlobalStaticResources.__ParseContext_);
                        // Border colour follows IsAgencyMissing through
                        // MissingToBorderBrushConverter, so a row without an agency is marked by
                        // the ring around its ComboBox.
                        __p1.SetBinding(Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsAgencyMissing", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("MissingToBorderBrushConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_) });
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    })));
                    // The root's handler only sets the base URI and completes creation; its result
                    // becomes __rootInstance.
                    d.__rootInstance = global::GlobalStaticResources.__PreserveProperties<Microsoft.UI.Xaml.Controls.Grid>(@__templateRoot.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply((Microsoft.UI.Xaml.Controls.Grid __p1) =>
                    {
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");

                        __p1.CreationComplete();
                    }));
                    // The root is a Grid, so this check always succeeds; Loading and Unloaded are
                    // subscribed once per Build call.
                    if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement E26_ifv)
                    {
                        E26_ifv.Loading += __UpdateBindingsAndResources;
                        E26_ifv.Unloaded += __StopTracking;
                    }
                    if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject E26_c)
                    {
                        // An existing name scope on the root is kept. Only when none is set is
                        // __nameScope attached and given the root as its owner.
                        if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(E26_c) == null)
                        {
                            global::Microsoft.UI.Xaml.NameScope.SetNameScope(E26_c, __nameScope);
                            __nameScope.Owner = E26_c;
                        }
                        // Registers this builder object with the root element.
                        global::Uno.UI.FrameworkElementHelper.AddObjectReference(E26_c, this);
                    }
                    return __rootInstance;
                }
                /// <summary>
                /// Slot 0, the name TextBlock. The value lives in _component_0_Holder.Instance and
                /// the getter casts it, so a stored object of another type makes the getter throw
                /// InvalidCastException, while null passes through.
                /// </summary>
                private Microsoft.UI.Xaml.Controls.TextBlock _component_0
                {
                    get
                    {
                        return (Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
                    }
                    set
                    {
                        _component_0_Holder.Instance = value;
                    }
                }
                /// <summary>
                /// Slot 1, the rate TextBlock, stored in its holder the same way as slot 0.
                /// </summary>
                private Microsoft.UI.Xaml.Controls.TextBlock _component_1
                {
                    get
                    {
                        return (Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance;
                    }
                    set
                    {
                        _component_1_Holder.Instance = value;
                    }
                }
                /// <summary>
                /// Slot 2, the agency ComboBox, read back with the same cast as the other slots.
                /// </summary>
                private Microsoft.UI.Xaml.Controls.ComboBox _component_2
                {
                    get
                    {
                        return (Microsoft.UI.Xaml.Controls.ComboBox)_component_2_Holder.Instance;
                    }
                    set
                    {
                        _component_2_Holder.Instance = value;
                    }
                }
                /// <summary>
                /// Slot 3, the Border that wraps the ComboBox.
                /// </summary>
                private Microsoft.UI.Xaml.Controls.Border _component_3
                {
                    get
                    {
                        return (Microsoft.UI.Xaml.Controls.Border)_component_3_Holder.Instance;
                    }
                    set
                    {
                        _component_3_Holder.Instance = value;
                    }
                }
            }
        }
    }
}
