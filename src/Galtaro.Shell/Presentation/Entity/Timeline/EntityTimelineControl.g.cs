#pragma warning disable 108
#pragma warning disable 114
namespace Galtaro.Shell.Presentation.Entity.Timeline
{
    public sealed partial class EntityTimelineControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class __EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f
        {
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            public partial class __UseCon_ResΞ9_DatTem
            {
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings @__settings)
                {
                    __UseCon_ResΞ9_DatTem __that = this;
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    __UseCon_ResΞ9_DatTem template = this;

                    template.__rootInstance = GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.Grid()
                    {
                        IsParsing = true,
                        HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                    }
                    .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                    {
                        global::Microsoft.UI.Xaml.Controls.Grid grid = __instance;
                        global::Uno.Toolkit.UI.ResponsiveExtension responsive = new global::Uno.Toolkit.UI.ResponsiveExtension();
                        responsive.Narrow = "8,4";
                        responsive.Wide = "40,4";
                        global::Microsoft.UI.Xaml.Controls.Grid parserTarget = __instance;
                        global::System.Type ownerType = typeof(global::Microsoft.UI.Xaml.Controls.Grid);
                        string propertyName = "Padding";
                        global::System.Type propertyType = typeof(global::Microsoft.UI.Xaml.Thickness);
                        object resourceProvider = (__that as global::Uno.UI.IXamlResourceDictionaryProvider)?.GetResourceDictionary();
                        if (resourceProvider == null)
                        {
                            resourceProvider = __that;
                        }

                        grid.Padding = (global::Microsoft.UI.Xaml.Thickness)((global::Microsoft.UI.Xaml.Markup.IMarkupExtensionOverrides)responsive).ProvideValue(global::Uno.UI.Helpers.MarkupHelper.CreateParserContext(parserTarget, ownerType, propertyName, propertyType, resourceProvider));
                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                        __instance.CreationComplete();
                    }));

