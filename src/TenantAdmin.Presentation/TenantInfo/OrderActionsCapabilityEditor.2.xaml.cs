/*
 * Builds the editor's layout: a 280-pixel action list beside a detail panel for CSV import
 * settings, which starts collapsed.
 */
#pragma warning disable

namespace TenantAdmin.Presentation.TenantInfo
{
    public sealed partial class OrderActionsCapabilityEditor : Microsoft.UI.Xaml.Controls.UserControl
    {

        /// <summary>
        /// Bindings are created only after every named field has been assigned.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
        private void InitializeComponent() {
            global::Microsoft.UI.Xaml.NameScope.SetNameScope((Microsoft.UI.Xaml.DependencyObject)this, __nameScope);
            OrderActionsCapabilityEditor __that = this;
            this.IsParsing = true;
            global::Microsoft.UI.Xaml.Controls.Grid c = new global::Microsoft.UI.Xaml.Controls.Grid() {
                IsParsing= true,
                Name= "LayoutRoot",
                ColumnSpacing= 16,
                RowSpacing= 16
            };
            c.ColumnDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {Width= new global::Microsoft.UI.Xaml.GridLength(280, global::Microsoft.UI.Xaml.GridUnitType.Pixel)}, ( global::Microsoft.UI.Xaml.Controls.ColumnDefinition __p1) => {
                __nameScope.RegisterName("ListColumn", __p1);
                __that.ListColumn = __p1;
            })));
            c.ColumnDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {Width= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star)}, ( global::Microsoft.UI.Xaml.Controls.ColumnDefinition __p1) => {
                __nameScope.RegisterName("DetailColumn", __p1);
                __that.DetailColumn = __p1;
            })));
            c.RowDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition() {Height= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)}));
            c.RowDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition() {Height= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)}));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection o = c.Children;
            global::Microsoft.UI.Xaml.Controls.Border p = new global::Microsoft.UI.Xaml.Controls.Border() {
                IsParsing= true,
                Name= "ListPanel",
                VerticalAlignment= global::Microsoft.UI.Xaml.VerticalAlignment.Top
            };
            global::Microsoft.UI.Xaml.Controls.Border q = p;
            global::Microsoft.UI.Xaml.Controls.StackPanel r = new global::Microsoft.UI.Xaml.Controls.StackPanel() {
                IsParsing= true,
                Spacing= 8
            };
            r.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Actions"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_0 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            r.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Opacity= 0.75,Text= "What this company sees on the order screen. Select one to edit it.",TextWrapping= global::Microsoft.UI.Xaml.TextWrapping.Wrap}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_1 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection @as = r.Children;
            global::Microsoft.UI.Xaml.Controls.ListView by = new global::Microsoft.UI.Xaml.Controls.ListView();
            by.IsParsing= true;
            by.Name= "ActionList";
            by.DisplayMemberPath= "Name";
            by.SelectionMode= global::Microsoft.UI.Xaml.Controls.ListViewSelectionMode.Single;
            @as.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ListView>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(by, ( global::Microsoft.UI.Xaml.Controls.ListView __p1) => {
                _component_2 = __p1;
                __nameScope.RegisterName("ActionList", __p1);
                __that.ActionList = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemContainerStyleProperty, "GaltaroListViewItemStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ2_LisVie_SelCha_SelectionChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ2_LisVie_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            r.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Name= "NoActionsText",Opacity= 0.75,Text= "No actions yet. Tenants with none see nothing on the order screen."}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_3 = __p1;
                __nameScope.RegisterName("NoActionsText", __p1);
                __that.NoActionsText = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection ev = r.Children;
            global::Microsoft.UI.Xaml.Controls.StackPanel ex = new global::Microsoft.UI.Xaml.Controls.StackPanel() {
                IsParsing= true,
                Orientation= global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                Spacing= 8
            };
            global::Microsoft.UI.Xaml.Controls.UIElementCollection id = ex.Children;
            global::Microsoft.UI.Xaml.Controls.DropDownButton @if = new global::Microsoft.UI.Xaml.Controls.DropDownButton() {
                IsParsing= true,
                Name= "AddActionButton",
                Content= "Add action"
            };
            global::Microsoft.UI.Xaml.Controls.DropDownButton @in = @if;
            global::Microsoft.UI.Xaml.Controls.MenuFlyout @is = new global::Microsoft.UI.Xaml.Controls.MenuFlyout() {Placement= global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.BottomEdgeAlignedLeft};
            @is.Items.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem() {IsParsing= true,Text= "Import items from a CSV file"}, ( global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem __p1) => {
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ4_StaPanΞ0_DroDowBut_FlyΞ0_MenFlyΞ0_MenFlyIte_Cli_Click_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ4_StaPanΞ0_DroDowBut_FlyΞ0_MenFlyΞ0_MenFlyIte_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            @is.Items.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem() {IsParsing= true,Name= "AddPayNowItem",Text= "Copy a Pay Now link"}, ( global::Microsoft.UI.Xaml.Controls.MenuFlyoutItem __p1) => {
                __nameScope.RegisterName("AddPayNowItem", __p1);
                __that.AddPayNowItem = __p1;
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ4_StaPanΞ0_DroDowBut_FlyΞ0_MenFlyΞ1_MenFlyIte_Cli_Click_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ4_StaPanΞ0_DroDowBut_FlyΞ0_MenFlyΞ1_MenFlyIte_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            @in.Flyout = global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.MenuFlyout>(@is);
            id.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.DropDownButton>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(@if, ( global::Microsoft.UI.Xaml.Controls.DropDownButton __p1) => {
                __nameScope.RegisterName("AddActionButton", __p1);
                __that.AddActionButton = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection vm = ex.Children;
            global::Microsoft.UI.Xaml.Controls.Button @add = new global::Microsoft.UI.Xaml.Controls.Button() {
                IsParsing= true,
                Name= "RemoveActionButton",
                Content= "Remove",
                IsEnabled= false
            };
            vm.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(@add, ( global::Microsoft.UI.Xaml.Controls.Button __p1) => {
                __nameScope.RegisterName("RemoveActionButton", __p1);
                __that.RemoveActionButton = __p1;
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ4_StaPanΞ1_But_Cli_Click_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ0_BorΞ0_StaPanΞ4_StaPanΞ1_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            ev.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(ex, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            q.Child = global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(r, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            }));
            o.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(p, ( global::Microsoft.UI.Xaml.Controls.Border __p1) => {
                _component_4 = __p1;
                __nameScope.RegisterName("ListPanel", __p1);
                __that.ListPanel = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroEditorPanelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection bzm = c.Children;
            global::Microsoft.UI.Xaml.Controls.Border bzn = new global::Microsoft.UI.Xaml.Controls.Border() {
                IsParsing= true,
                Name= "DetailBorder",
                VerticalAlignment= global::Microsoft.UI.Xaml.VerticalAlignment.Top
            };
            global::Microsoft.UI.Xaml.Controls.Border bzo = bzn;
            global::Microsoft.UI.Xaml.Controls.Grid bzp = new global::Microsoft.UI.Xaml.Controls.Grid() {IsParsing= true};
            bzp.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Name= "NoSelectionText",Opacity= 0.75,Text= "Add an action, or select one on the left to edit its settings."}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_5 = __p1;
                __nameScope.RegisterName("NoSelectionText", __p1);
                __that.NoSelectionText = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection bzs = bzp.Children;
            global::Microsoft.UI.Xaml.Controls.StackPanel bzt = new global::Microsoft.UI.Xaml.Controls.StackPanel() {
                IsParsing= true,
                Name= "DetailPanel",
                Spacing= 12,
                Visibility= global::Microsoft.UI.Xaml.Visibility.Collapsed
            };
            global::Microsoft.UI.Xaml.Controls.UIElementCollection bzu = bzt.Children;
            global::Microsoft.UI.Xaml.Controls.StackPanel bzv = new global::Microsoft.UI.Xaml.Controls.StackPanel() {
                IsParsing= true,
                Spacing= 4
            };
            bzv.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Name= "DetailTitle",TextTrimming= global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_6 = __p1;
                __nameScope.RegisterName("DetailTitle", __p1);
                __that.DetailTitle = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            bzv.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Name= "ActionTypeText",Opacity= 0.75,TextWrapping= global::Microsoft.UI.Xaml.TextWrapping.Wrap}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_7 = __p1;
                __nameScope.RegisterName("ActionTypeText", __p1);
                __that.ActionTypeText = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            bzu.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(bzv, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            bzt.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {
                IsParsing= true,
                Name= "NameBox",
                PlaceholderText= "e.g. Import items from CSV",
                Header= global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Button label"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                    _component_8 = __p1;
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                    __p1.CreationComplete();
                }))
            }, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_9 = __p1;
                __nameScope.RegisterName("NameBox", __p1);
                __that.NameBox = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ1_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ1_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            bzt.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {
                IsParsing= true,
                Name= "IdBox",
                PlaceholderText= "e.g. supplier-import",
                Header= global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Id (stable key — don't change once in use)"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                    _component_10 = __p1;
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                    __p1.CreationComplete();
                }))
            }, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_11 = __p1;
                __nameScope.RegisterName("IdBox", __p1);
                __that.IdBox = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ2_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ2_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection caj = bzt.Children;
            global::Microsoft.UI.Xaml.Controls.StackPanel cak = new global::Microsoft.UI.Xaml.Controls.StackPanel() {
                IsParsing= true,
                Name= "ImportPanel",
                Spacing= 12
            };
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.ToggleSwitch() {
                IsParsing= true,
                Name= "HeaderRowToggle",
                OffContent= "No header row — columns by number",
                OnContent= "First row is a header — columns by number or name",
                Header= global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Header row"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                    _component_12 = __p1;
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                    __p1.CreationComplete();
                }))
            }, ( global::Microsoft.UI.Xaml.Controls.ToggleSwitch __p1) => {
                __nameScope.RegisterName("HeaderRowToggle", __p1);
                __that.HeaderRowToggle = __p1;
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ0_TogSwi_Tog_Toggled_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ0_TogSwi_Tog_Toggled_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.Toggled += new global::Microsoft.UI.Xaml.RoutedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection cap = cak.Children;
            global::Microsoft.UI.Xaml.Controls.ComboBox caq = new global::Microsoft.UI.Xaml.Controls.ComboBox();
            caq.IsParsing= true;
            caq.Name= "DelimiterCombo";
            caq.DisplayMemberPath= "Label";
            caq.Header= global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Delimiter"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_13 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            }));
            cap.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ComboBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(caq, ( global::Microsoft.UI.Xaml.Controls.ComboBox __p1) => {
                _component_14 = __p1;
                __nameScope.RegisterName("DelimiterCombo", __p1);
                __that.DelimiterCombo = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldComboBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Field mapping"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_15 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroListSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Opacity= 0.75,Text= "Column: 1 is the first column, or type the header name. Columns not mapped here are ignored.",TextWrapping= global::Microsoft.UI.Xaml.TextWrapping.Wrap}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_16 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection cax = cak.Children;
            global::Microsoft.UI.Xaml.Controls.Grid cay = new global::Microsoft.UI.Xaml.Controls.Grid() {
                IsParsing= true,
                ColumnSpacing= 12,
                RowSpacing= 8
            };
            cay.ColumnDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {Width= new global::Microsoft.UI.Xaml.GridLength(110, global::Microsoft.UI.Xaml.GridUnitType.Pixel)}));
            cay.ColumnDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {Width= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star)}));
            cay.ColumnDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() {Width= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star)}));
            cay.RowDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition() {Height= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)}));
            cay.RowDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition() {Height= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)}));
            cay.RowDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition() {Height= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)}));
            cay.RowDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition() {Height= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)}));
            cay.RowDefinitions.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition() {Height= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto)}));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Column"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_17 = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Date format"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_18 = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,VerticalAlignment= global::Microsoft.UI.Xaml.VerticalAlignment.Center,Text= "SKU *"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_19 = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroBodyTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {IsParsing= true,Name= "SkuColumnBox"}, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_20 = __p1;
                __nameScope.RegisterName("SkuColumnBox", __p1);
                __that.SkuColumnBox = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 1);
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ3_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ3_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,VerticalAlignment= global::Microsoft.UI.Xaml.VerticalAlignment.Center,Text= "Quantity *"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_21 = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 2);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroBodyTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {IsParsing= true,Name= "QtyColumnBox"}, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_22 = __p1;
                __nameScope.RegisterName("QtyColumnBox", __p1);
                __that.QtyColumnBox = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 2);
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ5_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ5_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,VerticalAlignment= global::Microsoft.UI.Xaml.VerticalAlignment.Center,Text= "Order date"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_23 = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 3);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroBodyTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {IsParsing= true,Name= "OrderDateColumnBox",PlaceholderText= "not mapped"}, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_24 = __p1;
                __nameScope.RegisterName("OrderDateColumnBox", __p1);
                __that.OrderDateColumnBox = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 3);
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ7_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ7_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {IsParsing= true,Name= "OrderDateFormatBox",PlaceholderText= "e.g. yyyyMMdd"}, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_25 = __p1;
                __nameScope.RegisterName("OrderDateFormatBox", __p1);
                __that.OrderDateFormatBox = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 3);
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ8_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ8_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,VerticalAlignment= global::Microsoft.UI.Xaml.VerticalAlignment.Center,Text= "Install date"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_26 = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 4);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroBodyTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {IsParsing= true,Name= "InstallDateColumnBox",PlaceholderText= "not mapped"}, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_27 = __p1;
                __nameScope.RegisterName("InstallDateColumnBox", __p1);
                __that.InstallDateColumnBox = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 4);
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ10_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ10_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cay.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {IsParsing= true,Name= "InstallDateFormatBox",PlaceholderText= "e.g. yyyyMMdd"}, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_28 = __p1;
                __nameScope.RegisterName("InstallDateFormatBox", __p1);
                __that.InstallDateFormatBox = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 4);
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ11_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ4_GriΞ11_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cax.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(cay, ( global::Microsoft.UI.Xaml.Controls.Grid __p1) => {

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ToggleSwitch>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.ToggleSwitch() {
                IsParsing= true,
                Name= "UpdateDatesToggle",
                OffContent= "Leave the order\u0027s dates alone",
                OnContent= "Set the order\u0027s dates from the file (latest date across the lines)",
                Header= global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Order dates"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                    _component_29 = __p1;
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                    __p1.CreationComplete();
                }))
            }, ( global::Microsoft.UI.Xaml.Controls.ToggleSwitch __p1) => {
                __nameScope.RegisterName("UpdateDatesToggle", __p1);
                __that.UpdateDatesToggle = __p1;
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ5_TogSwi_Tog_Toggled_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ5_TogSwi_Tog_Toggled_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.Toggled += new global::Microsoft.UI.Xaml.RoutedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "SKU transform"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_30 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroListSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Opacity= 0.75,Text= "Optional. When the modifier column holds a value listed below, the SKU becomes the prefix plus the last N characters of the SKU. Any other value leaves the SKU unchanged. To treat some SKUs differently, add another row with the same modifier value and fill in SKU starts with; it wins over the row that leaves it blank.",TextWrapping= global::Microsoft.UI.Xaml.TextWrapping.Wrap}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_31 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox() {
                IsParsing= true,
                Name= "ModifierColumnBox",
                PlaceholderText= "not used",
                Header= global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Modifier column"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                    _component_32 = __p1;
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldLabelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                    __p1.CreationComplete();
                }))
            }, ( global::Microsoft.UI.Xaml.Controls.TextBox __p1) => {
                _component_33 = __p1;
                __nameScope.RegisterName("ModifierColumnBox", __p1);
                __that.ModifierColumnBox = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroFieldTextBoxStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ8_TexBox_TexCha_TextChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ8_TexBox_TexCha_TextChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.TextChanged += new global::Microsoft.UI.Xaml.Controls.TextChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel() {
                IsParsing= true,
                Name= "RulesHost",
                Spacing= 8
            }, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {
                __nameScope.RegisterName("RulesHost", __p1);
                __that.RulesHost = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection cdc = cak.Children;
            global::Microsoft.UI.Xaml.Controls.Button cdd = new global::Microsoft.UI.Xaml.Controls.Button() {
                IsParsing= true,
                Name= "AddRuleButton",
                Content= "Add rule"
            };
            cdc.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(cdd, ( global::Microsoft.UI.Xaml.Controls.Button __p1) => {
                __nameScope.RegisterName("AddRuleButton", __p1);
                __that.AddRuleButton = __p1;
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ10_But_Cli_Click_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ10_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing= true,Text= "Try a sample file"}, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_34 = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroListSectionHeaderTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            global::Microsoft.UI.Xaml.Controls.UIElementCollection cdg = cak.Children;
            global::Microsoft.UI.Xaml.Controls.StackPanel cdh = new global::Microsoft.UI.Xaml.Controls.StackPanel() {
                IsParsing= true,
                Orientation= global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                Spacing= 12
            };
            global::Microsoft.UI.Xaml.Controls.UIElementCollection cdi = cdh.Children;
            global::Microsoft.UI.Xaml.Controls.Button cdj = new global::Microsoft.UI.Xaml.Controls.Button() {
                IsParsing= true,
                Name= "SampleButton",
                Content= "Load sample file…"
            };
            cdi.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(cdj, ( global::Microsoft.UI.Xaml.Controls.Button __p1) => {
                __nameScope.RegisterName("SampleButton", __p1);
                __that.SampleButton = __p1;
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ12_StaPanΞ0_But_Cli_Click_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_GriΞ1_BorΞ0_GriΞ1_StaPanΞ3_StaPanΞ12_StaPanΞ0_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cdh.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {
                IsParsing= true,
                Name= "SampleName",
                VerticalAlignment= global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                Opacity= 0.75
            }, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_35 = __p1;
                __nameScope.RegisterName("SampleName", __p1);
                __that.SampleName = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cdg.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(cdh, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {
                IsParsing= true,
                Name= "SampleSummary",
                TextWrapping= global::Microsoft.UI.Xaml.TextWrapping.Wrap,
                Visibility= global::Microsoft.UI.Xaml.Visibility.Collapsed
            }, ( global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {
                _component_36 = __p1;
                __nameScope.RegisterName("SampleSummary", __p1);
                __that.SampleSummary = __p1;
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroBodyTextStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            cak.Children.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel() {IsParsing= true,Name= "SampleHost",Spacing= 2}, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {
                __nameScope.RegisterName("SampleHost", __p1);
                __that.SampleHost = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            caj.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(cak, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {
                __nameScope.RegisterName("ImportPanel", __p1);
                __that.ImportPanel = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            bzs.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(bzt, ( global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {
                __nameScope.RegisterName("DetailPanel", __p1);
                __that.DetailPanel = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            bzo.Child = global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(bzp, ( global::Microsoft.UI.Xaml.Controls.Grid __p1) => {

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            }));
            bzm.Add(global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(bzn, ( global::Microsoft.UI.Xaml.Controls.Border __p1) => {
                _component_37 = __p1;
                __nameScope.RegisterName("DetailBorder", __p1);
                __that.DetailBorder = __p1;
                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroEditorPanelStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__ParseContext_);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            })));
            base.Content = global::TenantAdmin.Presentation.TenantInfo.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(c, ( global::Microsoft.UI.Xaml.Controls.Grid __p1) => {
                __nameScope.RegisterName("LayoutRoot", __p1);
                __that.LayoutRoot = __p1;
                global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_Gri_SizCha_SizeChanged_Handler a = new global::TenantAdmin.Presentation.TenantInfo.OrderActionsCapabilityEditor.__OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f.__UseConΞ0_Gri_SizCha_SizeChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                __p1.SizeChanged += new global::Microsoft.UI.Xaml.SizeChangedEventHandler(a.Invoke);

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            }));

            OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6fXamlApplyExtensions.OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f_XamlApply(this, ( global::Microsoft.UI.Xaml.Controls.UserControl __p1) => {}), ( global::Microsoft.UI.Xaml.Controls.UserControl __p1) => {

                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_OrderActionsCapabilityEditor_8e77b5062d653afc67cbad741fd62c6f);
                __p1.CreationComplete();
            });

            Bindings = new OrderActionsCapabilityEditor.OrderActionsCapabilityEditor_Bindings(this);
            this.Loading += __UpdateBindingsAndResources;
        }
    }
}
