#pragma warning disable 1591, CS0108

namespace Galtaro.Shell.Presentation.PurchaseOrders
{
    public sealed partial class PurchaseOrdersControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
		private partial class __PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7
		{
			public partial class __UseCon_ResΞ4_DatTem
			{
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings? __settings)
			{
				var __that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;
				__rootInstance = global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties(PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7XamlApplyExtensions.PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button()
{
IsParsing=true,
HorizontalAlignment=global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
HorizontalContentAlignment=global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
Background=new global::Microsoft.UI.Xaml.Media.SolidColorBrush(global::Microsoft.UI.Colors.Transparent),
BorderThickness=new global::Microsoft.UI.Xaml.Thickness(1,0,0,0),
Padding=new global::Microsoft.UI.Xaml.Thickness(8,6,8,6),
Margin=new global::Microsoft.UI.Xaml.Thickness(30,0,0,0),
Content=global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties(PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7XamlApplyExtensions.PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel()
{
IsParsing=true,
Orientation=global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,
Spacing=8,
Children=
{
global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties(PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7XamlApplyExtensions.PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon()
{
IsParsing=true,
FontSize=12,
Glyph="\uE710",
}
, (global::Microsoft.UI.Xaml.Controls.FontIcon e) => 
{
_component_0=e;
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(e, global::Microsoft.UI.Xaml.Controls.IconElement.ForegroundProperty, "AccentTextFillColorPrimaryBrush", isThemeResourceExtension: true, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
global::Uno.UI.FrameworkElementHelper.SetBaseUri(e, "ms-appx:///Galtaro.Shell/Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
e.CreationComplete();
}
)),
global::Galtaro.Shell.GlobalStaticResources.__PreserveProperties(PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7XamlApplyExtensions.PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock()
{
IsParsing=true,
Text="Add Packing Slip",
}
, (global::Microsoft.UI.Xaml.Controls.TextBlock e) => 
{
_component_1=e;
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(e, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(e, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "AccentTextFillColorPrimaryBrush", isThemeResourceExtension: true, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
global::Uno.UI.FrameworkElementHelper.SetBaseUri(e, "ms-appx:///Galtaro.Shell/Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
e.CreationComplete();
}
))
}
}
, (global::Microsoft.UI.Xaml.Controls.StackPanel e) => 
{
global::Uno.UI.FrameworkElementHelper.SetBaseUri(e, "ms-appx:///Galtaro.Shell/Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
e.CreationComplete();
}
))
}
, (global::Microsoft.UI.Xaml.Controls.Button e) => 
{
_component_2=e;
e.Click+=new global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl.__PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7.__UseCon_ResΞ4_DatTemΞ0_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference).Invoke;
global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(e, global::Microsoft.UI.Xaml.Controls.Control.BorderBrushProperty, "CardStrokeColorDefaultBrush", isThemeResourceExtension: true, context: global::Galtaro.Shell.GlobalStaticResources.__ParseContext_);
global::Galtaro.Shell.Services.Permissions.PermissionGate.SetRequires(e, global::Galtaro.Data.Dto.Security.PermissionEnum.PurchaseOrderCreate);
global::Uno.UI.FrameworkElementHelper.SetBaseUri(e, "ms-appx:///Galtaro.Shell/Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
e.CreationComplete();
}
));
				if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __rootInstanceFE)
				{
					__rootInstanceFE.Loading += __UpdateBindingsAndResources;
					__rootInstanceFE.Unloaded += __StopTracking;
				}

				if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceDO)
				{
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceDO) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceDO, __nameScope);
						__nameScope.Owner = __rootInstanceDO;
					}

					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceDO, this);
				}
				return __rootInstance;
			}

			private global::Microsoft.UI.Xaml.Controls.FontIcon _component_0
			{
				get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_0_Holder.Instance!;
				set => _component_0_Holder.Instance = value;
			}
			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1
			{
				get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance!;
				set => _component_1_Holder.Instance = value;
			}
			private global::Microsoft.UI.Xaml.Controls.Button _component_2
			{
				get => (global::Microsoft.UI.Xaml.Controls.Button)_component_2_Holder.Instance!;
				set => _component_2_Holder.Instance = value;
			}
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
				Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
			}
			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e) {}
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(shouldUseWeakReference: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(shouldUseWeakReference: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(shouldUseWeakReference: true);
			}

			public partial class __UseCon_ResΞ4_DatTemΞ0_But_Cli_Click_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseCon_ResΞ4_DatTemΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
					(_target.Target as global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl)?.AddPackingSlip_Click(sender, e);
				}
			}

			public partial class __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ0_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ0_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
				{
					(_target.Target as global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl)?.Filter_SelectionChanged(sender, e);
				}
			}

			public partial class __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ1_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ1_StaPanΞ1_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
				{
					(_target.Target as global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl)?.Filter_SelectionChanged(sender, e);
				}
			}

			public partial class __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ2_GriΞ0_StaPanΞ1_CalDatPic_DatCha_DateChanged_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ2_GriΞ0_StaPanΞ1_CalDatPic_DatCha_DateChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				public void Invoke(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker sender, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs args)
				{
					(_target.Target as global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl)?.Filter_Changed(sender, args);
				}
			}

			public partial class __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ2_GriΞ1_StaPanΞ1_CalDatPic_DatCha_DateChanged_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ2_GriΞ1_StaPanΞ1_CalDatPic_DatCha_DateChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				public void Invoke(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker sender, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs args)
				{
					(_target.Target as global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl)?.Filter_Changed(sender, args);
				}
			}

			public partial class __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ3_But_Cli_Click_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_MasDetCon_FilConΞ0_ExpΞ0_StaPanΞ3_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
					(_target.Target as global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl)?.ClearFilters_Click(sender, e);
				}
			}

			public partial class __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ1_GriΞ0_LisVie_SelCha_SelectionChanged_Handler
			{
				private global::Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseConΞ0_GriΞ0_MasDetCon_MasConΞ0_GriΞ1_GriΞ0_LisVie_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
				{
					(_target.Target as global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl)?.PurchaseOrdersList_SelectionChanged(sender, e);
				}
			}
			}
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		private partial class PurchaseOrdersControl_Bindings : global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl.IPurchaseOrdersControl_Bindings
		{
			private PurchaseOrdersControl Owner { get; set; }

			public PurchaseOrdersControl_Bindings(PurchaseOrdersControl owner)
			{
				Owner = owner;
			}

			void global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl.IPurchaseOrdersControl_Bindings.NotifyXLoad(string name)
			{
			}

			void global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl.IPurchaseOrdersControl_Bindings.Initialize()
			{
			}


			void global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl.IPurchaseOrdersControl_Bindings.Update()
			{
				var nonDefaultCtor = this.Owner;
			}


			void global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl.IPurchaseOrdersControl_Bindings.UpdateResources()
			{
				var nonDefaultCtor = this.Owner;
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_1);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_2);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_3);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_4);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_5);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_6);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_7);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_8);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_9);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_10);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_11);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_12);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_13);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(nonDefaultCtor._component_14);
			}


			void global::Galtaro.Shell.Presentation.PurchaseOrders.PurchaseOrdersControl.IPurchaseOrdersControl_Bindings.StopTracking()
			{
				var nonDefaultCtor = this.Owner;
			}


		}
	}
}
#pragma warning restore 1591
