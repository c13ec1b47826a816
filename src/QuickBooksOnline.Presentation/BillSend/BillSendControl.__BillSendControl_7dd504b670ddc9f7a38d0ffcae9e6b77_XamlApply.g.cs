namespace QuickBooksOnline.Presentation.BillSend
{
	public sealed partial class BillSendControl : global::Microsoft.UI.Xaml.Controls.UserControl
	{
		partial class __BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77
		{
			public partial class __UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTem
			{
				public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1,
					global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
				{
					global::QuickBooksOnline.Presentation.BillSend.BillSendControl.__BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTem __that = this;

					this.__ResourceOwner_1 = __ResourceOwner_1;
					global::QuickBooksOnline.Presentation.BillSend.BillSendControl.__BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTem __that_1 = this;
					global::Microsoft.UI.Xaml.Controls.Border element_7dd504b670ddc9f7a38d0ffcae9e6b77 = new global::Microsoft.UI.Xaml.Controls.Border()
					{
						IsParsing = true,

						Name = "BillRowContainer",

						Padding = new global::Microsoft.UI.Xaml.Thickness(10.0, 8.0, 10.0, 8.0),

						CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4.0, 4.0, 4.0, 4.0),

						BorderThickness = new global::Microsoft.UI.Xaml.Thickness(1.0, 1.0, 1.0, 1.0),
					};
					global::Microsoft.UI.Xaml.Controls.StackPanel element_7dd504b670ddc9f7a38d0ffcae9ecf44 = new global::Microsoft.UI.Xaml.Controls.StackPanel()
					{
						IsParsing = true,

						Spacing = 6.0,
					};
					global::Microsoft.UI.Xaml.Controls.UIElementCollection collection = element_7dd504b670ddc9f7a38d0ffcae9ecf44.Children;
					global::Microsoft.UI.Xaml.Controls.Grid element_7dd504b670ddc9f7a38d0ffcae9e6ba8e = new global::Microsoft.UI.Xaml.Controls.Grid()
					{
						IsParsing = true,

						ColumnSpacing = 12.0,
					};
					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(20.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Auto),
						}
					));
					global::Microsoft.UI.Xaml.Controls.UIElementCollection children = element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.Children;
					global::Microsoft.UI.Xaml.Controls.Grid element_7dd504b670ddc9f7a38d0ffcae9e6fb18 = new global::Microsoft.UI.Xaml.Controls.Grid()
					{
						IsParsing = true,

						VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,

						Width = 24.0,
					};
					element_7dd504b670ddc9f7a38d0ffcae9e6fb18.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.FontIcon()
							{
								IsParsing = true,

								Glyph = "\uE823",

								FontSize = 18.0,
							},
						(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
						{
							__that._component_0 = __p1;
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "TextFillColorTertiaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Queued");
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "IsSendPending",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e6fb18.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.ProgressRing()
							{
								IsParsing = true,

								Width = 18.0,

								Height = 18.0,

								IsActive = true,
							},
						(global::Microsoft.UI.Xaml.Controls.ProgressRing __p1) =>
						{
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "IsSending",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e6fb18.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.FontIcon()
							{
								IsParsing = true,

								Glyph = "\uE73E",

								FontSize = 18.0,
							},
						(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
						{
							__that._component_1 = __p1;
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorSuccessBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Sent");
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "IsSendSucceeded",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e6fb18.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.FontIcon()
							{
								IsParsing = true,

								Glyph = "\uE711",

								FontSize = 18.0,
							},
						(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
						{
							__that._component_2 = __p1;
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCriticalBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "SendErrorMessage"
							});
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "IsSendFailed",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));
					children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9e6fb18,
						(global::Microsoft.UI.Xaml.Controls.Grid __p1) =>
						{
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.FontIcon()
							{
								IsParsing = true,

								Glyph = "\uE7BA",

								FontSize = 14.0,

								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
							},
						(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
						{
							__that._component_3 = __p1;
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "SystemFillColorCautionBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "AttentionTooltip"
							});
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "NeedsAttention",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));
					global::Microsoft.UI.Xaml.Controls.UIElementCollection add = element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.Children;
					global::Microsoft.UI.Xaml.Controls.StackPanel element_7dd504b670ddc9f7a38d0ffcae9fd4ab = new global::Microsoft.UI.Xaml.Controls.StackPanel()
					{
						IsParsing = true,

						Spacing = 2.0,
					};
					global::Microsoft.UI.Xaml.Controls.UIElementCollection children_1 = element_7dd504b670ddc9f7a38d0ffcae9fd4ab.Children;
					global::Microsoft.UI.Xaml.Controls.TextBlock element_7dd504b670ddc9f7a38d0ffcae9e70cc0 = new global::Microsoft.UI.Xaml.Controls.TextBlock()
					{
						IsParsing = true,

						FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,

						FontSize = 13.0,
					};
					element_7dd504b670ddc9f7a38d0ffcae9e70cc0.Inlines.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Documents.Run()
						{
							Text = "Slip #",
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e70cc0.Inlines.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Documents.Run()
						{
							Text = " ",
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e70cc0.Inlines.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Documents.Run(),
						(global::Microsoft.UI.Xaml.Documents.Run __p1) =>
						{
							__p1.SetBinding(global::Microsoft.UI.Xaml.Documents.Run.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "PackingSlipId"
							});
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e70cc0.Inlines.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Documents.Run()
						{
							Text = " ",
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e70cc0.Inlines.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Documents.Run()
						{
							Text = " — ",
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e70cc0.Inlines.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Documents.Run()
						{
							Text = " ",
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e70cc0.Inlines.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Documents.Run(),
						(global::Microsoft.UI.Xaml.Documents.Run __p1) =>
						{
							__p1.SetBinding(global::Microsoft.UI.Xaml.Documents.Run.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "VendorName"
							});
							__p1.SetBinding(global::Microsoft.UI.Xaml.Documents.TextElement.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "VendorReady",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("VendorReadyBrush", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
						})));
					children_1.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9e70cc0,
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9fd4ab.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,
							},
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							__that._component_4 = __p1;
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "BillDate",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("DateOnlyConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9fd4ab.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,

								TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap,
							},
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							__that._component_5 = __p1;
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "AccountingStatusMessage"
							});
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "SystemFillColorCautionBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "AccountingStatusMessage",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringIsNullOrWhiteSpaceToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));
					add.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9fd4ab,
						(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
						{
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,

								FontSize = 13.0,

								FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,

								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
							},
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 3);
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "Total",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("CurrencyConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.ToggleSwitch()
							{
								IsParsing = true,

								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,

								OnContent = "Send",

								OffContent = "Hold",
							},
						(global::Microsoft.UI.Xaml.Controls.ToggleSwitch __p1) =>
						{
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 4);
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ToggleSwitch.IsOnProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "SendToAccounting",

								Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay,
							});

							global::QuickBooksOnline.Presentation.BillSend.BillSendControl.__BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ4_TogSwi_Tog_Toggled_Handler __handler_7dd504b670ddc9f7a38d0ffcae9e769d = new global::QuickBooksOnline.Presentation.BillSend.BillSendControl.__BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ4_TogSwi_Tog_Toggled_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
							__p1.Toggled += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler_7dd504b670ddc9f7a38d0ffcae9e769d.Invoke);
							global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Send this bill to QuickBooks. Switch it off to hold it back — the row stays listed until you Refresh, so you can switch it back on.");
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e6ba8e.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.Button()
							{
								IsParsing = true,

								Padding = new global::Microsoft.UI.Xaml.Thickness(4.0, 4.0, 4.0, 4.0),

								Background = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),

								BorderThickness = new global::Microsoft.UI.Xaml.Thickness(0.0, 0.0, 0.0, 0.0),

								Content = global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

									global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
										new global::Microsoft.UI.Xaml.Controls.FontIcon()
										{
											IsParsing = true,

											Glyph = "\uE70D",

											FontSize = 12.0,
										},
									(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) =>
									{
										global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
										__p1.CreationComplete();
									})),
							},
						(global::Microsoft.UI.Xaml.Controls.Button __p1) =>
						{
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 5);

							global::QuickBooksOnline.Presentation.BillSend.BillSendControl.__BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ5_But_Cli_Click_Handler __handler_7dd504b670ddc9f7a38d0ffcae9e76b14 = new global::QuickBooksOnline.Presentation.BillSend.BillSendControl.__BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ0_GriΞ5_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
							__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(__handler_7dd504b670ddc9f7a38d0ffcae9e76b14.Invoke);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));
					collection.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9e6ba8e,
						(global::Microsoft.UI.Xaml.Controls.Grid __p1) =>
						{
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					global::Microsoft.UI.Xaml.Controls.Border element_7dd504b670ddc9f7a38d0ffcae9e774810 = new global::Microsoft.UI.Xaml.Controls.Border()
					{
						IsParsing = true,

						Padding = new global::Microsoft.UI.Xaml.Thickness(24.0, 4.0, 0.0, 0.0),
					};
					global::Microsoft.UI.Xaml.Controls.StackPanel element_7dd504b670ddc9f7a38d0ffcae9e774811 = new global::Microsoft.UI.Xaml.Controls.StackPanel()
					{
						IsParsing = true,

						Spacing = 2.0,
					};
					global::Microsoft.UI.Xaml.Controls.UIElementCollection children_2 = element_7dd504b670ddc9f7a38d0ffcae9e774811.Children;
					global::Microsoft.UI.Xaml.Controls.Grid element_7dd504b670ddc9f7a38d0ffcae9e5598c = new global::Microsoft.UI.Xaml.Controls.Grid()
					{
						IsParsing = true,

						Padding = new global::Microsoft.UI.Xaml.Thickness(0.0, 0.0, 0.0, 4.0),
					};
					element_7dd504b670ddc9f7a38d0ffcae9e5598c.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(1.0, global::Microsoft.UI.Xaml.GridUnitType.Star),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e5598c.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(80.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e5598c.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(80.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e5598c.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(80.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel),
						}
					));

					element_7dd504b670ddc9f7a38d0ffcae9e5598c.ColumnDefinitions.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						new global::Microsoft.UI.Xaml.Controls.ColumnDefinition()
						{
							Width = new global::Microsoft.UI.Xaml.GridLength(20.0, global::Microsoft.UI.Xaml.GridUnitType.Pixel),
						}
					));
					element_7dd504b670ddc9f7a38d0ffcae9e5598c.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,

								Text = "Part #",

								FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
							},
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							__that._component_6 = __p1;
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e5598c.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,

								Text = "Qty",

								FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,

								TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right,
							},
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							__that._component_7 = __p1;
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e5598c.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,

								Text = "Cost",

								FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,

								TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right,
							},
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							__that._component_8 = __p1;
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e5598c.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.TextBlock()
							{
								IsParsing = true,

								Text = "Total",

								FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,

								TextAlignment = global::Microsoft.UI.Xaml.TextAlignment.Right,
							},
						(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
						{
							__that._component_9 = __p1;
							global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 3);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));
					children_2.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9e5598c,
						(global::Microsoft.UI.Xaml.Controls.Grid __p1) =>
						{
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));

					element_7dd504b670ddc9f7a38d0ffcae9e774811.Children.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							new global::Microsoft.UI.Xaml.Controls.ItemsRepeater()
							{
								IsParsing = true,

								Layout = global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

									new global::Microsoft.UI.Xaml.Controls.StackLayout()
									{
										Spacing = 1.0,
									}),

								ItemTemplate = global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

									new global::Microsoft.UI.Xaml.DataTemplate(__ResourceOwner_1, Build_UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_StaPanΞ1_BorΞ0_StaPanΞ1_IteRep_IteTemΞ0_DatTem))
							},
						(global::Microsoft.UI.Xaml.Controls.ItemsRepeater __p1) =>
						{
							__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "Details"
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));
					element_7dd504b670ddc9f7a38d0ffcae9e774810.Child = global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9e774811,
						(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
						{
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						}));
					collection.Add(global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9e774810,
						(global::Microsoft.UI.Xaml.Controls.Border __p1) =>
						{
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "IsExpanded",
								Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.GlobalStaticResources.__ParseContext_)
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						})));
					element_7dd504b670ddc9f7a38d0ffcae9e6b77.Child = global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9ecf44,
						(global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
						{
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						}));
					__that_1.__rootInstance = global::QuickBooksOnline.GlobalStaticResources.__PreserveProperties(

						global::QuickBooksOnline.Presentation.BillSend.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77XamlApplyExtensions.BillSendControl_7dd504b670ddc9f7a38d0ffcae9e6b77_XamlApply(
							element_7dd504b670ddc9f7a38d0ffcae9e6b77,
						(global::Microsoft.UI.Xaml.Controls.Border __p1) =>
						{
							__that._component_10 = __p1;
							__nameScope.RegisterName("BillRowContainer", __p1);
							__that.BillRowContainer = __p1;
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::QuickBooksOnline.GlobalStaticResources.__ParseContext_);
							__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.OpacityProperty, new global::Microsoft.UI.Xaml.Data.Binding
							{
								Path = "RowOpacity"
							});
							global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///QuickBooksOnline/Presentation/BillSend/BillSendControl.xaml");
							__p1.CreationComplete();
						}));

					if (this.__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __rootAsFE)
					{
						__rootAsFE.Loading += __UpdateBindingsAndResources;
						__rootAsFE.Unloaded += this.__StopTracking;
					}

					if (this.__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootAsDO)
					{
						if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootAsDO) is null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootAsDO, __nameScope);
							__nameScope.Owner = __rootAsDO;
						}

						global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootAsDO, this);
					}
					return this.__rootInstance;
				}
			}
		}

	}
}
