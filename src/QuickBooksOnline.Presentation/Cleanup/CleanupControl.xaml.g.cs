#pragma warning disable 105
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using System.Runtime.CompilerServices;
#pragma warning restore 105

namespace QuickBooksOnline.Presentation.Cleanup;

#region Markup_QuickBooksOnline/Presentation/Cleanup/CleanupControl.xaml
partial class CleanupControl : Microsoft.UI.Xaml.Controls.UserControl
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
	private partial class __CleanupControl_97286e733669c02b32051975b081199f
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
		public partial class __UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTem
		{
			private static UIElement Build_UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_GriΞ12_StaPanΞ2_IteCon_ItePanΞ0_ItePanTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				return new global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_GriΞ12_StaPanΞ2_IteCon_ItePanΞ0_ItePanTem().Build(__owner, __settings);
			}
			private static UIElement Build_UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_GriΞ12_StaPanΞ2_IteCon_IteTemΞ0_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				return new global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_GriΞ12_StaPanΞ2_IteCon_IteTemΞ0_DatTem().Build(__owner, __settings);
			}
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_6);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_7);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_8);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_9);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_10);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_11);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_12);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_13);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_14);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_15);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_16);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_17);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_18);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_19);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_20);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_21);
			}
			void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}
			private Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_10_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_11_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_12_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_13_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_14_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_15_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_16_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_17_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_18_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_19_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_20_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_21_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);
			private Microsoft.UI.Xaml.Markup.ComponentHolder _component_9_Holder = new Microsoft.UI.Xaml.Markup.ComponentHolder(isSelfProviding: true);


			private TextBlock _component_0 { get => (TextBlock)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }

			private TextBlock _component_1 { get => (TextBlock)_component_1_Holder.Instance; set => _component_1_Holder.Instance = value; }

			private TextBlock _component_10 { get => (TextBlock)_component_10_Holder.Instance; set => _component_10_Holder.Instance = value; }

			private TextBlock _component_11 { get => (TextBlock)_component_11_Holder.Instance; set => _component_11_Holder.Instance = value; }

			private TextBlock _component_12 { get => (TextBlock)_component_12_Holder.Instance; set => _component_12_Holder.Instance = value; }

			private TextBlock _component_13 { get => (TextBlock)_component_13_Holder.Instance; set => _component_13_Holder.Instance = value; }

			private TextBlock _component_14 { get => (TextBlock)_component_14_Holder.Instance; set => _component_14_Holder.Instance = value; }

			private TextBlock _component_15 { get => (TextBlock)_component_15_Holder.Instance; set => _component_15_Holder.Instance = value; }

			private TextBlock _component_16 { get => (TextBlock)_component_16_Holder.Instance; set => _component_16_Holder.Instance = value; }

			private Border _component_17 { get => (Border)_component_17_Holder.Instance; set => _component_17_Holder.Instance = value; }

			private FontIcon _component_18 { get => (FontIcon)_component_18_Holder.Instance; set => _component_18_Holder.Instance = value; }

			private TextBlock _component_19 { get => (TextBlock)_component_19_Holder.Instance; set => _component_19_Holder.Instance = value; }

			private TextBlock _component_2 { get => (TextBlock)_component_2_Holder.Instance; set => _component_2_Holder.Instance = value; }

			private TextBlock _component_20 { get => (TextBlock)_component_20_Holder.Instance; set => _component_20_Holder.Instance = value; }

			private Border _component_21 { get => (Border)_component_21_Holder.Instance; set => _component_21_Holder.Instance = value; }

			private TextBlock _component_3 { get => (TextBlock)_component_3_Holder.Instance; set => _component_3_Holder.Instance = value; }

			private TextBlock _component_4 { get => (TextBlock)_component_4_Holder.Instance; set => _component_4_Holder.Instance = value; }

			private TextBlock _component_5 { get => (TextBlock)_component_5_Holder.Instance; set => _component_5_Holder.Instance = value; }

			private TextBlock _component_6 { get => (TextBlock)_component_6_Holder.Instance; set => _component_6_Holder.Instance = value; }

			private TextBlock _component_7 { get => (TextBlock)_component_7_Holder.Instance; set => _component_7_Holder.Instance = value; }

			private TextBlock _component_8 { get => (TextBlock)_component_8_Holder.Instance; set => _component_8_Holder.Instance = value; }

			private TextBlock _component_9 { get => (TextBlock)_component_9_Holder.Instance; set => _component_9_Holder.Instance = value; }
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
		public partial class __UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_GriΞ12_StaPanΞ2_IteCon_ItePanΞ0_ItePanTem
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_CleanupControl_97286e733669c02b32051975b081199f= "ms-appx:///QuickBooksOnline/";
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_CleanupControl_97286e733669c02b32051975b081199f = "ms-appx:///QuickBooksOnline/Presentation/Cleanup/CleanupControl.xaml";
			private object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				this.__ResourceOwner_1 = __ResourceOwner_1;
				 __rootInstance = global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.CleanupControl_97286e733669c02b32051975b081199fXamlApplyExtensions.CleanupControl_97286e733669c02b32051975b081199f_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel {
				IsParsing = true,
				Spacing = 4.000000,
				}, static (__p1) => { 
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_CleanupControl_97286e733669c02b32051975b081199f);
				__p1.CreationComplete();
				}));
				global::Microsoft.UI.Xaml.DependencyObject __rootInstance_updated;
				if((__rootInstance_updated = __rootInstance) != null)
				{
					if(global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstance_updated) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstance_updated, __nameScope);
						__nameScope.Owner = __rootInstance_updated;
					}
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstance_updated, this);
				}
				return __rootInstance;
			}
			private Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
		public partial class __UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_GriΞ12_StaPanΞ2_IteCon_IteTemΞ0_DatTem
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_CleanupControl_97286e733669c02b32051975b081199f= "ms-appx:///QuickBooksOnline/";
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_CleanupControl_97286e733669c02b32051975b081199f = "ms-appx:///QuickBooksOnline/Presentation/Cleanup/CleanupControl.xaml";
			private object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				var __that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;
				__rootInstance = global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.CleanupControl_97286e733669c02b32051975b081199fXamlApplyExtensions.CleanupControl_97286e733669c02b32051975b081199f_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button {
				IsParsing = true,
				HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,
				HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Left,
				Content = global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.CleanupControl_97286e733669c02b32051975b081199fXamlApplyExtensions.CleanupControl_97286e733669c02b32051975b081199f_XamlApply(new global::Microsoft.UI.Xaml.Controls.Grid {
					IsParsing = true,
					ColumnSpacing = 6.000000,
					ColumnDefinitions =
					{
						global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition {
						Width = new global::Microsoft.UI.Xaml.GridLength(1.000000, global::Microsoft.UI.Xaml.GridUnitType.Star),
						}),
						global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ColumnDefinition>(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition {
						Width = new global::Microsoft.UI.Xaml.GridLength(1.000000, global::Microsoft.UI.Xaml.GridUnitType.Auto),
						}),
					},
					Children =
					{
						global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.CleanupControl_97286e733669c02b32051975b081199fXamlApplyExtensions.CleanupControl_97286e733669c02b32051975b081199f_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock {
						IsParsing = true,
						TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.NoWrap,
						TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,
						VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
						}, (__p1) => { 
						__that._component_0 = __p1;
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
						__p1.SetBinding(global::Galtaro.Shell.Helpers.MatchHighlight.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Label" });
						__p1.SetBinding(global::Galtaro.Shell.Helpers.MatchHighlight.CompareWithProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "HighlightSource" });
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Galtaro.Shell.Helpers.MatchHighlight.MatchBrushProperty, "ForestGreenBrush", false, false, global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__ParseContext_);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_CleanupControl_97286e733669c02b32051975b081199f);
						__p1.CreationComplete();
						})),
						global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.FontIcon>(global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.CleanupControl_97286e733669c02b32051975b081199fXamlApplyExtensions.CleanupControl_97286e733669c02b32051975b081199f_XamlApply(new global::Microsoft.UI.Xaml.Controls.FontIcon {
						IsParsing = true,
						Glyph = "\uE70D",
						FontSize = 10.000000,
						VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,
						}, static (__p1) => { 
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
						__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "HasCandidateDetails", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("BoolToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::QuickBooksOnline.Presentation.Cleanup.GlobalStaticResources.__ParseContext_) });
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_CleanupControl_97286e733669c02b32051975b081199f);
						__p1.CreationComplete();
						})),
					},
					}, static (__p1) => { 
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_CleanupControl_97286e733669c02b32051975b081199f);
					__p1.CreationComplete();
					})),
				}, (__p1) => { 
				__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Control.IsEnabledProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path = "Enabled" });
				var __clickHandler = new global::QuickBooksOnline.Presentation.Cleanup.CleanupControl.__CleanupControl_97286e733669c02b32051975b081199f.__UseConΞ0_GriΞ3_GriΞ0_BorΞ0_GriΞ1_GriΞ3_GriΞ4_ScrVieΞ0_IteRep_IteTemΞ0_DatTemΞ0_BorΞ0_GriΞ12_StaPanΞ2_IteCon_IteTemΞ0_DatTemΞ0_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
				__p1.Click += __clickHandler.Invoke;
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_CleanupControl_97286e733669c02b32051975b081199f);
				__p1.CreationComplete();
				}));
				if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __fe)
				{
					__fe.Loading += __UpdateBindingsAndResources;
					__fe.Unloaded += __StopTracking;
				}
				global::Microsoft.UI.Xaml.DependencyObject __rootInstance_updated;
				if((__rootInstance_updated = __rootInstance) != null)
				{
					if(global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstance_updated) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstance_updated, __nameScope);
						__nameScope.Owner = __rootInstance_updated;
					}
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstance_updated, this);
				}
				return __rootInstance;
			}
		}
	}
}
#endregion
