namespace QuickBooksOnline.Presentation.InvoiceSend
{
    public sealed partial class InvoiceSendControl
    {
        private partial class __InvoiceSendControl_661f074bdff07daa9bd3bad15722657a {
            public partial class __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem
            {
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    @__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem __that = this;
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    @__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTem d = this;

                    global::Microsoft.UI.Xaml.Controls.Expander e = new global::Microsoft.UI.Xaml.Controls.Expander() { IsParsing = true, HorizontalAlignment = (global::Microsoft.UI.Xaml.HorizontalAlignment) 3, HorizontalContentAlignment = (global::Microsoft.UI.Xaml.HorizontalAlignment) 3, IsExpanded = false };
                    global::Microsoft.UI.Xaml.Controls.Grid f = new global::Microsoft.UI.Xaml.Controls.Grid() { IsParsing = true, ColumnSpacing = 12.0 };
                    f.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1.0, (global::Microsoft.UI.Xaml.GridUnitType) 0) }));
                    f.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1.0, (global::Microsoft.UI.Xaml.GridUnitType) 2) }));
                    f.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1.0, (global::Microsoft.UI.Xaml.GridUnitType) 0) }));
                    f.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1.0, (global::Microsoft.UI.Xaml.GridUnitType) 0) }));

                    global::Microsoft.UI.Xaml.Controls.UIElementCollection t = ((global::Microsoft.UI.Xaml.Controls.Panel)(f)).Children;
                    global::Microsoft.UI.Xaml.Controls.Grid v = new global::Microsoft.UI.Xaml.Controls.Grid() { IsParsing = true, VerticalAlignment = (global::Microsoft.UI.Xaml.VerticalAlignment) 1, Width = 24.0 };
                    ((global::Microsoft.UI.Xaml.Controls.Panel)(v)).Children.Add((global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ProgressRing>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.ProgressRing() { IsParsing = true, IsActive = true, Width = 18.0, Height = 18.0 }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler5( (global::Microsoft.UI.Xaml.Controls.ProgressRing __p1) => {
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("IsResolving")), Converter=((global::Microsoft.UI.Xaml.Data.IValueConverter)(global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_))) });
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))));
                    ((global::Microsoft.UI.Xaml.Controls.Panel)(v)).Children.Add((global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.FontIcon>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon() { IsParsing = true, Glyph = "\uE73E", FontSize = 18.0 }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler18( (global::Microsoft.UI.Xaml.Controls.FontIcon __p1) => {
__that._component_0 = __p1;
_ = global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, @"SystemFillColorSuccessBrush", isThemeResourceExtension: true, context: global::GlobalStaticResources.__ParseContext_);
global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, @"Resolved");
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("IsResolved")), Converter=((global::Microsoft.UI.Xaml.Data.IValueConverter)(global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_))) });
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))));
                    ((global::Microsoft.UI.Xaml.Controls.Panel)(v)).Children.Add((global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.FontIcon>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon() { IsParsing = true, Glyph = "\uE711", FontSize = 18.0 }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler18( (global::Microsoft.UI.Xaml.Controls.FontIcon __p1) => {
__that._component_1 = __p1;
_ = global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, @"SystemFillColorCriticalBrush", isThemeResourceExtension: true, context: global::GlobalStaticResources.__ParseContext_);
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("ErrorMessage"))});
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("HasError")), Converter=((global::Microsoft.UI.Xaml.Data.IValueConverter)(global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_))) });
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))));
t.Add((global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(v, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler19( (global::Microsoft.UI.Xaml.Controls.Grid __p1) => {
global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, (int) 0);
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))));
                    ((global::Microsoft.UI.Xaml.Controls.Panel)(f)).Children.Add((global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold, FontSize = 13.0, VerticalAlignment = (global::Microsoft.UI.Xaml.VerticalAlignment) 1 }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler4( (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, (int) 1);
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("Name"))});
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("HasUnmappedAgency")), Converter=((global::Microsoft.UI.Xaml.Data.IValueConverter)(global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"UnmappedAgencyBrush", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_))) });
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))));
                    ((global::Microsoft.UI.Xaml.Controls.Panel)(f)).Children.Add((global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true, FontSize = 13.0, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold, VerticalAlignment = (global::Microsoft.UI.Xaml.VerticalAlignment) 1 }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler4( (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, (int) 2);
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("EffectiveRateLabel"))});
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))));
                    ((global::Microsoft.UI.Xaml.Controls.Panel)(f)).Children.Add((global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border() { IsParsing = true, Padding = new global::Microsoft.UI.Xaml.Thickness(6.0, 2.0), CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(3.0), VerticalAlignment = (global::Microsoft.UI.Xaml.VerticalAlignment) 1, Child = (global::Microsoft.UI.Xaml.UIElement)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler4( (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
__that._component_2 = __p1;
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("DisplayStatus"))});
_ = global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, @"GaltaroFontSizeCaption", isThemeResourceExtension: false, context: global::GlobalStaticResources.__ParseContext_);
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))) }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler13( (global::Microsoft.UI.Xaml.Controls.Border __p1) => {
__that._component_3 = __p1;
global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, (int) 3);
_ = global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, @"ControlFillColorTertiaryBrush", isThemeResourceExtension: true, context: global::GlobalStaticResources.__ParseContext_);
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} ))));
e.Header = (object)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(f, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler19( (global::Microsoft.UI.Xaml.Controls.Grid __p1) => {
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} )));
                    ((global::Microsoft.UI.Xaml.Controls.ContentControl)(e)).Content = (object)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(new global::Microsoft.UI.Xaml.Controls.ItemsRepeater() { IsParsing = true, Layout = (global::Microsoft.UI.Xaml.Controls.Layout)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackLayout>(new global::Microsoft.UI.Xaml.Controls.StackLayout() { Spacing = 2.0 }), ItemTemplate = (object)global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(new global::Microsoft.UI.Xaml.DataTemplate(@__ResourceOwner_1, Build_UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTemΞ0_ExpΞ0_IteRep_IteTemΞ0_DatTem)) }, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler25( (global::Microsoft.UI.Xaml.Controls.ItemsRepeater __p1) => {
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("Authorities"))});
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} )));
d.__rootInstance = global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Expander>(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.InvoiceSendControl_661f074bdff07daa9bd3bad15722657a_XamlApply(e, new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.InvoiceSendControl_661f074bdff07daa9bd3bad15722657aXamlApplyExtensions.XamlApplyHandler23( (global::Microsoft.UI.Xaml.Controls.Expander __p1) => {
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.UIElement.OpacityProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("RowOpacity"))});
_ = ((global::Microsoft.UI.Xaml.UIElement)(__p1)).SetBinding(global::Microsoft.UI.Xaml.Controls.Control.IsEnabledProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path=((global::Microsoft.UI.Xaml.PropertyPath)("HasAuthorities"))});
global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, @"ms-appx:///QuickBooksOnline/Presentation/InvoiceSend/InvoiceSendControl.xaml");
((global::Microsoft.UI.Xaml.FrameworkElement)(__p1)).CreationComplete();
return;
} )));
global::Microsoft.UI.Xaml.FrameworkElement b = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
if (b != null)
{
    b.Loading += __UpdateBindingsAndResources;
    b.Unloaded += __StopTracking;
}
global::Microsoft.UI.Xaml.DependencyObject c = __rootInstance;
if(c != null)
{
    if(global::Microsoft.UI.Xaml.NameScope.GetNameScope(c)==null)
    {
        global::Microsoft.UI.Xaml.NameScope.SetNameScope(c, __nameScope);
        __nameScope.Owner = c;
    }
    global::Uno.UI.FrameworkElementHelper.AddObjectReference(c, this);
}
return __rootInstance;
                }
                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_0
                {
                    get
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.FontIcon)_component_0_Holder.Instance);
                    }

                    set
                    {
                        this._component_0_Holder.Instance = value;
                    }
                }

                private global::Microsoft.UI.Xaml.Controls.FontIcon _component_1
                {
                    get
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.FontIcon)_component_1_Holder.Instance);
                    }

                    set
                    {
                        this._component_1_Holder.Instance = value;
                    }
                }

                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_2
                {
                    get
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TextBlock)_component_2_Holder.Instance);
                    }

                    set
                    {
                        this._component_2_Holder.Instance = value;
                    }
                }

                private global::Microsoft.UI.Xaml.Controls.Border _component_3
                {
                    get
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.Border)_component_3_Holder.Instance);
                    }

                    set
                    {
                        this._component_3_Holder.Instance = value;
                    }
                }

                private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTemΞ0_ExpΞ0_IteRep_IteTemΞ0_DatTem(global::System.Object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    return new global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendControl.__InvoiceSendControl_661f074bdff07daa9bd3bad15722657a.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ3_BorΞ0_StaPanΞ2_IteRep_IteTemΞ0_DatTemΞ0_ExpΞ0_IteRep_IteTemΞ0_DatTem().Build(__owner, __settings);
                }

                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
                {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                }

                private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                }

                global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(canBeNull: true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(canBeNull: true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(canBeNull: true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(canBeNull: true);
            }
        }
    }
}
