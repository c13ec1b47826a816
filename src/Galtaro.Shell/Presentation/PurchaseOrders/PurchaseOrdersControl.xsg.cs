/*
 * Builds the visual trees for item templates of a purchase-orders control in code, and routes a
 * row button's click back to the control. One nested template class builds an order row: a
 * five-column grid with an icon, a display text, a status badge, a date line made of runs, and a
 * total. Each text is bound by path to the row's data context. In both templates, elements kept in
 * component holders are the ones whose resource bindings a refresh method updates. The click
 * handler holds the control only through a weak reference and forwards to its Chevron_Click
 * method.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.PurchaseOrders
{
	public sealed partial class PurchaseOrdersControl : UserControl
	{

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		private partial class __PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
			public partial class __UseCon_ResΞ2_DatTem
			{
				/// <summary>
				/// Each _component property reads and writes through its own ComponentHolder,
				/// casting Instance to the element type; these holders are what
				/// __UpdateBindingsAndResources walks.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
				{
					get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
					set => _component_0_Holder.Instance = value;
				}
				private global::Microsoft.UI.Xaml.Controls.Border _component_1
				{
					get => (global::Microsoft.UI.Xaml.Controls.Border)_component_1_Holder.Instance;
					set => _component_1_Holder.Instance = value;
				}
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_2
				{
					get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_2_Holder.Instance;
					set => _component_2_Holder.Instance = value;
				}
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_3
				{
					get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_3_Holder.Instance;
					set => _component_3_Holder.Instance = value;
				}

				/// <summary>
				/// Update resource bound properties for objects created from this template
				/// </summary>
				private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
				{
					// Refreshes resource-bound properties on each of the four held elements in
					// index order: two TextBlocks around a Border, then a third TextBlock.
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
				}

				private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
				}

				private Microsoft.UI.Xaml.NameScope __nameScope = new Microsoft.UI.Xaml.NameScope();

				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			}

			/// <summary>
			/// Click handler for a button in the template; it keeps the control in a
			/// ManagedWeakReference rather than in a strong field.
			/// </summary>
			public class __UseCon_ResΞ2_DatTemΞ0_GriΞ0_But_Cli_Click_Handler
			{
				Uno.UI.DataBinding.ManagedWeakReference _target;
				public __UseCon_ResΞ2_DatTemΞ0_GriΞ0_But_Cli_Click_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
				{
					_target = target;
				}

				/// <summary>
				/// Invoke resolves the weak target on every click. If Target is not a
				/// PurchaseOrdersControl, including when it is null, the as-cast yields null and
				/// the ?. call skips Chevron_Click, so the click is dropped without throwing.
				/// </summary>
				public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (_target.Target as PurchaseOrdersControl)?.Chevron_Click(sender, e);
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
			public class __UseCon_ResΞ3_DatTem
			{
				/// <summary>
				/// The prefix constant plus the relative path passed to SetBaseUri gives the same
				/// string as the full-path constant below; every element built in Build gets its
				/// base URI that way.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				private const string __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 = "ms-appx:///Galtaro.Shell/";
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				private const string __baseUri_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 = "ms-appx:///Galtaro.Shell/Presentation/PurchaseOrders/PurchaseOrdersControl.xaml";

				/// <summary>
				/// Create and initialize the (view) instance represented by this template
				/// </summary>
				public global::Microsoft.UI.Xaml.UIElement Build(
					object __ResourceOwner_1,
					global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings
				)
				{
					// Stores the owner passed by the caller in the field of the same name; this.
					// tells the field apart from the parameter.
					this.__ResourceOwner_1 = __ResourceOwner_1;
					__UseCon_ResΞ3_DatTem _this = this;

					// Root of each order row. Padding (6,5) means 6 left and right and 5 top and
					// bottom, and the 30 left margin indents the row. Only a 1-pixel left border
					// is drawn, and its brush comes from a theme resource applied later in Build.
					var rowGrid = new Grid
					{
						IsParsing = true,
						Padding = new Thickness(6.0, 5.0),
						Margin = new Thickness(30.0, 0.0, 0.0, 0.0),
						ColumnSpacing = 8.0,
						BorderThickness = new Thickness(1.0, 0.0, 0.0, 0.0)
					};

					// Four Auto columns size to their content, and column 3 is Star, so it takes
					// whatever width remains. Example: in a 500-wide row, padding takes 12 and
					// four gaps of ColumnSpacing 8 take 32, leaving 456; if the auto columns
					// measure 60, 120, 70 and 80, the date column gets 126.
					rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
					rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
					rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
					rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
					rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });

					// Each element is created with IsParsing set. CreationComplete closes it only
					// after its properties, bindings and base URI are in place, and before it is
					// added to its parent.
					var icon = new FontIcon
					{
						IsParsing = true,
						FontSize = 12.0,
						Glyph = "\uE7B8",
						VerticalAlignment = VerticalAlignment.Center
					};
					// Held as component 0 because its Foreground comes from a theme brush that
					// __UpdateBindingsAndResources refreshes.
					_this._component_0 = icon;
					Grid.SetColumn(icon, 0);
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(icon, IconElement.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, GlobalStaticResources.__ParseContext_);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(icon, __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 + "Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
					icon.CreationComplete();
					rowGrid.Children.Add(icon);

					var displayText = new TextBlock
					{
						IsParsing = true,
						VerticalAlignment = VerticalAlignment.Center
					};
					Grid.SetColumn(displayText, 1);
					// A path-only binding with no Source, so it resolves against the row's
					// DataContext; the StatusLabel, DateLabel, DateDisplay and TotalDisplay
					// bindings work the same way.
					displayText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Display") });
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(displayText, __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 + "Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
					displayText.CreationComplete();
					rowGrid.Children.Add(displayText);

					// statusText gets no grid column because it is the badge's Child, not a grid
					// child. Its white foreground and the badge's green background are fixed
					// brushes, not resources, so neither element is held or refreshed, and the
					// badge colour stays the same whatever StatusLabel holds.
					var statusText = new TextBlock
					{
						IsParsing = true,
						FontSize = 10.0,
						FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
						Foreground = new SolidColorBrush(Microsoft.UI.Colors.White)
					};
					statusText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("StatusLabel") });
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(statusText, __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 + "Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
					statusText.CreationComplete();

					var statusBadge = new Border
					{
						IsParsing = true,
						Background = new SolidColorBrush(Microsoft.UI.Colors.ForestGreen),
						CornerRadius = new CornerRadius(8.0),
						Padding = new Thickness(7.0, 1.0),
						VerticalAlignment = VerticalAlignment.Center,
						Margin = new Thickness(2.0, 0.0, 0.0, 0.0),
						Child = statusText
					};
					Grid.SetColumn(statusBadge, 2);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(statusBadge, __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 + "Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
					statusBadge.CreationComplete();
					rowGrid.Children.Add(statusBadge);

					// The date line is one TextBlock of inlines: a bound label run, three literal
					// space runs, then a bound date run. All of them share the TextBlock's font
					// size and foreground.
					var dateText = new TextBlock
					{
						IsParsing = true,
						VerticalAlignment = VerticalAlignment.Center,
						Margin = new Thickness(6.0, 0.0, 0.0, 0.0)
					};

					var dateLabelRun = new Run();
					dateLabelRun.SetBinding(Run.TextProperty, new Binding { Path = new PropertyPath("DateLabel") });
					dateText.Inlines.Add(dateLabelRun);

					dateText.Inlines.Add(new Run { Text = " " });

					dateText.Inlines.Add(new Run { Text = " " });

					dateText.Inlines.Add(new Run { Text = " " });

					var dateDisplayRun = new Run();
					dateDisplayRun.SetBinding(Run.TextProperty, new Binding { Path = new PropertyPath("DateDisplay") });
					dateText.Inlines.Add(dateDisplayRun);

					// Held as component 1 because both its font size and its foreground are
					// applied from resources.
					_this._component_1 = dateText;
					Grid.SetColumn(dateText, 3);
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(dateText, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", false, false, GlobalStaticResources.__ParseContext_);
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(dateText, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", true, false, GlobalStaticResources.__ParseContext_);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(dateText, __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 + "Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
					dateText.CreationComplete();
					rowGrid.Children.Add(dateText);

					var totalText = new TextBlock
					{
						IsParsing = true,
						FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
						VerticalAlignment = VerticalAlignment.Center
					};
					// Column 4 is Auto, so the total sits at the right edge once the star column
					// has taken the spare width.
					Grid.SetColumn(totalText, 4);
					totalText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("TotalDisplay") });
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(totalText, __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 + "Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
					totalText.CreationComplete();
					rowGrid.Children.Add(totalText);

					// The root is held as component 2 because its background and border brush are
					// theme resources.
					_this._component_2 = rowGrid;
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(rowGrid, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, "SubtleFillColorSecondaryBrush", true, false, GlobalStaticResources.__ParseContext_);
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(rowGrid, Grid.BorderBrushProperty, "CardStrokeColorDefaultBrush", true, false, GlobalStaticResources.__ParseContext_);
					global::Uno.UI.FrameworkElementHelper.SetBaseUri(rowGrid, __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 + "Presentation/PurchaseOrders/PurchaseOrdersControl.xaml");
					rowGrid.CreationComplete();

					// __rootInstance is the value Build returns. A Grid is both a FrameworkElement
					// and a DependencyObject, so both blocks below run for this root.
					__rootInstance = rowGrid;

					if (__rootInstance is FrameworkElement fe)
					{
						// Both handlers are instance methods, so the root's events keep a
						// reference to this template object. Loading triggers the refresh of the
						// three held elements.
						fe.Loading += __UpdateBindingsAndResources;
						fe.Unloaded += __StopTracking;
					}
					if (__rootInstance is DependencyObject dependencyObject)
					{
						// An existing name scope on the root is left in place. Only a root without
						// one receives this instance's __nameScope, with the root recorded as its
						// owner.
						if (Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
						{
							Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, __nameScope);
							__nameScope.Owner = dependencyObject;
						}
						// Registers this template instance on the root through Uno's
						// object-reference helper.
						global::Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject, this);
					}
					return __rootInstance;
				}

				private object __ResourceOwner_1;
				/// <summary>
				/// Set by Build and returned to its caller; it stays null until Build runs.
				/// </summary>
				private Microsoft.UI.Xaml.UIElement __rootInstance = null;

				/// <summary>
				/// Typed accessors over the holders for the FontIcon, the date TextBlock and the
				/// row Grid, matching the assignments in Build.
				/// </summary>
				private global::Microsoft.UI.Xaml.Controls.FontIcon _component_0
				{
					get => (global::Microsoft.UI.Xaml.Controls.FontIcon)_component_0_Holder.Instance;
					set => _component_0_Holder.Instance = value;
				}
				private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1
				{
					get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance;
					set => _component_1_Holder.Instance = value;
				}
				private global::Microsoft.UI.Xaml.Controls.Grid _component_2
				{
					get => (global::Microsoft.UI.Xaml.Controls.Grid)_component_2_Holder.Instance;
					set => _component_2_Holder.Instance = value;
				}

				/// <summary>
				/// Update resource bound properties for objects created from this template
				/// </summary>
				private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
				{
					// Refreshes resource-bound values on the icon, the date text and the row grid,
					// in that order. Only Build fills the holders, so this has elements to update
					// only after Build has run.
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
				}

				private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
				{
				}

				/// <summary>
				/// Name scope that Build gives to the root only when the root has none of its own.
				/// </summary>
				private Microsoft.UI.Xaml.NameScope __nameScope = new Microsoft.UI.Xaml.NameScope();

				/// <summary>
				/// One holder per tracked element; each index matches the _component property of
				/// the same number.
				/// </summary>
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
				private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
			public partial class __UseCon_ResΞ4_DatTem
			{
				/// <summary>
				/// The same base-URI prefix and full-path constants as in the row template.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				private const string __baseUri_prefix_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 = "ms-appx:///Galtaro.Shell/";
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				private const string __baseUri_PurchaseOrdersControl_ba306d8fc8a11a662969ccf035af6fc7 = "ms-appx:///Galtaro.Shell/Presentation/PurchaseOrders/PurchaseOrdersControl.xaml";

				private object __ResourceOwner_1;
				private Microsoft.UI.Xaml.UIElement __rootInstance = null;
			}
		}
	}
}
