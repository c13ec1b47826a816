/*
 * Wires up the import control's elements as they are created. Each Configure method receives one
 * element and does some of four things: it stores the element in a field so the rest of the class
 * can reach it, subscribes a click or selection handler, sets the element's Grid row, or applies a
 * style or brush found by resource key. ApplyResource does every resource lookup the same way,
 * checking the control's own resources before the application's.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import
{
	public sealed partial class ImportControl : UserControl, IClosableControl
	{
		private void ApplyResource(DependencyObject target, DependencyProperty property, string key)
		{
			// The || short-circuits, so a key in the control's own Resources wins over an app-wide
			// one. If neither dictionary has the key, nothing is set and the property keeps its
			// current value, with no exception.
			if (Resources.TryGetValue(key, out var value) || Application.Current.Resources.TryGetValue(key, out value))
			{
				target.SetValue(property, value);
			}
		}

		private void ConfigureSectionHeader(TextBlock header)
		{
			ApplyResource(header, FrameworkElement.StyleProperty, "GaltaroListSectionHeaderTextStyle");
		}

		private void ConfigureAreaList(ListView list)
		{
			AreaList = list;
			// The attached row only takes effect when the list's parent is a Grid.
			Grid.SetRow(list, 1);
			ApplyResource(list, ItemsControl.ItemContainerStyleProperty, "GaltaroListViewItemStyle");
			// Each call adds another subscription, so each Configure method expects to run once
			// per element; a second call would make the handler fire twice.
			list.SelectionChanged += AreaList_SelectionChanged;
		}

		private void ConfigureDivider(Border divider)
		{
			ApplyResource(divider, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
		}

		/// <summary>
		/// The step items are only stored; step changes are observed once, through the
		/// SelectorBar's SelectionChanged in ConfigureStepSelector.
		/// </summary>
		private void ConfigureFileStep(SelectorBarItem item)
		{
			FileStep = item;
		}

		private void ConfigureMapStep(SelectorBarItem item)
		{
			MapStep = item;
		}

		private void ConfigureReviewStep(SelectorBarItem item)
		{
			ReviewStep = item;
		}

		private void ConfigureHistoryStep(SelectorBarItem item)
		{
			HistoryStep = item;
		}

		private void ConfigureStepSelector(SelectorBar selector)
		{
			StepSelector = selector;
			selector.SelectionChanged += StepSelector_SelectionChanged;
		}

		private void ConfigureDefinitionPicker(ComboBox picker)
		{
			DefinitionPicker = picker;
			picker.SelectionChanged += DefinitionPicker_SelectionChanged;
		}

		private void ConfigureRenameDefinitionButton(Button button)
		{
			RenameDefinitionButton = button;
			button.Click += RenameDefinitionButton_Click;
		}

		private void ConfigureDeleteDefinitionButton(Button button)
		{
			DeleteDefinitionButton = button;
			button.Click += DeleteDefinitionButton_Click;
		}

		private void ConfigureDefinitionInfo(TextBlock info)
		{
			DefinitionInfo = info;
			ApplyResource(info, FrameworkElement.StyleProperty, "GaltaroCaptionTextStyle");
		}

		private void ConfigureDefinitionPanel(StackPanel panel)
		{
			DefinitionPanel = panel;
		}

		private void ConfigureTitle(TextBlock title)
		{
			ApplyResource(title, FrameworkElement.StyleProperty, "GaltaroTitleTextStyle");
		}

		private void ConfigureSupportingText(TextBlock text)
		{
			ApplyResource(text, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle");
		}

		private void ConfigureBrowseButton(Button button)
		{
			BrowseButton = button;
			button.Click += BrowseButton_Click;
		}

		private void ConfigurePasteButton(Button button)
		{
			PasteButton = button;
			button.Click += PasteButton_Click;
			// The tooltip is a literal string, not a looked-up resource.
			ToolTipService.SetToolTip(button, "Import rows copied from Excel (Ctrl+C) or a file copied in Explorer");
		}

		private void ConfigureDropZone(Border zone)
		{
			DropZone = zone;
			// The drop zone takes row 1 and ParsePanel takes row 2, so both stack in order when
			// they share a parent Grid.
			Grid.SetRow(zone, 1);
			zone.DragOver += DropZone_DragOver;
			zone.Drop += DropZone_Drop;
			// If either brush key is missing, the border keeps its default brush or background.
			ApplyResource(zone, Border.BorderBrushProperty, "ControlStrokeColorDefaultBrush");
			ApplyResource(zone, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush");
		}

		private void ConfigureFileSummary(TextBlock summary)
		{
			FileSummary = summary;
			ApplyResource(summary, FrameworkElement.StyleProperty, "GaltaroBodyTextStyle");
		}

		private void ConfigureHeaderRowCheck(CheckBox check)
		{
			// The header-row check, delimiter picker and sheet picker get no handlers here, so
			// changing one of them triggers nothing through this wiring.
			HeaderRowCheck = check;
		}

		private void ConfigureDelimiterPicker(ComboBox picker)
		{
			DelimiterPicker = picker;
		}

		private void ConfigureSheetPicker(ComboBox picker)
		{
			SheetPicker = picker;
		}

		private void ConfigureRereadButton(Button button)
		{
			RereadButton = button;
			button.Click += RereadButton_Click;
		}

		private void ConfigureParsePanel(StackPanel panel)
		{
			ParsePanel = panel;
			Grid.SetRow(panel, 2);
		}

		private void ConfigureParsedGrid(Grid grid)
		{
			ParsedGrid = grid;
		}

		private void ConfigureParsedCount(TextBlock count)
		{
			ParsedCount = count;
			ApplyResource(count, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle");
		}

		private void ConfigureParsedMoreButton(Button button)
		{
			ParsedMoreButton = button;
			button.Click += ParsedMoreButton_Click;
		}

		private void ConfigureCancelBatchButton(Button button)
		{
			CancelBatchButton = button;
			button.Click += CancelBatchButton_Click;
		}

		private void ConfigureToMapButton(Button button)
		{
			ToMapButton = button;
			// The accent style is the only button style set in this class, which marks this button
			// apart from the others.
			ApplyResource(button, FrameworkElement.StyleProperty, "AccentButtonStyle");
			button.Click += ToMapButton_Click;
		}

		private void ConfigureFileSection(Grid section)
		{
			FileSection = section;
		}
	}
}
