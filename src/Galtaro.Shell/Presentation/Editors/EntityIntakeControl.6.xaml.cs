/*
 * Builds the element trees for two item templates of an intake editor and routes one button's
 * clicks back to the owning control. The first template shows a record summary: a name line, a
 * styled match-reason line, an address coloured and shown or hidden through converters, and a
 * nested list of contacts. The second template is a promotion row with a selector, a code box and
 * a delete button. Each Build call creates its elements with bindings against the item's
 * DataContext, hooks Loading to re-resolve style resources, attaches a name scope and returns the
 * root element.
 */
namespace Galtaro.Shell.Presentation.Editors;

#pragma warning disable 1591

public sealed partial class EntityIntakeControl : global::Microsoft.UI.Xaml.Controls.UserControl
{
	private partial class __EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b
	{
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public class __UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteTemΞ0_DatTem
		{
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b = "ms-appx:///Galtaro.Shell/";
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b = "ms-appx:///Galtaro.Shell/Presentation/Editors/EntityIntakeControl.xaml";

			/// <summary>
			/// Name scope owned by this builder; it is attached to the root only when the root has
			/// none, so each materialized item gets its own scope.
			/// </summary>
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
			/// <summary>
			/// Owner passed to Build, kept here and handed to the nested DataTemplate so inner
			/// templates resolve resources from the same owner.
			/// </summary>
			private object __ResourceOwner_1;
			/// <summary>
			/// Holds the TextBlock whose style comes from a resource key; it is read back in
			/// __UpdateBindingsAndResources when the root raises Loading.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
			{
				get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
				set => _component_0_Holder.Instance = value;
			}
			/// <summary>
			/// isWeak: true lets the holder drop the TextBlock once nothing else references it, so
			/// this builder does not keep the element tree alive on its own.
			/// </summary>
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;

			/// <summary>
			/// Each element is created with IsParsing = true, configured inside its apply callback,
			/// and then closed with CreationComplete. Bindings and styles are therefore set before
			/// the element counts as finished, and children are done before their StackPanel root.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				var __that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;
				// Root StackPanel with 2 px between children and 6 px padding above and below, so
				// the stacked lines of a card sit close together.
				var __rootInstance_local = global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel{ IsParsing = true, Spacing = 2, Padding = new global::Microsoft.UI.Xaml.Thickness(0, 6, 0, 6), Children =
				{
					global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock{ IsParsing = true, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold }, __p1 =>
					{
						// Path is relative to the item's DataContext, so each card shows its own
						// FileAs value.
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="FileAs"});
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b);
						__p1.CreationComplete();
					})),

					global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock{ IsParsing = true }, __p1 =>
					{
						// Only this child is captured, because its style is applied by key and has
						// to be refreshed once the element is in the tree.
						_component_0 = __p1;
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="MatchReason"});
						// Applies the style by key at build time; if the key only exists higher in
						// the tree, the Loading handler retries it.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle", false, false, global::GlobalStaticResources.__ParseContext_);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b);
						__p1.CreationComplete();
					})),

					global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock{ IsParsing = true, TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap }, __p1 =>
					{
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="Address"});
						// Colour follows AddressMatches through MatchBrushConverter, which is
						// looked up once here when the template is built, not at each update.
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="AddressMatches", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter) global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("MatchBrushConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)});
						// Visibility is derived from the Address text by the converter registered
						// under this key, so showing or hiding the block is decided by that
						// converter.
						__p1.SetBinding(global::Microsoft.UI.Xaml.UIElement.VisibilityProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="Address", Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter) global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("StringIsNullOrWhiteSpaceToVisibilityConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::GlobalStaticResources.__ParseContext_)});
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b);
						__p1.CreationComplete();
					})),

					global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ItemsControl>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.ItemsControl{ IsParsing = true, ItemTemplate = global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.DataTemplate>(new global::Microsoft.UI.Xaml.DataTemplate(__ResourceOwner_1, Build_UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteTemΞ0_DatTemΞ0_StaPanΞ3_IteCon_IteTemΞ0_DatTem))}, __p1 =>
					{
						// Contacts of the current record feed the inner list; each entry becomes
						// that inner template's DataContext.
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="Contacts"});
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b);
						__p1.CreationComplete();
					}))
				}}, __p1 =>
				{
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b);
					__p1.CreationComplete();
				}));
				// Loading re-resolves keyed resources each time the root is about to enter the
				// tree; Unloaded is hooked, but its handler does nothing.
				if (__rootInstance_local is global::Microsoft.UI.Xaml.FrameworkElement fe)
				{
					fe.Loading += __UpdateBindingsAndResources;
					fe.Unloaded += __StopTracking;
				}
				if (__rootInstance_local is global::Microsoft.UI.Xaml.DependencyObject __depO)
				{
					// A scope that is already present wins, so an outer scope set on the root is
					// never replaced.
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__depO) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__depO, __nameScope);
						__nameScope.Owner = __depO;
					}
					// Attaches this builder to the root element through AddObjectReference, tying
					// the builder to the element it produced.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__depO, this);
				}
				__rootInstance = __rootInstance_local;
				return __rootInstance;
			}
			/// <summary>
			/// Factory handed to the inner DataTemplate; it creates a new builder instance on every
			/// call, so no name scope or component holder is shared between contact items.
			/// </summary>
			private static global::Microsoft.UI.Xaml.UIElement Build_UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteTemΞ0_DatTemΞ0_StaPanΞ3_IteCon_IteTemΞ0_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				return new __UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteTemΞ0_DatTemΞ0_StaPanΞ3_IteCon_IteTemΞ0_DatTem().Build(__owner, __settings);
			}
			/// <summary>
			/// Runs on every Loading of the root, not only the first, and refreshes the one
			/// captured TextBlock.
			/// </summary>
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				// Style keys such as "GaltaroSupportingTextStyle" are re-resolved on Loading,
				// once the element can reach resources defined higher in the tree.
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
			}
			/// <summary>
			/// Unloaded handler with an empty body; unloading leaves bindings and references
			/// unchanged.
			/// </summary>
			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}
		}
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public partial class __UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteTemΞ0_DatTemΞ0_StaPanΞ3_IteCon_IteTemΞ0_DatTem
		{
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b = "ms-appx:///Galtaro.Shell/";
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b = "ms-appx:///Galtaro.Shell/Presentation/Editors/EntityIntakeControl.xaml";

			private object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
		}
		public partial class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTem
		{
			/// <summary>
			/// Builds one promotion row: a three-column Grid with the selector, the code box and
			/// the delete button. Example: at 400 px wide, the 160 px and 32 px columns plus two 8
			/// px gaps leave 400 - 160 - 32 - 16 = 192 px for the star column that holds the
			/// selector.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
			{
				var __that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;

				// The Grid's 4 px bottom margin separates consecutive rows, and ColumnSpacing 8 is
				// the gap counted in the width example.
				var __rootInstance_local = global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.Grid{ IsParsing = true, ColumnSpacing = 8, Margin = new global::Microsoft.UI.Xaml.Thickness(0, 0, 0, 4), ColumnDefinitions = {new global::Microsoft.UI.Xaml.Controls.ColumnDefinition { Width= new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star)},
					new global::Microsoft.UI.Xaml.Controls.ColumnDefinition { Width= new global::Microsoft.UI.Xaml.GridLength(160, global::Microsoft.UI.Xaml.GridUnitType.Pixel)},
					new global::Microsoft.UI.Xaml.Controls.ColumnDefinition { Width= new global::Microsoft.UI.Xaml.GridLength(32, global::Microsoft.UI.Xaml.GridUnitType.Pixel)}}, Children =
				{
					global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ComboBox>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.ComboBox{ IsParsing = true, HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch, SelectedValuePath = "Id", DisplayMemberPath = "Name", PlaceholderText = "Promotion" }, __p1 =>
					{
						_component_0 = __p1;
						// The option list comes from the DataContext of the element named "Root",
						// reached through _RootSubject, and not from the row item. Every row's
						// selector therefore shows the same shared Promotions list.
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="DataContext.Promotions", ElementName=_RootSubject});
						// Because SelectedValuePath is "Id" and DisplayMemberPath is "Name",
						// picking an option shows its Name and writes its Id back into the row's
						// PromotionId through the TwoWay binding.
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="PromotionId", Mode=global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay});
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
						global::Galtaro.Shell.Helpers.ComboBoxBehaviors.SetAutoOpenOnFocus(__p1, true);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Editors/EntityIntakeControl.xaml");
						__p1.CreationComplete();
					})),

					global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBox>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBox{ IsParsing = true, PlaceholderText = "Code (optional)"}, __p1 =>
					{
						// TwoWay, so edits in the box are written back to the row item's
						// PromotionCode.
						__p1.SetBinding(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding { Path="PromotionCode", Mode=global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay});
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Editors/EntityIntakeControl.xaml");
						__p1.CreationComplete();
					})),

					global::GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Button>(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(new global::Microsoft.UI.Xaml.Controls.Button{ IsParsing = true, Content = "✕", IsTabStop = false }, __p1 =>
					{
						_component_1 = __p1;
						// A Binding with no path binds Tag to the whole DataContext, so the button
						// carries a reference to its own row item.
						__p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding());
						// Style applied by key; _component_1 keeps the button so the Loading
						// handler can re-resolve this key.
						global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty, "DeleteRowButtonStyle", false, false, global::GlobalStaticResources.__ParseContext_);
						global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 2);
						// Precondition: the resource owner has to implement
						// IWeakReferenceProvider. Otherwise the as-cast yields null and reading
						// WeakReference throws while the row is being built.
						var __clickHandler = new __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTemΞ0_GriΞ2_But_Cli_Click_Handler((__ResourceOwner_1 as global::Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
						// The button's Click reaches the control only through the handler object's
						// weak reference, so the button does not keep the control alive.
						__p1.Click += __clickHandler.Invoke;
						global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Editors/EntityIntakeControl.xaml");
						__p1.CreationComplete();
					}))
				}}, __p1 =>
				{
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1,  "ms-appx:///Galtaro.Shell/Presentation/Editors/EntityIntakeControl.xaml");
					__p1.CreationComplete();
				}));
				if (__rootInstance_local is global::Microsoft.UI.Xaml.FrameworkElement fe)
				{
					fe.Loading += __UpdateBindingsAndResources;
					fe.Unloaded += __StopTracking;
				}
				if (__rootInstance_local is global::Microsoft.UI.Xaml.DependencyObject __depO)
				{
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__depO) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__depO, __nameScope);
						__nameScope.Owner = __depO;
					}
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__depO, this);
				}
				__rootInstance = __rootInstance_local;
				return __rootInstance;
			}
			/// <summary>
			/// Selector captured during Build; read back on Loading to refresh its resource
			/// bindings.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.ComboBox _component_0
			{
				get => (global::Microsoft.UI.Xaml.Controls.ComboBox)_component_0_Holder.Instance;
				set => _component_0_Holder.Instance = value;
			}
			/// <summary>
			/// Delete button captured during Build, so its keyed style can be re-resolved on
			/// Loading.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Button _component_1
			{
				get => (global::Microsoft.UI.Xaml.Controls.Button)_component_1_Holder.Instance;
				set => _component_1_Holder.Instance = value;
			}
			/// <summary>
			/// Refreshes both captured elements each time the row's root raises Loading.
			/// </summary>
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
			}
			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			/// <summary>
			/// Resolves the element named "Root" for the ElementName binding of the selector's
			/// ItemsSource.
			/// </summary>
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _RootSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(true, "Root");
		}
		/// <summary>
		/// Forwards the delete button's clicks to the owning control while holding only a weak
		/// reference to it.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTemΞ0_GriΞ2_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _owner;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ1_IteCon_IteTemΞ0_DatTemΞ0_GriΞ2_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
			{
				_owner = target;
			}
			/// <summary>
			/// If the owner has been collected or is not an EntityIntakeControl, the
			/// null-conditional call is skipped and the click has no effect.
			/// </summary>
			public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(_owner.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.DeletePromotion_Click(sender, e);
			}
		}
	}
}
#pragma warning restore 1591
