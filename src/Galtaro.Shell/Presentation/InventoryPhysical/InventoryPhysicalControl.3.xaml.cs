#pragma warning disable CS0108
namespace Galtaro.Shell.Presentation.InventoryPhysical
{
    partial class InventoryPhysicalControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ1_GriΞ0_GriΞ2_BorΞ0_LisVie_IteTemΞ0_DatTem(
            object __owner,
            global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
        {
            return new __InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9.__UseConΞ0_GriΞ1_GriΞ0_GriΞ2_BorΞ0_LisVie_IteTemΞ0_DatTem().Build(__owner, __settings);
        }
        private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ1_GriΞ1_GriΞ0_ScrVieΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTem(
            object __owner,
            global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
        {
            return new __InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9.__UseConΞ0_GriΞ1_GriΞ1_GriΞ0_ScrVieΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTem().Build(__owner, __settings);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        #if !NETFX_CORE && !__WASM__ && !__NETSTD_REFERENCE__
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
        #endif
        private partial class __InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9
        {
            public __InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9()
            {
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            #if !NETFX_CORE && !__WASM__ && !__NETSTD_REFERENCE__
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
            #endif
            #if IS_UNO || true
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            #endif
            public class __UseConΞ0_GriΞ1_GriΞ0_GriΞ2_BorΞ0_LisVie_IteTemΞ0_DatTem
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string
                __baseUri_prefix_InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9 = "ms-appx:///Galtaro.Shell/";
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string
                __baseUri_InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9 = "ms-appx:///Galtaro.Shell/Presentation/InventoryPhysical/InventoryPhysicalControl.xaml";
                private object __ResourceOwner_1;
                private global::Microsoft.UI.Xaml.UIElement __rootInstance;
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

                public __UseConΞ0_GriΞ1_GriΞ0_GriΞ2_BorΞ0_LisVie_IteTemΞ0_DatTem()
                {
                }

                public global::Microsoft.UI.Xaml.UIElement Build(
                    object __ResourceOwner_1,
                    global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    var
                    comp1 = new global::Microsoft.UI.Xaml.Controls.Grid() { IsParsing = true, Padding = new global::Microsoft.UI.Xaml.Thickness(8, 6, 8, 6), ColumnSpacing = 8d, ColumnDefinitions =
                    {
                        GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1d, global::Microsoft.UI.Xaml.GridUnitType.Star) }),
                        GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1d, global::Microsoft.UI.Xaml.GridUnitType.Auto) })
                    }, Children =
                    {
                        GlobalStaticResources.__PreserveProperties(InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true, VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center, TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis }, new InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.XamlApplyHandler1(static (p1) =>
                        {
                            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(p1, 0);
                            p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = new global::Microsoft.UI.Xaml.PropertyPath("Display") });
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, "ms-appx:///Galtaro.Shell/Presentation/InventoryPhysical/InventoryPhysicalControl.xaml");
                            p1.CreationComplete();
                        }))),
                        GlobalStaticResources.__PreserveProperties(InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button() { IsParsing = true, Background = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent), BorderThickness = new global::Microsoft.UI.Xaml.Thickness(0), Padding = new global::Microsoft.UI.Xaml.Thickness(4), MinWidth = 0, Content = GlobalStaticResources.__PreserveProperties(InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon() { IsParsing = true, FontSize = 14, Glyph = "\uE74D" }, new InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.XamlApplyHandler15(static (p1) =>
                        {
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, "ms-appx:///Galtaro.Shell/Presentation/InventoryPhysical/InventoryPhysicalControl.xaml");
                            p1.CreationComplete();
                        }))) }, new InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.XamlApplyHandler4((p1) =>
                        {
                            var templateOwner = this.__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider;
                            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(p1, 1);
                            p1.Click += new InventoryPhysicalControl.__InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9.__UseConΞ0_GriΞ1_GriΞ0_GriΞ2_BorΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ1_But_Cli_Click_Handler(templateOwner.WeakReference).Invoke;
                            p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = new global::Microsoft.UI.Xaml.PropertyPath("Id") });
                            global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(p1, "Remove scan");
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, "ms-appx:///Galtaro.Shell/Presentation/InventoryPhysical/InventoryPhysicalControl.xaml");
                            p1.CreationComplete();
                        })))
                    } };
                    __rootInstance = GlobalStaticResources.__PreserveProperties(InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9_XamlApply(comp1, new InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9XamlApplyExtensions.XamlApplyHandler9(static (p1) =>
                    {
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, "ms-appx:///Galtaro.Shell/Presentation/InventoryPhysical/InventoryPhysicalControl.xaml");
                        p1.CreationComplete();
                    })));
                    global::Microsoft.UI.Xaml.DependencyObject
                    rootInstance = __rootInstance;
                    if (rootInstance is not null)
                    {
                        if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(rootInstance) is null)
                        {
                            global::Microsoft.UI.Xaml.NameScope.SetNameScope(rootInstance, __nameScope);
                            __nameScope.Owner = rootInstance;
                        }
                        global::Uno.UI.FrameworkElementHelper.AddObjectReference(rootInstance, this);
                    }
                    return __rootInstance;
                }
            }

            public class __UseConΞ0_GriΞ1_GriΞ0_GriΞ2_BorΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ1_But_Cli_Click_Handler
            {
                private global::Uno.UI.DataBinding.ManagedWeakReference _target;

                public __UseConΞ0_GriΞ1_GriΞ0_GriΞ2_BorΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    _target = target;
                }

                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    (_target.Target as InventoryPhysicalControl)?.DeleteScan_Click(sender, e);
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            #if !NETFX_CORE && !__WASM__ && !__NETSTD_REFERENCE__
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
            #endif
            #if IS_UNO || true
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            #endif
            public partial class __UseConΞ0_GriΞ1_GriΞ1_GriΞ0_ScrVieΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTem
            {
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string
                __baseUri_prefix_InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9 = "ms-appx:///Galtaro.Shell/";
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string
                __baseUri_InventoryPhysicalControl_3f22c9d9f5dd0ca19964ec29211379d9 = "ms-appx:///Galtaro.Shell/Presentation/InventoryPhysical/InventoryPhysicalControl.xaml";
                private object __ResourceOwner_1;
                private global::Microsoft.UI.Xaml.UIElement __rootInstance;
            }
        }
    }
    #pragma warning restore CS0108
}
#if !DISABLE_XAML_GENERATED_NAMESPACE
namespace Galtaro.Shell.Presentation.InventoryPhysical
{
    partial class InventoryPhysicalControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private global::Microsoft.UI.Xaml.Controls.Button BackToCompareButton
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_BackToCompareButtonSubject.ElementInstance;
            set => _BackToCompareButtonSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.ItemsControl BucketsList
        {
            get => (global::Microsoft.UI.Xaml.Controls.ItemsControl)_BucketsListSubject.ElementInstance;
            set => _BucketsListSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock CompareEmptyText
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_CompareEmptyTextSubject.ElementInstance;
            set => _CompareEmptyTextSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.ComboBox LocationCombo
        {
            get => (global::Microsoft.UI.Xaml.Controls.ComboBox)_LocationComboSubject.ElementInstance;
            set => _LocationComboSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.StackPanel LocationPickerPanel
        {
            get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_LocationPickerPanelSubject.ElementInstance;
            set => _LocationPickerPanelSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button PostButton
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_PostButtonSubject.ElementInstance;
            set => _PostButtonSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.NumberBox QtyBox
        {
            get => (global::Microsoft.UI.Xaml.Controls.NumberBox)_QtyBoxSubject.ElementInstance;
            set => _QtyBoxSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.ProgressRing ResolveBusy
        {
            get => (global::Microsoft.UI.Xaml.Controls.ProgressRing)_ResolveBusySubject.ElementInstance;
            set => _ResolveBusySubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock ResolveResult
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_ResolveResultSubject.ElementInstance;
            set => _ResolveResultSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock ResolveSummary
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_ResolveSummarySubject.ElementInstance;
            set => _ResolveSummarySubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBox ScanBox
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBox)_ScanBoxSubject.ElementInstance;
            set => _ScanBoxSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock ScanCountText
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_ScanCountTextSubject.ElementInstance;
            set => _ScanCountTextSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.StackPanel ScanEntryPanel
        {
            get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_ScanEntryPanelSubject.ElementInstance;
            set => _ScanEntryPanelSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock ScanStatus
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_ScanStatusSubject.ElementInstance;
            set => _ScanStatusSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.ListView ScansList
        {
            get => (global::Microsoft.UI.Xaml.Controls.ListView)_ScansListSubject.ElementInstance;
            set => _ScansListSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Border SerialContextBanner
        {
            get => (global::Microsoft.UI.Xaml.Controls.Border)_SerialContextBannerSubject.ElementInstance;
            set => _SerialContextBannerSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock SerialContextText
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_SerialContextTextSubject.ElementInstance;
            set => _SerialContextTextSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock SessionHeader
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_SessionHeaderSubject.ElementInstance;
            set => _SessionHeaderSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.ProgressRing StartBusy
        {
            get => (global::Microsoft.UI.Xaml.Controls.ProgressRing)_StartBusySubject.ElementInstance;
            set => _StartBusySubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button StartButton
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_StartButtonSubject.ElementInstance;
            set => _StartButtonSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button StartNewButton
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_StartNewButtonSubject.ElementInstance;
            set => _StartNewButtonSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Grid Step1Panel
        {
            get => (global::Microsoft.UI.Xaml.Controls.Grid)_Step1PanelSubject.ElementInstance;
            set => _Step1PanelSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Grid Step2Panel
        {
            get => (global::Microsoft.UI.Xaml.Controls.Grid)_Step2PanelSubject.ElementInstance;
            set => _Step2PanelSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Grid Step3Panel
        {
            get => (global::Microsoft.UI.Xaml.Controls.Grid)_Step3PanelSubject.ElementInstance;
            set => _Step3PanelSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock StepHeader
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_StepHeaderSubject.ElementInstance;
            set => _StepHeaderSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button ToCompareButton
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_ToCompareButtonSubject.ElementInstance;
            set => _ToCompareButtonSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button ToResolveButton
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_ToResolveButtonSubject.ElementInstance;
            set => _ToResolveButtonSubject.ElementInstance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
            set => _component_0_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance;
            set => _component_1_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button _component_10
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_component_10_Holder.Instance;
            set => _component_10_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Grid _component_11
        {
            get => (global::Microsoft.UI.Xaml.Controls.Grid)_component_11_Holder.Instance;
            set => _component_11_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button _component_2
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_component_2_Holder.Instance;
            set => _component_2_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Border _component_3
        {
            get => (global::Microsoft.UI.Xaml.Controls.Border)_component_3_Holder.Instance;
            set => _component_3_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock _component_4
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_4_Holder.Instance;
            set => _component_4_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Border _component_5
        {
            get => (global::Microsoft.UI.Xaml.Controls.Border)_component_5_Holder.Instance;
            set => _component_5_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock _component_6
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_6_Holder.Instance;
            set => _component_6_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button _component_7
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_component_7_Holder.Instance;
            set => _component_7_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.Button _component_8
        {
            get => (global::Microsoft.UI.Xaml.Controls.Button)_component_8_Holder.Instance;
            set => _component_8_Holder.Instance = value;
        }
        private global::Microsoft.UI.Xaml.Controls.TextBlock _component_9
        {
            get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_9_Holder.Instance;
            set => _component_9_Holder.Instance = value;
        }
    }
}
#endif
#if !DISABLE_XAML_GENERATED_NAMESPACE
namespace Galtaro.Shell.Presentation.InventoryPhysical
{
    partial class InventoryPhysicalControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
        {
            Bindings.UpdateResources();
        }
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private static global::Uno.UI.Xaml.RoutedEventFlag __uno_ImplementedRoutedEvents = global::Uno.UI.Xaml.UIElementGeneratedProxy.RegisterImplementedRoutedEvents(typeof(InventoryPhysicalControl), global::Uno.UI.Xaml.RoutedEventFlag.None);
    }
}
#endif
