/*
 * Builds the visual tree for one list row: an eight-column Grid holding seven text cells and a
 * rounded badge in the last column. Each element is bound through BindToSlot to a getter that
 * reads from a SlotRow data context. Build stores each created element in a _component_ field and
 * finishes each with Complete. It then hooks the root's Loading and Unloaded events and gives the
 * root a name scope.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

public sealed partial class SlotPickerControl : global::Microsoft.UI.Xaml.Controls.UserControl
{
	private partial class __SlotPickerControl_8f71822f67e45194296bfc22bcf8a595
	{
		public partial class __UseConΞ0_GriΞ4_GriΞ1_LisVie_IteTemΞ0_DatTem
		{
			/// <summary>
			/// Every element gets this base URI in Complete, so relative resource lookups resolve
			/// against the control's XAML file.
			/// </summary>
			private const string BaseUri = "ms-appx:///Galtaro.Shell/Presentation/Scheduler/Optimizer/SlotPickerControl.xaml";

			/// <summary>
			/// Index N is the width of column N, and CreateCell and the badge's SetColumn call
			/// depend on that order. Fixed widths total 40+110+100+4×60 = 490 px, plus 7 gaps × 8
			/// px = 546 px. So in a 700 px row, the star column gets 154 px.
			/// </summary>
			private static readonly GridLength[] ColumnWidths =
			{
				new GridLength(40.0, GridUnitType.Pixel),
				new GridLength(110.0, GridUnitType.Pixel),
				new GridLength(100.0, GridUnitType.Pixel),
				new GridLength(1.0, GridUnitType.Star),
				new GridLength(60.0, GridUnitType.Pixel),
				new GridLength(60.0, GridUnitType.Pixel),
				new GridLength(60.0, GridUnitType.Pixel),
				new GridLength(60.0, GridUnitType.Pixel),
			};

			/// <summary>
			/// Returns false when the row yields no value, which BindToSlot turns into an unset
			/// binding result.
			/// </summary>
			private delegate bool SlotValueGetter(SlotRow row, out object value);

			public global::Microsoft.UI.Xaml.UIElement Build(
				object __ResourceOwner_1,
				global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				// Kept on the instance before any child is created, so that later resource
				// resolution can use it.
				this.__ResourceOwner_1 = __ResourceOwner_1;

				var grid = new Grid { IsParsing = true, ColumnSpacing = 8.0 };

				foreach (var width in ColumnWidths)
				{
					var column = new ColumnDefinition { Width = width };
					global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(column, __settings);
					grid.ColumnDefinitions.Add(GlobalStaticResources.__PreserveProperties<ColumnDefinition>(column));
				}

				// Each lambda stores the cell in its field before the binding is attached. Column
				// indexes 0–6 must match the getter numbering 1–7.
				grid.Children.Add(CreateCell(new TextBlock { IsParsing = true }, 0, __settings, TryGetInstance_xBind_1, cell => _component_0 = cell));
				grid.Children.Add(CreateCell(new TextBlock { IsParsing = true }, 1, __settings, TryGetInstance_xBind_2, cell => _component_1 = cell));
				grid.Children.Add(CreateCell(new TextBlock { IsParsing = true }, 2, __settings, TryGetInstance_xBind_3, cell => _component_2 = cell));
				// Only the star-sized column trims with an ellipsis, because it is the only column
				// whose width depends on the row.
				grid.Children.Add(CreateCell(new TextBlock { IsParsing = true, TextTrimming = TextTrimming.CharacterEllipsis }, 3, __settings, TryGetInstance_xBind_4, cell => _component_3 = cell));
				grid.Children.Add(CreateCell(new TextBlock { IsParsing = true }, 4, __settings, TryGetInstance_xBind_5, cell => _component_4 = cell));
				grid.Children.Add(CreateCell(new TextBlock { IsParsing = true }, 5, __settings, TryGetInstance_xBind_6, cell => _component_5 = cell));
				grid.Children.Add(CreateCell(new TextBlock { IsParsing = true, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold }, 6, __settings, TryGetInstance_xBind_7, cell => _component_6 = cell));

				var badgeText = new TextBlock
				{
					IsParsing = true,
					FontSize = 12.0,
					Foreground = new SolidColorBrush(global::Microsoft.UI.Colors.White)
				};
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(badgeText, __settings);
				_component_7 = badgeText;
				// The badge text is built by hand rather than through CreateCell, because it is
				// the Border's child and has no grid column.
				BindToSlot(badgeText, TextBlock.TextProperty, TryGetInstance_xBind_8);
				Complete(badgeText);

				var badge = new Border
				{
					IsParsing = true,
					CornerRadius = new CornerRadius(8),
					Padding = new Thickness(6, 1, 6, 1),
					HorizontalAlignment = HorizontalAlignment.Left,
					Child = GlobalStaticResources.__PreserveProperties<TextBlock>(badgeText)
				};
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(badge, __settings);
				_component_8 = badge;
				Grid.SetColumn(badge, 7);
				// Background comes from the row, so the badge color changes per slot while the
				// text stays white.
				BindToSlot(badge, Border.BackgroundProperty, TryGetInstance_xBind_9);
				Complete(badge);
				grid.Children.Add(GlobalStaticResources.__PreserveProperties<Border>(badge));

				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(grid, __settings);
				_component_9 = grid;
				// The accessible name is bound on the whole row, so screen readers announce the
				// row as one item.
				BindToSlot(grid, AutomationProperties.NameProperty, TryGetInstance_xBind_10);
				Complete(grid);
				__rootInstance = GlobalStaticResources.__PreserveProperties<Grid>(grid);

				if (__rootInstance is FrameworkElement element)
				{
					element.Loading += __UpdateBindingsAndResources;
					element.Unloaded += __StopTracking;
				}

				DependencyObject root = __rootInstance;
				if (root is not null)
				{
					// An existing scope is left untouched, so only a root without one takes
					// __nameScope and becomes its owner.
					if (NameScope.GetNameScope(root) is null)
					{
						NameScope.SetNameScope(root, __nameScope);
						__nameScope.Owner = root;
					}
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(root, this);
				}

				return __rootInstance;
			}

			/// <summary>
			/// Takes a configured TextBlock and applies the shared steps to it: notification,
			/// registration, column, binding and completion.
			/// </summary>
			private static TextBlock CreateCell(
				TextBlock cell,
				int column,
				global::Uno.UI.TemplateMaterializationSettings settings,
				SlotValueGetter getter,
				Action<TextBlock> register)
			{
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(cell, settings);
				register(cell);
				Grid.SetColumn(cell, column);
				BindToSlot(cell, TextBlock.TextProperty, getter);
				Complete(cell);
				return GlobalStaticResources.__PreserveProperties<TextBlock>(cell);
			}

			private static void BindToSlot(DependencyObject target, DependencyProperty property, SlotValueGetter getter)
			{
				var binding = global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(
					new Binding { Mode = BindingMode.OneTime },
					null,
					context =>
					{
						// Yields a value only when the data context is a SlotRow and the getter
						// succeeds. Any other context, including null, reports no value.
						if (context is SlotRow row && getter(row, out var value))
						{
							return (true, value);
						}
						return (false, null);
					},
					null,
					null);
				BindingOperations.SetBinding(target, property, binding);
			}

			/// <summary>
			/// Called after the binding is set, so the element is finished with its binding already
			/// in place.
			/// </summary>
			private static void Complete(FrameworkElement element)
			{
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, BaseUri);
				element.CreationComplete();
			}
		}
	}
}
