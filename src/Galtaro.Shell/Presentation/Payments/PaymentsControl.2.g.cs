#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
#pragma warning disable CS0108
#pragma warning disable CS0114
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Payments
{
    public sealed partial class PaymentsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {

        private partial class __PaymentsControl_8e37ac529850a6c583487c8b0327683e
        {
            public partial class __UseCon_ResΞ2_DatTem
            {
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    var __that = this;
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    __UseCon_ResΞ2_DatTem nestedThis = this;
                    {
						Grid nested1 =
							new global::Microsoft.UI.Xaml.Controls.Grid
							{
								IsParsing = true,
								Padding = new Thickness(6d,6d),
								ColumnSpacing = 8d,
								BorderThickness = new Thickness(0d,0d,0d,1d),
								HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
							};

						nested1.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties<ColumnDefinition>(
							new Microsoft.UI.Xaml.Controls.ColumnDefinition
							{
								Width = new GridLength(1d,  GridUnitType.Star),
							}
						));
						nested1.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties<ColumnDefinition>(
							new Microsoft.UI.Xaml.Controls.ColumnDefinition
							{
								Width = new GridLength(1d,  GridUnitType.Auto),
							}
						));
						nested1.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties<ColumnDefinition>(
							new Microsoft.UI.Xaml.Controls.ColumnDefinition
							{
								Width = new GridLength(1d,  GridUnitType.Auto),
							}
						));

						Microsoft.UI.Xaml.Controls.UIElementCollection nested1Children = nested1.Children;
						StackPanel nested2 =
							new global::Microsoft.UI.Xaml.Controls.StackPanel
							{
								IsParsing = true,
								Spacing = 2d,
								VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
							};

						nested2.Children.Add(GlobalStaticResources.__PreserveProperties<StackPanel>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

							new Microsoft.UI.Xaml.Controls.StackPanel
							{
								IsParsing = true,
								Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
								Spacing = 8d,
								Children = { (global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(
									PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

										new global::Microsoft.UI.Xaml.Controls.TextBlock
										{
											IsParsing = true,
											FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
											VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
										},
										new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler2((__p1) =>
											{__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Display", }
											);
											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
											__p1.CreationComplete();
											return;
											}
										)
									)
								),(global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(
									PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

										new global::Microsoft.UI.Xaml.Controls.Border
										{
											IsParsing = true,
											CornerRadius = new CornerRadius(4d),
											Padding = new Thickness(6d,1d),
											VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
											Child = (global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(
												PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

													new global::Microsoft.UI.Xaml.Controls.TextBlock
													{
														IsParsing = true,
														TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,
													},
													new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler2((__p1) =>
														{__that._component_0 = __p1;
														__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "OrderTypeName", }
														);
														global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
														global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
														__p1.CreationComplete();
														return;
														}
													)
												)
											),
										},
										new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler16((__p1) =>
											{__that._component_1 = __p1;
											global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "SystemFillColorNeutralBackgroundBrush", isThemeResourceExtension:true, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
											global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
											__p1.CreationComplete();
											return;
											}
										)
									)
								)},
							},
							new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler4((__p1) =>
								{global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
								__p1.CreationComplete();
								return;
								}
							)
						)
						));
						global::Microsoft.UI.Xaml.Controls.UIElementCollection nested2Children = nested2.Children;
						TextBlock nested3 =
							new global::Microsoft.UI.Xaml.Controls.TextBlock
							{
								IsParsing = true,
							};

						nested3.Inlines.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Documents.Run>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

							new global::Microsoft.UI.Xaml.Documents.Run
							{
							},
							new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler18((__p1) =>
								{__p1.SetBinding(global::Microsoft.UI.Xaml.Documents.Run.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "EntityName", }
								);
								}
							)
							))
						);
						nested3.Inlines.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Documents.Run>(
							new global::Microsoft.UI.Xaml.Documents.Run
							{
								Text = " ",
							}
						));
						nested3.Inlines.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Documents.Run>(
							new global::Microsoft.UI.Xaml.Documents.Run
							{
								Text = " • ",
							}
						));
						nested3.Inlines.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Documents.Run>(
							new global::Microsoft.UI.Xaml.Documents.Run
							{
								Text = " ",
							}
						));
						nested3.Inlines.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Documents.Run>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

							new global::Microsoft.UI.Xaml.Documents.Run
							{
							},
							new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler18((__p1) =>
								{__p1.SetBinding(global::Microsoft.UI.Xaml.Documents.Run.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "OrderDateDisplay", }
								);
								}
							)
							))
						);
						nested2Children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

								nested3,
								new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler2((__p1) =>
									{__that._component_2 = __p1;
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension:true, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
									global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
									__p1.CreationComplete();
									return;
									}
								)
							)
						));
						nested1Children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

								nested2,
								new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler4((__p1) =>
									{Grid.SetColumn(__p1, 0);
									global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
									__p1.CreationComplete();
									return;
									}
								)
							)
						));
						nested1Children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

								new global::Microsoft.UI.Xaml.Controls.Button
								{
									IsParsing = true,
									Background = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
									BorderBrush = new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
									Padding = new Thickness(8d,2d),
									VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
									HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right,
									Content = (object)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(
										PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

											new global::Microsoft.UI.Xaml.Controls.StackPanel
											{
												IsParsing = true,
												HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right,
												Children = { (global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(
													PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

														new global::Microsoft.UI.Xaml.Controls.TextBlock
														{
															IsParsing = true,
															Text = "Balance",
															HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right,
														},
														new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler2((__p1) =>
															{__that._component_3 = __p1;
															global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
															global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension:true, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
															global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
															__p1.CreationComplete();
															return;
															}
														)
													)
												),(global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(
													PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

														new global::Microsoft.UI.Xaml.Controls.TextBlock
														{
															IsParsing = true,
															FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
															HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right,
														},
														new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler2((__p1) =>
															{__that._component_4 = __p1;
															__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "BalanceDisplay", }
															);
															global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "AccentTextFillColorPrimaryBrush", isThemeResourceExtension:true, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
															global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
															__p1.CreationComplete();
															return;
															}
														)
													)
												),(global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(
													PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

														new global::Microsoft.UI.Xaml.Controls.TextBlock
														{
															IsParsing = true,
															Text = "Tap to apply",
															HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right,
														},
														new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler2((__p1) =>
															{__that._component_5 = __p1;
															global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
															global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "AccentTextFillColorPrimaryBrush", isThemeResourceExtension:true, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
															global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
															__p1.CreationComplete();
															return;
															}
														)
													)
												)},
											},
											new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler4((__p1) =>
												{global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
												__p1.CreationComplete();
												return;
												}
											)
										)
									),
								},
								new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler5((__p1) =>
									{Grid.SetColumn(__p1, 1);
									__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseCon_ResΞ2_DatTemΞ0_GriΞ1_But_Cli_Click_Handler __p2_Click = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseCon_ResΞ2_DatTemΞ0_GriΞ1_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
									__p1.Click += new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2_Click.Invoke);
									__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding { }
									);
									global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(__p1, "Apply this balance to Amount to pay (click again to clear)");
									global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
									__p1.CreationComplete();
									return;
									}
								)
							)
						));
						nested1Children.Add(GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

								new global::Microsoft.UI.Xaml.Controls.StackPanel
								{
									IsParsing = true,
									VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
									Spacing = 1d,
									Children = { (global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(
										PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

											new global::Microsoft.UI.Xaml.Controls.TextBox
											{
												IsParsing = true,
												Width = 110d,
												InputScope = new global::Microsoft.UI.Xaml.Input.InputScope { Names = { new global::Microsoft.UI.Xaml.Input.InputScopeName { NameValue = global::Microsoft.UI.Xaml.Input.InputScopeNameValue.CurrencyAmount, }, }, },
												PlaceholderText = "0.00",
											},
											new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler12((__p1) =>
												{__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseCon_ResΞ2_DatTemΞ0_GriΞ2_StaPanΞ0_TexBox_LosFoc_LostFocus_Handler __p2_LostFocus = new global::Galtaro.Shell.Presentation.Payments.PaymentsControl.__PaymentsControl_8e37ac529850a6c583487c8b0327683e.__UseCon_ResΞ2_DatTemΞ0_GriΞ2_StaPanΞ0_TexBox_LosFoc_LostFocus_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
												__p1.LostFocus += new global::Microsoft.UI.Xaml.RoutedEventHandler(__p2_LostFocus.Invoke);
												__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "AmountToPayText", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay, UpdateSourceTrigger = global::Microsoft.UI.Xaml.Data.UpdateSourceTrigger.PropertyChanged, }
												);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
												__p1.CreationComplete();
												return;
												}
											)
										)
									),(global::Microsoft.UI.Xaml.UIElement)GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(
										PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

											new global::Microsoft.UI.Xaml.Controls.TextBlock
											{
												IsParsing = true,
												Text = "Over balance",
												HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Right,
											},
											new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler2((__p1) =>
												{__that._component_6 = __p1;
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension:false, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "SystemFillColorCriticalBrush", isThemeResourceExtension:true, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
												__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "IsOverBalance", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), context: GlobalStaticResources.__ParseContext_), }
												);
												global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
												__p1.CreationComplete();
												return;
												}
											)
										)
									)},}, new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler4((__p1) =>
									{Grid.SetColumn(__p1, 2);
									global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
									__p1.CreationComplete();
									return;
									}
								)
							)
						));
						nestedThis.__rootInstance = GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(
							PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.PaymentsControl_8e37ac529850a6c583487c8b0327683e_XamlApply(

								nested1,
								new PaymentsControl_8e37ac529850a6c583487c8b0327683eXamlApplyExtensions.XamlApplyHandler6((__p1) =>
									{__that._component_7 = __p1;
									global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Grid.BorderBrushProperty, "GaltaroListSeparatorBrush", isThemeResourceExtension:true, isHotReloadSupported:false, context: GlobalStaticResources.__ParseContext_);
									global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Payments/PaymentsControl.xaml");
									__p1.CreationComplete();
									return;
									}
								)
							)
						);

						if (this.__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement frameworkElement1) 
						{
							frameworkElement1.Loading += __UpdateBindingsAndResources;
							frameworkElement1.Unloaded += __StopTracking;
						}
						if (this.__rootInstance is global::Microsoft.UI.Xaml.DependencyObject dependencyObject &&
							Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
						{
							global::Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, this.__nameScope);
							this.__nameScope.Owner = dependencyObject;
						}
						if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject dependencyObject1)
						{
							global::Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject1, this);
						}

						return this.__rootInstance;
					}
				}
            }
        }
    }
}

#pragma warning restore 108
#pragma warning restore 114
