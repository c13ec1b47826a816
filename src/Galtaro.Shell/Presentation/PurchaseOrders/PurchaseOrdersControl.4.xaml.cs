/*
 * Applies names, fields, event handlers, theme resources, bindings and grid positions to the
 * purchase orders control's elements, one Configure method per element it is given. FindResource
 * checks this control's own resources before the application's, and ApplyResource uses it to set a
 * property only when a value is found. Name-and-field assignments keep the Name lookup and the
 * field pointing at the same instance. The filter combos and pickers get their change handlers
 * here. The status, type and date chips bind their text and visibility to properties on the
 * DataContext.
 */
using System;
using System.IO;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml.Markup;

namespace Galtaro.Shell.Presentation.PurchaseOrders
{
	public sealed partial class PurchaseOrdersControl : UserControl
	{
		/// <summary>
		/// A local entry shadows an application entry with the same key. The comparison with true
		/// turns the nullable result into false when Application.Current is null, so the method
		/// then returns null instead of throwing.
		/// </summary>
		private object FindResource(string key)
		{
			if (Resources.TryGetValue(key, out var local))
			{
				return local;
			}
			return Application.Current?.Resources.TryGetValue(key, out var global) == true ? global : null;
		}

		/// <summary>
		/// When the key resolves to nothing, SetValue is skipped and the property keeps its current
		/// or default value. The resource is passed through without a type check.
		/// </summary>
		private void ApplyResource(DependencyObject target, DependencyProperty property, string key)
		{
			var value = FindResource(key);
			if (value != null)
			{
				target.SetValue(property, value);
			}
		}

		/// <summary>
		/// Each template is cast with as, so a missing key or a non-DataTemplate resource leaves
		/// that selector property null.
		/// </summary>
		private PurchaseOrderNodeTemplateSelector CreateNodeTemplateSelector()
		{
			var selector = new PurchaseOrderNodeTemplateSelector();
			selector.PurchaseOrderTemplate = FindResource("PurchaseOrderNodeTemplate") as DataTemplate;
			selector.PackingSlipTemplate = FindResource("PackingSlipNodeTemplate") as DataTemplate;
			selector.AddPackingSlipTemplate = FindResource("AddPackingSlipNodeTemplate") as DataTemplate;
			return selector;
		}

		/// <summary>
		/// Font size and foreground each apply independently, so a theme missing one key still gets
		/// the other. The type, from and to labels use the same two keys.
		/// </summary>
		private void ConfigureStatusLabel(TextBlock label)
		{
			ApplyResource(label, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
			ApplyResource(label, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
		}

		/// <summary>
		/// The handler is attached here, so any selection made on the combo after this call reaches
		/// StatusCombo_SelectionChanged.
		/// </summary>
		private void ConfigureStatusCombo(ComboBox combo)
		{
			combo.Name = "StatusCombo";
			StatusCombo = combo;
			combo.SelectionChanged += StatusCombo_SelectionChanged;
		}

		private void ConfigureTypeLabel(TextBlock label)
		{
			ApplyResource(label, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
			ApplyResource(label, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
		}

		private void ConfigureTypeCombo(ComboBox combo)
		{
			combo.Name = "TypeCombo";
			TypeCombo = combo;
			combo.SelectionChanged += TypeCombo_SelectionChanged;
		}

		private void ConfigureFromLabel(TextBlock label)
		{
			ApplyResource(label, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
			ApplyResource(label, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
		}

		/// <summary>
		/// A date assigned to the picker after this call raises DateChanged and reaches
		/// FromPicker_DateChanged.
		/// </summary>
		private void ConfigureFromPicker(CalendarDatePicker picker)
		{
			picker.Name = "FromPicker";
			FromPicker = picker;
			picker.DateChanged += FromPicker_DateChanged;
		}

		private void ConfigureToLabel(TextBlock label)
		{
			ApplyResource(label, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
			ApplyResource(label, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
		}

		private void ConfigureToPicker(CalendarDatePicker picker)
		{
			picker.Name = "ToPicker";
			ToPicker = picker;
			picker.DateChanged += ToPicker_DateChanged;
		}

		/// <summary>
		/// Only Click is wired; the button gets no name and no field.
		/// </summary>
		private void ConfigureFilterButton(Button button)
		{
			button.Click += FilterButton_Click;
		}

		private void ConfigureFilterExpander(Expander expander)
		{
			expander.Name = "FilterExpander";
			FilterExpander = expander;
		}

		private void ConfigureStatusChipText(TextBlock text)
		{
			// The binding has no Source, so StatusChip resolves against the element's DataContext
			// and updates only if that object raises change notifications.
			text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("StatusChip") });
			ApplyResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
		}

		private void ConfigureStatusChip(Border chip)
		{
			ApplyResource(chip, Border.BackgroundProperty, "SubtleFillColorSecondaryBrush");
			// Visibility follows StatusChip through the converter named
			// StringIsNullOrWhiteSpaceToVisibilityConverter. If that resource is absent, the as
			// cast yields a null converter.
			chip.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("StatusChip"), Converter = FindResource("StringIsNullOrWhiteSpaceToVisibilityConverter") as IValueConverter });
		}

		private void ConfigureTypeChipText(TextBlock text)
		{
			text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("TypeChip") });
			ApplyResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
		}

		private void ConfigureTypeChip(Border chip)
		{
			ApplyResource(chip, Border.BackgroundProperty, "SubtleFillColorSecondaryBrush");
			chip.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("TypeChip"), Converter = FindResource("StringIsNullOrWhiteSpaceToVisibilityConverter") as IValueConverter });
		}