                    var __Parent = __rootInstance as global::Microsoft.UI.Xaml.Controls.Grid;
                    {
                        var child = GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.Border()
                        {
                            IsParsing = true,
                            HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
                            BorderThickness = new global::Microsoft.UI.Xaml.Thickness(4, 0, 0, 0),
                            CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4),
                            Padding = new global::Microsoft.UI.Xaml.Thickness(14, 10),
                        }
                        .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                        {
                            __that._component_10 = __instance;
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "SubtleFillColorSecondaryBrush", true, false, GlobalStaticResources.__ParseContext_);
                            global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "SystemFillColorCautionBrush", true, false, GlobalStaticResources.__ParseContext_);
                            global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                            __instance.CreationComplete();
                        }));
                        __Parent.Children.Add(child);
                        {
                            var child_1 = GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.Grid()
                            {
                                IsParsing = true,
                            }.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                            {
                                __instance.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                }));
                                __instance.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                }));
                                __instance.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                {
                                    Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                }));
                                __instance.RowDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition()
                                {
                                    Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                }));
                                __instance.RowDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition()
                                {
                                    Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                }));
                                __instance.RowDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition()
                                {
                                    Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                }));
                                __instance.RowDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition()
                                {
                                    Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                }));
                                __instance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.FontIcon()
                                {
                                    IsParsing = true,
                                    Glyph = "\uE7BF",
                                    FontSize = 18,
                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Top,
                                    Margin = new global::Microsoft.UI.Xaml.Thickness(0, 2, 12, 0),
                                }
                                .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                {
                                    __that._component_0 = __instance;
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__instance, 0);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetRowSpan(__instance, 4);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 0);
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCautionBrush", true, false, GlobalStaticResources.__ParseContext_);
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                    __instance.CreationComplete();
                                })));
                                __instance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                {
                                    IsParsing = true,
                                    FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                    TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,
                                    TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.NoWrap,
                                }
                                .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                {
                                    __that._component_1 = __instance;
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__instance, 0);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 1);
                                    __instance.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
                                    {
                                        Path = new global::Microsoft.UI.Xaml.PropertyPath("Title"),
                                    });
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeTitle", false, false, GlobalStaticResources.__ParseContext_);
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                    __instance.CreationComplete();
                                })));
                                __instance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                {
                                    IsParsing = true,
                                    FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
                                    VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
                                }
                                .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                {
                                    __that._component_2 = __instance;
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__instance, 0);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 2);
                                    __instance.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
                                    {
                                        Path = new global::Microsoft.UI.Xaml.PropertyPath("OrderTotal"),
                                    });
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, GlobalStaticResources.__ParseContext_);
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, GlobalStaticResources.__ParseContext_);
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                    __instance.CreationComplete();
                                })));
                                __instance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.StackPanel()
                                {
                                    IsParsing = true,
                                    Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
                                    Spacing = 8,
                                    Margin = new global::Microsoft.UI.Xaml.Thickness(0, 2, 0, 0),
                                    Children =
									{
										GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
										{
										    IsParsing = true,
										}
										.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
										{
										    __that._component_3 = __instance;
										    __instance.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
										    {
										        Path = new global::Microsoft.UI.Xaml.PropertyPath("Timestamp"),
										        Converter = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("DateTimeToShortStringConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_) as global::Microsoft.UI.Xaml.Data.IValueConverter,
										    });
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
										    __instance.CreationComplete();
										})),
										GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
										{
										    IsParsing = true,
										    Text = "·",
										}
										.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
										{
										    __that._component_4 = __instance;
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", true, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
										    __instance.CreationComplete();
										})),
										GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
										{
										    IsParsing = true,
										    Text = "Balance:",
										}
										.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
										{
										    __that._component_5 = __instance;
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", true, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
										    __instance.CreationComplete();
										})),
										GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
										{
										    IsParsing = true,
										}
										.EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
										{
										    __that._component_6 = __instance;
										    __instance.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
										    {
										        Path = new global::Microsoft.UI.Xaml.PropertyPath("OrderBalance"),
										    });
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, GlobalStaticResources.__ParseContext_);
										    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
										    __instance.CreationComplete();
										})),
									},
                                }
                                .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                {
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__instance, 1);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 1);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__instance, 2);
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                    __instance.CreationComplete();
                                })));
                                __instance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                {
                                    IsParsing = true,
                                    TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap,
                                    Margin = new global::Microsoft.UI.Xaml.Thickness(0, 6, 0, 0),
                                }
                                .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                {
                                    __that._component_7 = __instance;
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__instance, 2);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 1);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__instance, 2);
                                    __instance.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
                                    {
                                        Path = new global::Microsoft.UI.Xaml.PropertyPath("Notes"),
                                    });
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, GlobalStaticResources.__ParseContext_);
                                    global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorPrimaryBrush", true, false, GlobalStaticResources.__ParseContext_);
                                    __instance.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding()
                                    {
                                        Path = new global::Microsoft.UI.Xaml.PropertyPath("Notes"),
                                        Converter = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringToVisibility", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_) as global::Microsoft.UI.Xaml.Data.IValueConverter,
                                    });
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                    __instance.CreationComplete();
                                })));
                                var child_2 = GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.Grid()
                                {
                                    IsParsing = true,
                                    Margin = new global::Microsoft.UI.Xaml.Thickness(0, 4, 0, 0),
                                }
                                .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                {
                                    __instance.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                    {
                                        Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto),
                                    }));
                                    __instance.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
                                    {
                                        Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star),
                                    }));
                                    __instance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.FontIcon()
                                    {
                                        IsParsing = true,
                                        Glyph = "\uE718",
                                        FontSize = 12,
                                        VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Top,
                                        Margin = new global::Microsoft.UI.Xaml.Thickness(0, 3, 6, 0),
                                    }
                                    .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                    {
                                        __that._component_8 = __instance;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 0);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "TextFillColorTertiaryBrush", true, false, GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                        __instance.CreationComplete();
                                    })));
                                    __instance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock()
                                    {
                                        IsParsing = true,
                                        FontStyle = global::Windows.UI.Text.FontStyle.Italic,
                                        TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap,
                                    }
                                    .EntityTimelineControl_60bba07c2c4ba606777453241a95ab8f_XamlApply(__instance =>
                                    {
                                        __that._component_9 = __instance;
                                        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 1);
                                        __instance.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
                                        {
                                            Path = new global::Microsoft.UI.Xaml.PropertyPath("OrderMemo"),
                                        });
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", false, false, GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__instance, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", true, false, GlobalStaticResources.__ParseContext_);
                                        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                        __instance.CreationComplete();
                                    })));
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__instance, 3);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__instance, 1);
                                    global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__instance, 2);
                                    __instance.SetBinding(
                                        global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
                                        new global::Microsoft.UI.Xaml.Data.Binding
                                        {
                                            Path = new global::Microsoft.UI.Xaml.PropertyPath("OrderMemo"),
                                            Converter = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringToVisibility", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_) as global::Microsoft.UI.Xaml.Data.IValueConverter,
                                        });
                                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                    __instance.CreationComplete();
                                }));
                                __instance.Children.Add(child_2);

                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__instance, "ms-appx:///Galtaro.Shell/Presentation/Entity/Timeline/EntityTimelineControl.xaml");
                                __instance.CreationComplete();
                            }));
                            child.Child = child_1;
                        }
                    }

                    global::Microsoft.UI.Xaml.FrameworkElement __rootInstance_FrameworkElement = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
                    if (__rootInstance_FrameworkElement != null)
                    {
                        __rootInstance_FrameworkElement.Loading += __UpdateBindingsAndResources;
                        __rootInstance_FrameworkElement.Unloaded += __StopTracking;
                    }
                    var __owner_ = __rootInstance as global::Microsoft.UI.Xaml.DependencyObject;
                    if (__owner_ is not null)
                    {
                        if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__owner_) == null)
                        {
                            global::Microsoft.UI.Xaml.NameScope.SetNameScope(__owner_, __nameScope);
                            __nameScope.Owner = __owner_;
                        }
                        global::Uno.UI.FrameworkElementHelper.AddObjectReference(__owner_, this);
                    }
                    return __rootInstance;
                }
            }
        }
    }
}
#pragma warning restore 108
#pragma warning restore 114
