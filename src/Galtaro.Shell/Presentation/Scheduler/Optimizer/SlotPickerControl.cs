/*
 * Builds the slot picker's visual tree in code. The root grid holds a title row, a filter row and
 * a slot area whose combo boxes all report to one filter handler. The header and each list row use
 * the same eight-column grid, so each header cell lines up with the row cell in its column.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer
{
	public sealed partial class SlotPickerControl : UserControl
	{
		private void InitializeComponent()
		{
			SchedulerRow = new RowDefinition();
			GridRow = new RowDefinition();
			MainColumn = new ColumnDefinition();
			MapColumn = new ColumnDefinition();

			var rootGrid = new Grid();
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			rootGrid.RowDefinitions.Add(SchedulerRow);
			rootGrid.RowDefinitions.Add(GridRow);
			rootGrid.ColumnDefinitions.Add(MainColumn);
			rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			rootGrid.ColumnDefinitions.Add(MapColumn);

			TitleText = new TextBlock
			{
				Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"],
			};
			AutomationProperties.SetAutomationId(TitleText, "SlotPickerTitle");
			BusyRing = new ProgressRing();

			var titlePanel = new StackPanel();
			Grid.SetRow(titlePanel, 0);
			Grid.SetColumnSpan(titlePanel, 3);
			titlePanel.Children.Add(TitleText);
			titlePanel.Children.Add(BusyRing);
			rootGrid.Children.Add(titlePanel);

			var filterPanel = new StackPanel();
			Grid.SetRow(filterPanel, 1);
			Grid.SetColumnSpan(filterPanel, 3);
			filterPanel.Children.Add(CreateFilterBox());
			filterPanel.Children.Add(CreateFilterBox());
			filterPanel.Children.Add(CreateFilterBox());
			var fromDatePicker = new CalendarDatePicker();
			fromDatePicker.DateChanged += FromDate_Changed;
			filterPanel.Children.Add(fromDatePicker);
			filterPanel.Children.Add(CreateFilterBox());
			var lookFurtherButton = new Button();
			lookFurtherButton.Click += LookFurther_Click;
			filterPanel.Children.Add(lookFurtherButton);
			rootGrid.Children.Add(filterPanel);

			var headerGrid = CreateSlotColumnsGrid();
			for (var column = 0; column < 8; column++)
			{
				var header = new TextBlock();
				Grid.SetColumn(header, column);
				headerGrid.Children.Add(header);
			}
			ToolTipService.SetToolTip(headerGrid.Children[6], "Drive minutes this visit adds to the tech's day (the ranking)");

			var slotList = new ListView
			{
				ItemTemplate = new DataTemplate(() => CreateSlotRowView()),
			};
			Grid.SetRow(slotList, 1);
			slotList.SelectionChanged += SlotList_SelectionChanged;
			slotList.DoubleTapped += SlotList_DoubleTapped;

			var slotGrid = new Grid();
			Grid.SetRow(slotGrid, 3);
			slotGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			slotGrid.RowDefinitions.Add(new RowDefinition());
			slotGrid.Children.Add(headerGrid);
			slotGrid.Children.Add(slotList);
			rootGrid.Children.Add(slotGrid);

			Content = rootGrid;
		}

		private ComboBox CreateFilterBox()
		{
			var filterBox = new ComboBox();
			filterBox.SelectionChanged += Filter_Changed;
			return filterBox;
		}

		private static UIElement CreateSlotRowView()
		{
			var rowGrid = CreateSlotColumnsGrid();
			rowGrid.SetBinding(AutomationProperties.NameProperty, BindTo(nameof(SlotRow.AutomationName)));
			rowGrid.Children.Add(CreateSlotCell(nameof(SlotRow.RankText), 0));
			rowGrid.Children.Add(CreateSlotCell(nameof(SlotRow.DateText), 1));
			rowGrid.Children.Add(CreateSlotCell(nameof(SlotRow.TimeText), 2));
			rowGrid.Children.Add(CreateSlotCell(nameof(SlotRow.Tech), 3));
			rowGrid.Children.Add(CreateSlotCell(nameof(SlotRow.BeforeText), 4));
			rowGrid.Children.Add(CreateSlotCell(nameof(SlotRow.AfterText), 5));
			rowGrid.Children.Add(CreateSlotCell(nameof(SlotRow.AddedText), 6));

			var bandBorder = new Border
			{
				Child = CreateSlotCell(nameof(SlotRow.BandText), 7),
			};
			// Only the border is a direct child of the row grid, so the border must sit in column
			// 7. The column set on its inner cell has no effect.
			Grid.SetColumn(bandBorder, 7);
			bandBorder.SetBinding(Border.BackgroundProperty, BindTo(nameof(SlotRow.BandBrush)));
			rowGrid.Children.Add(bandBorder);

			return rowGrid;
		}

		private static Grid CreateSlotColumnsGrid()
		{
			var grid = new Grid();
			for (var column = 0; column < 8; column++)
			{
				grid.ColumnDefinitions.Add(new ColumnDefinition());
			}
			return grid;
		}

		private static TextBlock CreateSlotCell(string path, int column)
		{
			var cell = new TextBlock();
			Grid.SetColumn(cell, column);
			cell.SetBinding(TextBlock.TextProperty, BindTo(path));
			return cell;
		}

		private static Binding BindTo(string path)
		{
			// A OneTime binding reads each SlotRow value only when the row gets its data context,
			// so later property changes are not shown.
			return new Binding { Path = new PropertyPath(path), Mode = BindingMode.OneTime };
		}
	}
}