		private void ConfigureDateChipText(TextBlock text)
		{
			text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DateChip") });
			ApplyResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
		}

		private void ConfigureDateChip(Border chip)
		{
			ApplyResource(chip, Border.BackgroundProperty, "SubtleFillColorSecondaryBrush");
			chip.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("DateChip"), Converter = FindResource("StringIsNullOrWhiteSpaceToVisibilityConverter") as IValueConverter });
		}

		/// <summary>
		/// The template selector comes from the resource key NodeTemplateSelector, not from
		/// CreateNodeTemplateSelector. If that key is missing, the list keeps its existing
		/// selector.
		/// </summary>
		private void ConfigurePurchaseOrdersList(ListView list)
		{
			list.Name = "PurchaseOrdersList";
			PurchaseOrdersList = list;
			list.SelectionChanged += PurchaseOrdersList_SelectionChanged;
			ApplyResource(list, ItemsControl.ItemTemplateSelectorProperty, "NodeTemplateSelector");
			ApplyResource(list, ItemsControl.ItemContainerStyleProperty, "GaltaroListViewItemStyle");
			ScrollViewer.SetVerticalScrollBarVisibility(list, ScrollBarVisibility.Auto);
		}

		private void ConfigureListSpinner(ProgressRing spinner)
		{
			spinner.Name = "ListSpinner";
			ListSpinner = spinner;
		}

		private void ConfigurePurchaseOrdersPaging(global::Galtaro.Shell.Controls.PagingControl paging)
		{
			paging.Name = "PurchaseOrdersPaging";
			PurchaseOrdersPaging = paging;
			// The header panel, list grid and pager use rows 0, 1 and 2 respectively.
			Grid.SetRow(paging, 2);
		}

		private void ConfigureFooterText(TextBlock text)
		{
			// The footer text takes column 0 and the header actions take column 1.
			Grid.SetColumn(text, 0);
			ApplyResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
		}

		private void ConfigureHeaderActions(StackPanel panel)
		{
			Grid.SetColumn(panel, 1);
		}

		private void ConfigureHeaderPanel(StackPanel panel)
		{
			Grid.SetRow(panel, 0);
		}

		private void ConfigureListGrid(Grid grid)
		{
			Grid.SetRow(grid, 1);
		}

		/// <summary>
		/// Stretching both axes lets the control fill whatever space its container allots.
		/// </summary>
		private void ConfigureRoot(UserControl control)
		{
			control.HorizontalAlignment = HorizontalAlignment.Stretch;
			control.VerticalAlignment = VerticalAlignment.Stretch;
		}
	}
}
