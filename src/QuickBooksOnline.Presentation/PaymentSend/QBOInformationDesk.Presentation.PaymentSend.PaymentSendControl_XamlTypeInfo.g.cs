#pragma warning disable 1591

namespace QuickBooksOnline.Presentation.PaymentSend
{
    public sealed partial class PaymentSendControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::QuickBooksOnline.Presentation.IQboSectionGrids
    {
        private partial class __PaymentSendControl_ebff9f13ebca50da8e0ba284e06e73f6
        {
            public partial class __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTem
            {
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1,
                    global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings
                )
                {
                    var __that = this;
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    var d = this;
                    global::Microsoft.UI.Xaml.Controls.Border __rootInstance = null;
                    global::Microsoft.UI.Xaml.Controls.Border _bindingsTracking = new global::Microsoft.UI.Xaml.Controls.Border()
                    {
                        IsParsing = true,
                        Padding = new global::Microsoft.UI.Xaml.Thickness(10, 8, 10, 8),
                        CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4),
                        BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1)
                    };
                    global::Microsoft.UI.Xaml.Controls.StackPanel _bindingsTracking_StackPanel_4 = new global::Microsoft.UI.Xaml.Controls.StackPanel()
                    {
                        IsParsing = true,
                        Spacing = 6.0
                    };
                    {
                        global::Microsoft.UI.Xaml.Controls.UIElementCollection __stackPanel_3_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(_bindingsTracking_StackPanel_4)).Children;
                        global::Microsoft.UI.Xaml.Controls.Grid _Grid_6 = new global::Microsoft.UI.Xaml.Controls.Grid()
                        {
                            IsParsing = true,
                            ColumnSpacing = 12
                        };
                        {
                            _Grid_6.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                            {
                                Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)
                            }));
                            _Grid_6.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                            {
                                Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)
                            }));
                            _Grid_6.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                            {
                                Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star)
                            }));
                            _Grid_6.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                            {
                                Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)
                            }));
                            _Grid_6.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                            {
                                Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)
                            }));
                            _Grid_6.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                            {
                                Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)
                            }));
                            _Grid_6.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                            {
                                Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto)
                            }));
                            {
                                global::Microsoft.UI.Xaml.Controls.UIElementCollection __gridBase_5_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(_Grid_6)).Children;
                                global::Microsoft.UI.Xaml.Controls.Grid _Grid_8 = new global::Microsoft.UI.Xaml.Controls.Grid()
                                {
                                    IsParsing = true,
                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                    Width = 24
                                };
                                {
                                    global::Microsoft.UI.Xaml.Controls.UIElementCollection __grid_7_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(_Grid_8)).Children;
                                    global::Microsoft.UI.Xaml.Controls.FontIcon _QueuedIcon_10 = new global::Microsoft.UI.Xaml.Controls.FontIcon()
                                    {
                                        IsParsing = true,
                                        Glyph = "\uE823",
                                        FontSize = 18
                                    };
                                    __that._component_0 = _QueuedIcon_10;
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_QueuedIcon_10, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "TextFillColorTertiaryBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(_QueuedIcon_10, "Queued");
                                    _QueuedIcon_10.SetBinding(
                                        global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                        new global::Microsoft.UI.Xaml.Data.Binding
                                        {
                                            Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsSendPending",
                                            Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                        }
                                    );
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_QueuedIcon_10), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_QueuedIcon_10)).CreationComplete();
                                    __grid_7_Children.Add(_QueuedIcon_10);
                                    global::Microsoft.UI.Xaml.Controls.ProgressRing _SendingSpinner_11 = new global::Microsoft.UI.Xaml.Controls.ProgressRing()
                                    {
                                        IsParsing = true,
                                        Width = 18,
                                        Height = 18,
                                        IsActive = true
                                    };
                                    _SendingSpinner_11.SetBinding(
                                        global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                        new global::Microsoft.UI.Xaml.Data.Binding
                                        {
                                            Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsSending",
                                            Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                        }
                                    );
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_SendingSpinner_11), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_SendingSpinner_11)).CreationComplete();
                                    __grid_7_Children.Add(_SendingSpinner_11);
                                    global::Microsoft.UI.Xaml.Controls.FontIcon _SentIcon_12 = new global::Microsoft.UI.Xaml.Controls.FontIcon()
                                    {
                                        IsParsing = true,
                                        Glyph = "\uE73E",
                                        FontSize = 18
                                    };
                                    __that._component_1 = _SentIcon_12;
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_SentIcon_12, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorSuccessBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(_SentIcon_12, "Sent");
                                    _SentIcon_12.SetBinding(
                                        global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                        new global::Microsoft.UI.Xaml.Data.Binding
                                        {
                                            Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsSendSucceeded",
                                            Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                        }
                                    );
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_SentIcon_12), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_SentIcon_12)).CreationComplete();
                                    __grid_7_Children.Add(_SentIcon_12);
                                    global::Microsoft.UI.Xaml.Controls.FontIcon _FailedIcon_13 = new global::Microsoft.UI.Xaml.Controls.FontIcon()
                                    {
                                        IsParsing = true,
                                        Glyph = "\uE711",
                                        FontSize = 18
                                    };
                                    __that._component_2 = _FailedIcon_13;
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_FailedIcon_13, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCriticalBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                    _FailedIcon_13.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"SendErrorMessage" });
                                    _FailedIcon_13.SetBinding(
                                        global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                        new global::Microsoft.UI.Xaml.Data.Binding
                                        {
                                            Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsSendFailed",
                                            Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                        }
                                    );
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_FailedIcon_13), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_FailedIcon_13)).CreationComplete();
                                    __grid_7_Children.Add(_FailedIcon_13);
                                }
                                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_Grid_8, 0);
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_Grid_8), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                ((global::Microsoft.UI.Xaml.FrameworkElement)(_Grid_8)).CreationComplete();
                                __gridBase_5_Children.Add(_Grid_8);
                                global::Microsoft.UI.Xaml.Controls.FontIcon _AttentionIcon_14 = new global::Microsoft.UI.Xaml.Controls.FontIcon()
                                {
                                    IsParsing = true,
                                    Glyph = "\uE7BA",
                                    FontSize = 14,
                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center
                                };
                                __that._component_3 = _AttentionIcon_14;
                                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_AttentionIcon_14, 1);
                                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_AttentionIcon_14, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCautionBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                _AttentionIcon_14.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"AttentionTooltip" });
                                _AttentionIcon_14.SetBinding(
                                    global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = (global::Microsoft.UI.Xaml.PropertyPath)"NeedsAttention",
                                        Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                    }
                                );
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_AttentionIcon_14), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                ((global::Microsoft.UI.Xaml.FrameworkElement)(_AttentionIcon_14)).CreationComplete();
                                __gridBase_5_Children.Add(_AttentionIcon_14);
                                global::Microsoft.UI.Xaml.Controls.StackPanel __headerGrid_4 = new global::Microsoft.UI.Xaml.Controls.StackPanel()
                                {
                                    IsParsing = true,
                                    Spacing = 2.0
                                };
                                {
                                    global::Microsoft.UI.Xaml.Controls.UIElementCollection __stackPanel_15_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(__headerGrid_4)).Children;
                                    global::Microsoft.UI.Xaml.Controls.StackPanel _StackPanel_17 = new global::Microsoft.UI.Xaml.Controls.StackPanel()
                                    {
                                        IsParsing = true,
                                        Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                                        Spacing = 2.0,
                                        VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center
                                    };
                                    {
                                        global::Microsoft.UI.Xaml.Controls.UIElementCollection __stackPanel_16_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(_StackPanel_17)).Children;
                                        global::Microsoft.UI.Xaml.Controls.TextBlock _TextBlock_18 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                        {
                                            IsParsing = true,
                                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                            FontSize = 13,
                                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center
                                        };
                                        {
                                            global::Microsoft.UI.Xaml.Documents.InlineCollection __textBlock_18_Inlines = _TextBlock_18.Inlines;
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_19 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = "Payment #"
                                            };
                                            __textBlock_18_Inlines.Add(_Run_19);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_20 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " "
                                            };
                                            __textBlock_18_Inlines.Add(_Run_20);
                                            global::Microsoft.UI.Xaml.Documents.Run _PaymentIdRun_22 = new global::Microsoft.UI.Xaml.Documents.Run();
                                            _PaymentIdRun_22.SetBinding(
                                                global::Microsoft.UI.Xaml.Documents.Run.TextProperty,
                                                new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"PaymentId" }
                                            );
                                            __textBlock_18_Inlines.Add(_PaymentIdRun_22);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_23 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " "
                                            };
                                            __textBlock_18_Inlines.Add(_Run_23);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_24 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " — "
                                            };
                                            __textBlock_18_Inlines.Add(_Run_24);
                                        }
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_TextBlock_18), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_TextBlock_18)).CreationComplete();
                                        __stackPanel_16_Children.Add(_TextBlock_18);
                                        global::Microsoft.UI.Xaml.Controls.TextBlock _CustomerNameText_25 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                        {
                                            IsParsing = true,
                                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                            FontSize = 13,
                                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center
                                        };
                                        _CustomerNameText_25.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"CustomerName" });
                                        _CustomerNameText_25.SetBinding(
                                            global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,
                                            new global::Microsoft.UI.Xaml.Data.Binding
                                            {
                                                Path = (global::Microsoft.UI.Xaml.PropertyPath)"CustomerReady",
                                                Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("CustomerReadyBrush", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                            }
                                        );
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_CustomerNameText_25), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_CustomerNameText_25)).CreationComplete();
                                        __stackPanel_16_Children.Add(_CustomerNameText_25);
                                        global::Galtaro.Shell.Controls.JumpToButton _GoToCustomerButton_26 = new global::Galtaro.Shell.Controls.JumpToButton()
                                        {
                                            IsParsing = true,
                                            Caption = "Go to customer"
                                        };
                                        _GoToCustomerButton_26.SetBinding(global::Galtaro.Shell.Controls.JumpToButton.EntityIdProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"CustomerId" });
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_GoToCustomerButton_26), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_GoToCustomerButton_26)).CreationComplete();
                                        __stackPanel_16_Children.Add(_GoToCustomerButton_26);
                                    }
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_StackPanel_17), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_StackPanel_17)).CreationComplete();
                                    __stackPanel_15_Children.Add(_StackPanel_17);
                                    global::Galtaro.Shell.Controls.WrapPanel _InfoLineWrap_21 = new global::Galtaro.Shell.Controls.WrapPanel()
                                    {
                                        IsParsing = true,
                                        ColumnSpacing = 8,
                                        RowSpacing = 2
                                    };
                                    {
                                        global::Microsoft.UI.Xaml.Controls.UIElementCollection __wrapPanel_22_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(_InfoLineWrap_21)).Children;
                                        global::Microsoft.UI.Xaml.Controls.TextBlock _StatusLineTextBlock_28 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                        {
                                            IsParsing = true,
                                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center
                                        };
                                        {
                                            global::Microsoft.UI.Xaml.Documents.InlineCollection __textBlock_28_Inlines = _StatusLineTextBlock_28.Inlines;
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_29 = new global::Microsoft.UI.Xaml.Documents.Run();
                                            _Run_29.SetBinding(
                                                global::Microsoft.UI.Xaml.Documents.Run.TextProperty,
                                                new global::Microsoft.UI.Xaml.Data.Binding
                                                {
                                                    Path = (global::Microsoft.UI.Xaml.PropertyPath)"PaymentDate",
                                                    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("DateOnlyConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                                }
                                            );
                                            __textBlock_28_Inlines.Add(_Run_29);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_30 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " "
                                            };
                                            __textBlock_28_Inlines.Add(_Run_30);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_31 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " | "
                                            };
                                            __textBlock_28_Inlines.Add(_Run_31);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_32 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " "
                                            };
                                            __textBlock_28_Inlines.Add(_Run_32);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_33 = new global::Microsoft.UI.Xaml.Documents.Run();
                                            _Run_33.SetBinding(
                                                global::Microsoft.UI.Xaml.Documents.Run.TextProperty,
                                                new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"PaymentMethodName" }
                                            );
                                            __textBlock_28_Inlines.Add(_Run_33);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_34 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " "
                                            };
                                            __textBlock_28_Inlines.Add(_Run_34);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_35 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " | "
                                            };
                                            __textBlock_28_Inlines.Add(_Run_35);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_36 = new global::Microsoft.UI.Xaml.Documents.Run()
                                            {
                                                Text = " "
                                            };
                                            __textBlock_28_Inlines.Add(_Run_36);
                                            global::Microsoft.UI.Xaml.Documents.Run _Run_37 = new global::Microsoft.UI.Xaml.Documents.Run();
                                            _Run_37.SetBinding(
                                                global::Microsoft.UI.Xaml.Documents.Run.TextProperty,
                                                new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"AccountingStatusMessage" }
                                            );
                                            __textBlock_28_Inlines.Add(_Run_37);
                                        }
                                        __that._component_4 = _StatusLineTextBlock_28;
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_StatusLineTextBlock_28, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_StatusLineTextBlock_28, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_StatusLineTextBlock_28), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_StatusLineTextBlock_28)).CreationComplete();
                                        __wrapPanel_22_Children.Add(_StatusLineTextBlock_28);
                                        global::Microsoft.UI.Xaml.Controls.ItemsControl _InfoLineItems_27 = new global::Microsoft.UI.Xaml.Controls.ItemsControl()
                                        {
                                            IsParsing = true,
                                            VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                            ItemsPanel = global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ItemsPanelTemplate(
                                                    __ResourceOwner_1,
                                                    Build_UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ2_StaPanΞ1_WraPanΞ1_IteCon_ItePanΞ0_ItePanTem
                                                )),
                                            ItemTemplate = global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.DataTemplate(
                                                    __ResourceOwner_1,
                                                    Build_UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ2_StaPanΞ1_WraPanΞ1_IteCon_IteTemΞ0_DatTem
                                                ))
                                        };
                                        _InfoLineItems_27.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Lines" });
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_InfoLineItems_27), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_InfoLineItems_27)).CreationComplete();
                                        __wrapPanel_22_Children.Add(_InfoLineItems_27);
                                    }
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_InfoLineWrap_21), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_InfoLineWrap_21)).CreationComplete();
                                    __stackPanel_15_Children.Add(_InfoLineWrap_21);
                                    global::Microsoft.UI.Xaml.Controls.TextBlock _SendErrorText_38 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                    {
                                        IsParsing = true,
                                        TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap
                                    };
                                    __that._component_5 = _SendErrorText_38;
                                    _SendErrorText_38.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"SendErrorMessage" });
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_SendErrorText_38, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false, false, global::GlobalStaticResources.__ParseContext_);
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_SendErrorText_38, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "SystemFillColorCriticalBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                    _SendErrorText_38.SetBinding(
                                        global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                        new global::Microsoft.UI.Xaml.Data.Binding
                                        {
                                            Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsSendFailed",
                                            Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                        }
                                    );
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_SendErrorText_38), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_SendErrorText_38)).CreationComplete();
                                    __stackPanel_15_Children.Add(_SendErrorText_38);
                                }
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(__headerGrid_4), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                ((global::Microsoft.UI.Xaml.FrameworkElement)(__headerGrid_4)).CreationComplete();
                                global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__headerGrid_4, 2);
                                __gridBase_5_Children.Add(__headerGrid_4);
                                global::Microsoft.UI.Xaml.Controls.TextBlock _TextBlock_39 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                {
                                    IsParsing = true,
                                    FontSize = 13,
                                    FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center
                                };
                                {
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_TextBlock_39, 3);
                                    _TextBlock_39.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Total", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("CurrencyConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_) });
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_TextBlock_39), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_TextBlock_39)).CreationComplete();
                                    __gridBase_5_Children.Add(_TextBlock_39);
                                }
                                global::Microsoft.UI.Xaml.Controls.ToggleSwitch _SendToggle_40 = new global::Microsoft.UI.Xaml.Controls.ToggleSwitch()
                                {
                                    IsParsing = true,
                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                    OnContent = "Send",
                                    OffContent = "Hold"
                                };
                                {
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_SendToggle_40, 5);
                                    _SendToggle_40.SetBinding(
                                        global::Microsoft.UI.Xaml.Controls.ToggleSwitch.IsOnProperty,
                                        new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"SendToAccounting", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay }
                                    );
                                    _SendToggle_40.Toggled += new global::Microsoft.UI.Xaml.RoutedEventHandler(new __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ4_TogSwi_Tog_Toggled_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference).Invoke);
                                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(_SendToggle_40, "Send this payment to QuickBooks. Switch it off to hold it back — the row stays listed until you Refresh, so you can switch it back on.");
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_SendToggle_40), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_SendToggle_40)).CreationComplete();
                                    __gridBase_5_Children.Add(_SendToggle_40);
                                }
                                global::Microsoft.UI.Xaml.Controls.FontIcon _LoadButtonIcon_42 = new global::Microsoft.UI.Xaml.Controls.FontIcon()
                                {
                                    IsParsing = true,
                                    Glyph = "\uE70D",
                                    FontSize = 12
                                };
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_LoadButtonIcon_42), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                ((global::Microsoft.UI.Xaml.FrameworkElement)(_LoadButtonIcon_42)).CreationComplete();
                                global::Microsoft.UI.Xaml.Controls.Button _LoadButton_41 = new global::Microsoft.UI.Xaml.Controls.Button()
                                {
                                    IsParsing = true,
                                    Padding = new global::Microsoft.UI.Xaml.Thickness(4),
                                    Background = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
                                    BorderThickness = new global::Microsoft.UI.Xaml.Thickness(0),
                                    Content = global::GlobalStaticResources.__PreserveProperties(_LoadButtonIcon_42)
                                };
                                {
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_LoadButton_41, 6);
                                    _LoadButton_41.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(new __UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ5_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference).Invoke);
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_LoadButton_41), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_LoadButton_41)).CreationComplete();
                                    __gridBase_5_Children.Add(_LoadButton_41);
                                }
                            }
                        }
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_Grid_6), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_Grid_6)).CreationComplete();
                        __stackPanel_3_Children.Add(_Grid_6);
                        global::Microsoft.UI.Xaml.Controls.Border _linesBorder_48 = new global::Microsoft.UI.Xaml.Controls.Border()
                        {
                            IsParsing = true,
                            Padding = new global::Microsoft.UI.Xaml.Thickness(24, 4, 0, 0)
                        };
                        {
                            _linesBorder_48.SetBinding(
                                global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                new global::Microsoft.UI.Xaml.Data.Binding
                                {
                                    Path = (global::Microsoft.UI.Xaml.PropertyPath)"IsExpanded",
                                    Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)
                                }
                            );
                            global::Microsoft.UI.Xaml.Controls.StackPanel _StackPanel_49 = new global::Microsoft.UI.Xaml.Controls.StackPanel()
                            {
                                IsParsing = true,
                                Spacing = 2.0
                            };
                            {
                                global::Microsoft.UI.Xaml.Controls.UIElementCollection __stackPanel_49_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(_StackPanel_49)).Children;
                                global::Microsoft.UI.Xaml.Controls.Grid _Grid_50 = new global::Microsoft.UI.Xaml.Controls.Grid()
                                {
                                    IsParsing = true,
                                    Padding = new global::Microsoft.UI.Xaml.Thickness(0, 0, 0, 4)
                                };
                                {
                                    _Grid_50.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                    {
                                        Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star)
                                    }));
                                    _Grid_50.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                    {
                                        Width = new global::Microsoft.UI.Xaml.GridLength(80.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel)
                                    }));
                                    _Grid_50.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                    {
                                        Width = new global::Microsoft.UI.Xaml.GridLength(120.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel)
                                    }));
                                    {
                                        global::Microsoft.UI.Xaml.Controls.UIElementCollection __grid_50_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)(_Grid_50)).Children;
                                        global::Microsoft.UI.Xaml.Controls.TextBlock _HdrOrderTextBlock_51 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                        {
                                            IsParsing = true,
                                            Text = "Order",
                                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold
                                        };
                                        __that._component_6 = _HdrOrderTextBlock_51;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_HdrOrderTextBlock_51, 0);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_HdrOrderTextBlock_51, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_HdrOrderTextBlock_51, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_HdrOrderTextBlock_51), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_HdrOrderTextBlock_51)).CreationComplete();
                                        __grid_50_Children.Add(_HdrOrderTextBlock_51);
                                        global::Microsoft.UI.Xaml.Controls.TextBlock _HdrAmountTextBlock_52 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                        {
                                            IsParsing = true,
                                            Text = "Amount",
                                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                            TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right
                                        };
                                        __that._component_7 = _HdrAmountTextBlock_52;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_HdrAmountTextBlock_52, 1);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_HdrAmountTextBlock_52, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_HdrAmountTextBlock_52, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_HdrAmountTextBlock_52), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_HdrAmountTextBlock_52)).CreationComplete();
                                        __grid_50_Children.Add(_HdrAmountTextBlock_52);
                                        global::Microsoft.UI.Xaml.Controls.TextBlock _HdrStatusTextBlock_53 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                        {
                                            IsParsing = true,
                                            Text = "Status",
                                            FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold
                                        };
                                        __that._component_8 = _HdrStatusTextBlock_53;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(_HdrStatusTextBlock_53, 2);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_HdrStatusTextBlock_53, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_HdrStatusTextBlock_53, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_HdrStatusTextBlock_53), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                        ((global::Microsoft.UI.Xaml.FrameworkElement)(_HdrStatusTextBlock_53)).CreationComplete();
                                        __grid_50_Children.Add(_HdrStatusTextBlock_53);
                                    }
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_Grid_50), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_Grid_50)).CreationComplete();
                                    __stackPanel_49_Children.Add(_Grid_50);
                                }
                                global::Microsoft.UI.Xaml.Controls.ItemsRepeater _LinesRepeater_54 = new global::Microsoft.UI.Xaml.Controls.ItemsRepeater()
                                {
                                    IsParsing = true,
                                    Layout = global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.StackLayout()
                                    {
                                        Spacing = 1.0
                                    }),
                                    ItemTemplate = global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.DataTemplate(
                                            __ResourceOwner_1,
                                            Build_UseConΞ0_GriΞ2_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem
                                        ))
                                };
                                {
                                    _LinesRepeater_54.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = (global::Microsoft.UI.Xaml.PropertyPath)"Lines" });
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_LinesRepeater_54), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_LinesRepeater_54)).CreationComplete();
                                    __stackPanel_49_Children.Add(_LinesRepeater_54);
                                }
                            }
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_StackPanel_49), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                            ((global::Microsoft.UI.Xaml.FrameworkElement)(_StackPanel_49)).CreationComplete();
                            _linesBorder_48.Child = _StackPanel_49;
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_linesBorder_48), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                            ((global::Microsoft.UI.Xaml.FrameworkElement)(_linesBorder_48)).CreationComplete();
                        }
                        __stackPanel_3_Children.Add(_linesBorder_48);
                    }
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_bindingsTracking_StackPanel_4), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_bindingsTracking_StackPanel_4)).CreationComplete();

                    _bindingsTracking.Child = _bindingsTracking_StackPanel_4;

                    __that._component_9 = _bindingsTracking;
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_bindingsTracking, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(_bindingsTracking, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", true, false, global::GlobalStaticResources.__ParseContext_);
                    _bindingsTracking.SetBinding(
                        global::Microsoft.UI.Xaml.UIElement.OpacityProperty,
                        new global::Microsoft.UI.Xaml.Data.Binding
                        {
                            Path = (global::Microsoft.UI.Xaml.PropertyPath)"RowOpacity"
                        }
                    );
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri((global::Microsoft.UI.Xaml.FrameworkElement)(_bindingsTracking), "ms-appx:///QuickBooksOnline/Presentation/PaymentSend/PaymentSendControl.xaml");
                    ((global::Microsoft.UI.Xaml.FrameworkElement)(_bindingsTracking)).CreationComplete();
                    __rootInstance = _bindingsTracking;
                    if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement fe)
                    {
                        fe.Loading += __UpdateBindingsAndResources;
                        fe.Unloaded += __StopTracking;
                    }

                    if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject d_do)
                    {
                        if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(d_do) is null)
                        {
                            global::Microsoft.UI.Xaml.NameScope.SetNameScope(d_do, this.__nameScope);
                            this.__nameScope.Owner = d_do;
                        }

                        global::Uno.UI.FrameworkElementHelper.AddObjectReference((object)d_do, (object)this);
                    }

                    d.__rootInstance = __rootInstance;
                    return __rootInstance;
                }
            }
        }
    }
}
