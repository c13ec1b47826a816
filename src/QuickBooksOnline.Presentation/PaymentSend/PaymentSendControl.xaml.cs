/*
 * Builds the payment-sending screen's visual tree in code. It lays out a header with a busy ring
 * and a refresh button, then connection and error banners, then a two-step selector over a
 * customer-resolve section and a payments section that starts collapsed, and finally a splitter
 * above an activity log. Elements bind to the data context by property name. Their events go
 * through handlers built from the control's weak reference.
 */
#pragma warning disable 114 // new keyword hiding
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 169 // "field/property is never used" - the unoptimized generated code uses fields as backing fields for properties
#pragma warning disable 649 // "field is never assigned to" - in partial classes some fields might be assigned in another partial part
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
namespace QuickBooksOnline.Presentation.PaymentSend
{
    public sealed partial class PaymentSendControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::QuickBooksOnline.Presentation.Shared.IQboSectionGrids
    {
        /// <summary>
        /// Named fields such as StepSelector and PaymentsSection are assigned only while this runs.
        /// Bindings is created at the end, and the Loading hook is attached at the end too.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
        private void InitializeComponent()
        {
            global::Microsoft.UI.Xaml.NameScope.SetNameScope(this, __nameScope);
            var __that = this;
            IsParsing = true;
            Resources[@"BoolToVisibilityConverter"] = GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Helpers.BoolToVisibilityConverter>(new global::Galtaro.Shell.Helpers.BoolToVisibilityConverter());
            Resources[@"StringHasValueToBoolConverter"] = GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Helpers.StringHasValueToBoolConverter>(new global::Galtaro.Shell.Helpers.StringHasValueToBoolConverter());
            Resources[@"StringIsNullOrWhiteSpaceToVisibilityConverter"] = GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Helpers.StringIsNullOrWhiteSpaceToVisibilityConverter>(new global::Galtaro.Shell.Helpers.StringIsNullOrWhiteSpaceToVisibilityConverter());
            Resources[@"DateOnlyConverter"] = GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Helpers.DateTimeToDateOnlyStringConverter>(new global::Galtaro.Shell.Helpers.DateTimeToDateOnlyStringConverter());
            Resources[@"CurrencyConverter"] = GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Helpers.CurrencyConverter>(new global::Galtaro.Shell.Helpers.CurrencyConverter());
            Resources[@"CustomerReadyBrush"] = GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Helpers.ProblemToBrushConverter>(new global::Galtaro.Shell.Helpers.ProblemToBrushConverter{ProblemWhen=false, NormalBrushKey=@"TextFillColorPrimaryBrush"});
            Resources[@"OrderPendingApplyBrush"] = GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Helpers.ProblemToBrushConverter>(new global::Galtaro.Shell.Helpers.ProblemToBrushConverter{ProblemWhen=true, ProblemBrushKey=@"SystemFillColorAttentionBrush", NormalBrushKey=@"TextFillColorTertiaryBrush"});
            Content = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                new global::Microsoft.UI.Xaml.Controls.Grid {
                    IsParsing = true,
                    Padding = new global::Microsoft.UI.Xaml.Thickness(24),
                    RowSpacing = 16,
                    RowDefinitions = 
                    {
                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                        {
                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                        }),
                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                        {
                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                        }),
                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                        {
                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
                        }),
                    },
                    Children = 
                    {
                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.StackPanel {
                                IsParsing = true,
                                Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                                Spacing = 12,
                                Children = 
                                {
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.TextBlock {
                                            IsParsing = true,
                                            Text = @"Send Payments",
                                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                        }, __owner =>
                                        {
                                            _component_0 = __owner;
                                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, (string)"GaltaroFontSizeDialogTitle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ProgressRing>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.ProgressRing {
                                            IsParsing = true,
                                            Width = 16,
                                            Height = 16,
                                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                        }, __owner =>
                                        {
                                            __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.ProgressRing.IsActiveProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("IsBusy") });
                                            __owner.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("IsBusy"), Converter = (IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(IValueConverter), GlobalStaticResources.__ParseContext_) });
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.Button {
                                            IsParsing = true,
                                            Content = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.SymbolIcon>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                new global::Microsoft.UI.Xaml.Controls.SymbolIcon {
                                                    IsParsing = true,
                                                    Symbol = global::Microsoft.UI.Xaml.Controls.Symbol.Refresh,
                                                }, __owner =>
                                                {
                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                    __owner.CreationComplete();
                                                })),
                                        }, __owner =>
                                        {
                                            var refreshClickHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ0_StaPanΞ2_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                            __owner.Click += refreshClickHandler.Invoke;
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                },
                            }, __owner =>
                            {
                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 0);
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                __owner.CreationComplete();
                            })),
                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.StackPanel {
                                IsParsing = true,
                                Spacing = 8,
                                Children = 
                                {
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.InfoBar>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.InfoBar {
                                            IsParsing = true,
                                            Severity = global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning,
                                            IsClosable = false,
                                            Title = @"Not connected",
                                            Message = @"QuickBooks isn't connected for this company. Open the Connection tab to authorize.",
                                        }, __owner =>
                                        {
                                            __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.InfoBar.IsOpenProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("NotConnected") });
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.InfoBar>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.InfoBar {
                                            IsParsing = true,
                                            Severity = global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error,
                                        }, __owner =>
                                        {
                                            __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.InfoBar.IsOpenProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("ErrorMessage"), Converter = (IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringHasValueToBoolConverter", typeof(IValueConverter), GlobalStaticResources.__ParseContext_) });
                                            __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.InfoBar.MessageProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("ErrorMessage") });
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                },
                            }, __owner =>
                            {
                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 1);
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                __owner.CreationComplete();
                            })),
                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.Grid {
                                IsParsing = true,
                                RowDefinitions = 
                                {
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                    {
                                        Height = new global::Microsoft.UI.Xaml.GridLength(2, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                        MinHeight = 200,
                                    }),
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                    {
                                        Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                    }),
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                    {
                                        Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                        MinHeight = 80,
                                    }),
                                },
                                Children = 
                                {
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.Border {
                                            IsParsing = true,
                                            BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1),
                                            CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(8),
                                            Child = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                new global::Microsoft.UI.Xaml.Controls.Grid {
                                                    IsParsing = true,
                                                    RowDefinitions = 
                                                    {
                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                                        {
                                                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                                        }),
                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                                        {
                                                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                                        }),
                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                                        {
                                                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                                        }),
                                                    },
                                                    Children = 
                                                    {
                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                            new global::Microsoft.UI.Xaml.Controls.Border {
                                                                IsParsing = true,
                                                                BorderThickness = new global::Microsoft.UI.Xaml.Thickness(0, 0, 0, 1),
                                                                Padding = new global::Microsoft.UI.Xaml.Thickness(16, 12),
                                                                Child = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.SelectorBar>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                    new global::Microsoft.UI.Xaml.Controls.SelectorBar {
                                                                        IsParsing = true,
                                                                        Name = @"StepSelector",
                                                                        Items = 
                                                                        {
                                                                            GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.SelectorBarItem>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                new global::Microsoft.UI.Xaml.Controls.SelectorBarItem {
                                                                                    IsParsing = true,
                                                                                    Name = @"CustomersStepItem",
                                                                                }, __owner =>
                                                                                {
                                                                                    __nameScope.RegisterName(@"CustomersStepItem", __owner);
                                                                                    __that.CustomersStepItem = __owner;
                                                                                    __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.SelectorBarItem.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("CustomersTabLabel") });
                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                    __owner.CreationComplete();
                                                                                })),
                                                                            GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.SelectorBarItem>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                new global::Microsoft.UI.Xaml.Controls.SelectorBarItem {
                                                                                    IsParsing = true,
                                                                                    Name = @"PaymentsStepItem",
                                                                                }, __owner =>
                                                                                {
                                                                                    __nameScope.RegisterName(@"PaymentsStepItem", __owner);
                                                                                    __that.PaymentsStepItem = __owner;
                                                                                    __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.SelectorBarItem.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("PaymentsTabLabel") });
                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                    __owner.CreationComplete();
                                                                                })),
                                                                        },
                                                                    }, __owner =>
                                                                    {
                                                                        __nameScope.RegisterName(@"StepSelector", __owner);
                                                                        __that.StepSelector = __owner;
                                                                        var stepChangedHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ0_BorΞ0_SelBar_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                        __owner.SelectionChanged += stepChangedHandler.Invoke;
                                                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                        __owner.CreationComplete();
                                                                    })),
                                                            }, __owner =>
                                                            {
                                                                _component_1 = __owner;
                                                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 0);
                                                                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, (string)"DividerStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                __owner.CreationComplete();
                                                            })),
                                                        GlobalStaticResources.__PreserveProperties<global::QuickBooksOnline.Presentation.StatusPanel.StatusPanelControl>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                            new global::QuickBooksOnline.Presentation.StatusPanel.StatusPanelControl {
                                                                IsParsing = true,
                                                                Margin = new global::Microsoft.UI.Xaml.Thickness(16, 0),
                                                            }, __owner =>
                                                            {
                                                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 1);
                                                                __owner.SetBinding(global::QuickBooksOnline.Presentation.StatusPanel.StatusPanelControl.ActiveJobIdProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("CurrentJobId"), Mode = BindingMode.OneWay });
                                                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                __owner.CreationComplete();
                                                            })),
                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                            new global::Microsoft.UI.Xaml.Controls.ScrollViewer {
                                                                IsParsing = true,
                                                                Name = @"WorkScrollViewer",
                                                                Content = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                    new global::Microsoft.UI.Xaml.Controls.StackPanel {
                                                                        IsParsing = true,
                                                                        Padding = new global::Microsoft.UI.Xaml.Thickness(16),
                                                                        Spacing = 20,
                                                                        Children = 
                                                                        {
                                                                            GlobalStaticResources.__PreserveProperties<global::QuickBooksOnline.Presentation.Shared.QboCustomersResolveControl>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                new global::QuickBooksOnline.Presentation.Shared.QboCustomersResolveControl {
                                                                                    IsParsing = true,
                                                                                    Name = @"CustomersSection",
                                                                                }, __owner =>
                                                                                {
                                                                                    __nameScope.RegisterName(@"CustomersSection", __owner);
                                                                                    __that.CustomersSection = __owner;
                                                                                    __owner.SetBinding(global::QuickBooksOnline.Presentation.Shared.QboCustomersResolveControl.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("CustomerRows") });
                                                                                    __owner.SetBinding(global::QuickBooksOnline.Presentation.Shared.QboCustomersResolveControl.CustomerCountProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("CustomerCount") });
                                                                                    __owner.SetBinding(global::QuickBooksOnline.Presentation.Shared.QboCustomersResolveControl.IsResolvingProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("IsResolvingCustomers") });
                                                                                    var resolveRequestedHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ2_ScrVieΞ0_StaPanΞ0_QboCusResCon_ResReq_ResolveRequested_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                                    __owner.ResolveRequested += resolveRequestedHandler.Invoke;
                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                    __owner.CreationComplete();
                                                                                })),
                                                                        },
                                                                    }, __owner =>
                                                                    {
                                                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                        __owner.CreationComplete();
                                                                    })),
                                                            }, __owner =>
                                                            {
                                                                __nameScope.RegisterName(@"WorkScrollViewer", __owner);
                                                                __that.WorkScrollViewer = __owner;
                                                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 2);
                                                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                __owner.CreationComplete();
                                                            })),
                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                            new global::Microsoft.UI.Xaml.Controls.Grid {
                                                                IsParsing = true,
                                                                Name = @"PaymentsSection",
                                                                Visibility = global::Microsoft.UI.Xaml.Visibility.Collapsed,
                                                                Children = 
                                                                {
                                                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                        new global::Microsoft.UI.Xaml.Controls.Border {
                                                                            IsParsing = true,
                                                                            BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1),
                                                                            CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(6),
                                                                            Child = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                new global::Microsoft.UI.Xaml.Controls.Grid {
                                                                                    IsParsing = true,
                                                                                    RowDefinitions = 
                                                                                    {
                                                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                                                                        {
                                                                                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                                                                        }),
                                                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                                                                        {
                                                                                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                                                                        }),
                                                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.RowDefinition>(new global::Microsoft.UI.Xaml.Controls.RowDefinition
                                                                                        {
                                                                                            Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                                                                        }),
                                                                                    },
                                                                                    Children = 
                                                                                    {
                                                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                            new global::Microsoft.UI.Xaml.Controls.StackPanel {
                                                                                                IsParsing = true,
                                                                                                Spacing = 12,
                                                                                                Padding = new global::Microsoft.UI.Xaml.Thickness(16, 16, 16, 8),
                                                                                                Children = 
                                                                                                {
                                                                                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                        new global::Microsoft.UI.Xaml.Controls.Grid {
                                                                                                            IsParsing = true,
                                                                                                            ColumnSpacing = 12,
                                                                                                            ColumnDefinitions = 
                                                                                                            {
                                                                                                                GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                                                                                                {
                                                                                                                    Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                                                                                                }),
                                                                                                                GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                                                                                                {
                                                                                                                    Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                                                                                                }),
                                                                                                                GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition
                                                                                                                {
                                                                                                                    Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                                                                                                }),
                                                                                                            },
                                                                                                            Children = 
                                                                                                            {
                                                                                                                GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                                    new global::Microsoft.UI.Xaml.Controls.StackPanel {
                                                                                                                        IsParsing = true,
                                                                                                                        Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                                                                                                                        Spacing = 8,
                                                                                                                        VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                                                                                                        Children = 
                                                                                                                        {
                                                                                                                            GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                                                new global::Microsoft.UI.Xaml.Controls.TextBlock {
                                                                                                                                    IsParsing = true,
                                                                                                                                    Text = @"Payments",
                                                                                                                                    FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                                                                                                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                                                                                                                }, __owner =>
                                                                                                                                {
                                                                                                                                    _component_2 = __owner;
                                                                                                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, (string)"GaltaroFontSizeTitle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                                                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                                                    __owner.CreationComplete();
                                                                                                                                })),
                                                                                                                            GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                                                new global::Microsoft.UI.Xaml.Controls.TextBlock {
                                                                                                                                    IsParsing = true,
                                                                                                                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                                                                                                                }, __owner =>
                                                                                                                                {
                                                                                                                                    _component_3 = __owner;
                                                                                                                                    __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("CandidateCount") });
                                                                                                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, (string)"GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                                                                                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, (string)"TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                                                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                                                    __owner.CreationComplete();
                                                                                                                                })),
                                                                                                                        },
                                                                                                                    }, __owner =>
                                                                                                                    {
                                                                                                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__owner, 0);
                                                                                                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                                        __owner.CreationComplete();
                                                                                                                    })),
                                                                                                                GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                                    new global::Microsoft.UI.Xaml.Controls.StackPanel {
                                                                                                                        IsParsing = true,
                                                                                                                        Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                                                                                                                        Spacing = 8,
                                                                                                                        Children = 
                                                                                                                        {
                                                                                                                            GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ProgressRing>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                                                new global::Microsoft.UI.Xaml.Controls.ProgressRing {
                                                                                                                                    IsParsing = true,
                                                                                                                                    Width = 16,
                                                                                                                                    Height = 16,
                                                                                                                                }, __owner =>
                                                                                                                                {
                                                                                                                                    __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.ProgressRing.IsActiveProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("IsSending") });
                                                                                                                                    __owner.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("IsSending"), Converter = (IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(IValueConverter), GlobalStaticResources.__ParseContext_) });
                                                                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                                                    __owner.CreationComplete();
                                                                                                                                })),
                                                                                                                            GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                                                new global::Microsoft.UI.Xaml.Controls.Button {
                                                                                                                                    IsParsing = true,
                                                                                                                                    Name = @"LoadNextBatchButton",
                                                                                                                                    Content = @"Clear & load next batch",
                                                                                                                                }, __owner =>
                                                                                                                                {
                                                                                                                                    __nameScope.RegisterName(@"LoadNextBatchButton", __owner);
                                                                                                                                    __that.LoadNextBatchButton = __owner;
                                                                                                                                    __owner.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("SendCompleted"), Converter = (IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(IValueConverter), GlobalStaticResources.__ParseContext_) });
                                                                                                                                    var loadNextBatchClickHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ0_StaPanΞ0_GriΞ1_StaPanΞ1_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                                                                                    __owner.Click += loadNextBatchClickHandler.Invoke;
                                                                                                                                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__owner, @"Clears the rows you just sent and loads the next batch from the server.");
                                                                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                                                    __owner.CreationComplete();
                                                                                                                                })),
                                                                                                                            GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                                                new global::Microsoft.UI.Xaml.Controls.Button {
                                                                                                                                    IsParsing = true,
                                                                                                                                    Content = @"Send to QuickBooks",
                                                                                                                                }, __owner =>
                                                                                                                                {
                                                                                                                                    _component_4 = __owner;
                                                                                                                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, (string)"AccentButtonStyle", isThemeResourceExtension: false, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                                                                                                                    var sendClickHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ0_StaPanΞ0_GriΞ1_StaPanΞ2_But_Cli_Click_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                                                                                    __owner.Click += sendClickHandler.Invoke;
                                                                                                                                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__owner, @"Sends the rows the filter is showing, skipping any with Send switched off.");
                                                                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                                                    __owner.CreationComplete();
                                                                                                                                })),
                                                                                                                        },
                                                                                                                    }, __owner =>
                                                                                                                    {
                                                                                                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__owner, 2);
                                                                                                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                                        __owner.CreationComplete();
                                                                                                                    })),
                                                                                                            },
                                                                                                        }, __owner =>
                                                                                                        {
                                                                                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                            __owner.CreationComplete();
                                                                                                        })),
                                                                                                    GlobalStaticResources.__PreserveProperties<global::QuickBooksOnline.Presentation.Shared.QboSendListToolsControl>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                        new global::QuickBooksOnline.Presentation.Shared.QboSendListToolsControl {
                                                                                                            IsParsing = true,
                                                                                                            Name = @"PaymentTools",
                                                                                                            SearchPlaceholder = @"Search payment #, customer, method, status...",
                                                                                                        }, __owner =>
                                                                                                        {
                                                                                                            __nameScope.RegisterName(@"PaymentTools", __owner);
                                                                                                            __that.PaymentTools = __owner;
                                                                                                            __owner.SetBinding(global::QuickBooksOnline.Presentation.Shared.QboSendListToolsControl.VisibleCountProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("FilteredPaymentCount") });
                                                                                                            __owner.SetBinding(global::QuickBooksOnline.Presentation.Shared.QboSendListToolsControl.TotalCountProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("CandidateCount") });
                                                                                                            var filterChangedHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ0_StaPanΞ1_QboSenLisTooCon_FilCha_FilterChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                                                            __owner.FilterChanged += filterChangedHandler.Invoke;
                                                                                                            var loadSizeChangedHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ0_StaPanΞ1_QboSenLisTooCon_LoaSizCha_LoadSizeChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                                                            __owner.LoadSizeChanged += loadSizeChangedHandler.Invoke;
                                                                                                            var sendOffAllShownHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ0_StaPanΞ1_QboSenLisTooCon_SenOffAllShoReq_SendOffAllShownRequested_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                                                            __owner.SendOffAllShownRequested += sendOffAllShownHandler.Invoke;
                                                                                                            var sendOnAllShownHandler = new __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6.__UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ0_StaPanΞ1_QboSenLisTooCon_SenOnAllShoReq_SendOnAllShownRequested_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference);
                                                                                                            __owner.SendOnAllShownRequested += sendOnAllShownHandler.Invoke;
                                                                                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                            __owner.CreationComplete();
                                                                                                        })),
                                                                                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.InfoBar>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                        new global::Microsoft.UI.Xaml.Controls.InfoBar {
                                                                                                            IsParsing = true,
                                                                                                            Severity = global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational,
                                                                                                            IsClosable = true,
                                                                                                        }, __owner =>
                                                                                                        {
                                                                                                            __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.InfoBar.IsOpenProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("LastSendSummary"), Converter = (IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringHasValueToBoolConverter", typeof(IValueConverter), GlobalStaticResources.__ParseContext_) });
                                                                                                            __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.InfoBar.MessageProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("LastSendSummary") });
                                                                                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                            __owner.CreationComplete();
                                                                                                        })),
                                                                                                },
                                                                                            }, __owner =>
                                                                                            {
                                                                                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 0);
                                                                                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                __owner.CreationComplete();
                                                                                            })),
                                                                                        GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ScrollViewer>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                            new global::Microsoft.UI.Xaml.Controls.ScrollViewer {
                                                                                                IsParsing = true,
                                                                                                Padding = new global::Microsoft.UI.Xaml.Thickness(16, 0),
                                                                                                Content = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ItemsRepeater>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                                    new global::Microsoft.UI.Xaml.Controls.ItemsRepeater {
                                                                                                        IsParsing = true,
                                                                                                        Layout = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackLayout>(new global::Microsoft.UI.Xaml.Controls.StackLayout
                                                                                                        {
                                                                                                            Spacing = 4,
                                                                                                        }),
                                                                                                        ItemTemplate = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(new global::Microsoft.UI.Xaml.DataTemplate(this, new global::Microsoft.UI.Xaml.NewFrameworkTemplateBuilder(Build_UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTem))),
                                                                                                    }, __owner =>
                                                                                                    {
                                                                                                        __owner.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("PagedFilteredPaymentRows") });
                                                                                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                        __owner.CreationComplete();
                                                                                                    })),
                                                                                            }, __owner =>
                                                                                            {
                                                                                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 1);
                                                                                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                __owner.CreationComplete();
                                                                                            })),
                                                                                        GlobalStaticResources.__PreserveProperties<global::Galtaro.Shell.Controls.PagingControl>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                                                            new global::Galtaro.Shell.Controls.PagingControl {
                                                                                                IsParsing = true,
                                                                                                Margin = new global::Microsoft.UI.Xaml.Thickness(16, 8, 16, 16),
                                                                                                ShowSummary = true,
                                                                                            }, __owner =>
                                                                                            {
                                                                                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 2);
                                                                                                __owner.SetBinding(global::Galtaro.Shell.Controls.PagingControl.TotalItemCountProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("FilteredPaymentCount") });
                                                                                                __owner.SetBinding(global::Galtaro.Shell.Controls.PagingControl.CurrentPageProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("PaymentCurrentPage"), Mode = BindingMode.TwoWay });
                                                                                                __owner.SetBinding(global::Galtaro.Shell.Controls.PagingControl.PageSizeProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = new global::Microsoft.UI.Xaml.PropertyPath("PaymentPageSize"), Mode = BindingMode.TwoWay });
                                                                                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                                __owner.CreationComplete();
                                                                                            })),
                                                                                    },
                                                                                }, __owner =>
                                                                                {
                                                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                                    __owner.CreationComplete();
                                                                                })),
                                                                        }, __owner =>
                                                                        {
                                                                            _component_5 = __owner;
                                                                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, (string)"CardStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                            __owner.CreationComplete();
                                                                        })),
                                                                },
                                                            }, __owner =>
                                                            {
                                                                __nameScope.RegisterName(@"PaymentsSection", __owner);
                                                                __that.PaymentsSection = __owner;
                                                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 2);
                                                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                                __owner.CreationComplete();
                                                            })),
                                                    },
                                                }, __owner =>
                                                {
                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                    __owner.CreationComplete();
                                                })),
                                        }, __owner =>
                                        {
                                            _component_6 = __owner;
                                            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 0);
                                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, (string)"CardStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, (string)"SemiOpaqueCardBackgroundBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                    GlobalStaticResources.__PreserveProperties<global::CommunityToolkit.WinUI.Controls.GridSplitter>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::CommunityToolkit.WinUI.Controls.GridSplitter {
                                            IsParsing = true,
                                            Height = 16,
                                            HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Top,
                                            ResizeBehavior = global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeBehavior.PreviousAndNext,
                                            ResizeDirection = global::CommunityToolkit.WinUI.Controls.GridSplitter.GridResizeDirection.Rows,
                                            RenderTransform = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Media.TranslateTransform>(new global::Microsoft.UI.Xaml.Media.TranslateTransform
                                            {
                                                Y = -7,
                                            }),
                                        }, __owner =>
                                        {
                                            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 1);
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.Border {
                                            IsParsing = true,
                                            BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1),
                                            CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(8),
                                            Child = GlobalStaticResources.__PreserveProperties<global::QuickBooksOnline.Presentation.Cleanup.ActivityLogPanel>(PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                                                new global::QuickBooksOnline.Presentation.Cleanup.ActivityLogPanel {
                                                    IsParsing = true,
                                                    Name = @"ActivityLog",
                                                }, __owner =>
                                                {
                                                    __nameScope.RegisterName(@"ActivityLog", __owner);
                                                    __that.ActivityLog = __owner;
                                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                                    __owner.CreationComplete();
                                                })),
                                        }, __owner =>
                                        {
                                            _component_7 = __owner;
                                            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 2);
                                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, (string)"CardStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__owner, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, (string)"SemiOpaqueCardBackgroundBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.__ParseContext_);
                                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                            __owner.CreationComplete();
                                        })),
                                },
                            }, __owner =>
                            {
                                global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__owner, 2);
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                                __owner.CreationComplete();
                            })),
                    },
                }, __owner =>
                {
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                    __owner.CreationComplete();
                }));
            var __inner0component = PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply((global::Microsoft.UI.Xaml.Controls.UserControl)this, __owner =>
            {
            });
            PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6XamlApplyExtensions.PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6_XamlApply(
                __inner0component, __owner =>
                {
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__owner, __baseUri_PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6);
                    __owner.CreationComplete();
                });
            Bindings = new PaymentSendControl_Bindings(this);
            Loading += __UpdateBindingsAndResources;
        }
    }
}
