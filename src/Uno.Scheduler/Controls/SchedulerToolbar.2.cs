/*
 * Builds the toolbar in code: a settings button whose flyout holds controls, each wired to a
 * change handler.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Uno.Scheduler.Controls
{
	public sealed partial class SchedulerToolbar : UserControl
	{
		/// <summary>
		/// Both work-hour combo boxes share one handler, as do both radio buttons.
		/// </summary>
		private void InitializeComponent()
		{
			var columnWidthSlider = new Slider();
			columnWidthSlider.ValueChanged += OnColumnWidthChanged;

			var cornerRadiusSlider = new Slider();
			cornerRadiusSlider.ValueChanged += OnCornerRadiusChanged;

			var workHourStartComboBox = new ComboBox();
			workHourStartComboBox.SelectionChanged += OnWorkHoursChanged;

			var workHourEndComboBox = new ComboBox();
			workHourEndComboBox.SelectionChanged += OnWorkHoursChanged;

			var workHoursGrid = new Grid();
			workHoursGrid.Children.Add(workHourStartComboBox);
			workHoursGrid.Children.Add(workHourEndComboBox);

			var firstDayComboBox = new ComboBox();
			firstDayComboBox.SelectionChanged += OnFirstDayChanged;

			var firstGroupRadioButton = new RadioButton();
			firstGroupRadioButton.Checked += OnGroupRadioChanged;

			var secondGroupRadioButton = new RadioButton();
			secondGroupRadioButton.Checked += OnGroupRadioChanged;

			var hideIdleToggleSwitch = new ToggleSwitch();
			hideIdleToggleSwitch.Toggled += OnHideIdleToggled;

			var groupingPanel = new StackPanel();
			groupingPanel.Children.Add(firstGroupRadioButton);
			groupingPanel.Children.Add(secondGroupRadioButton);
			groupingPanel.Children.Add(hideIdleToggleSwitch);

			var showTilesToggleSwitch = new ToggleSwitch();
			showTilesToggleSwitch.Toggled += OnShowTilesToggled;

			var settingsPanel = new StackPanel();
			settingsPanel.Children.Add(columnWidthSlider);
			settingsPanel.Children.Add(cornerRadiusSlider);
			settingsPanel.Children.Add(workHoursGrid);
			settingsPanel.Children.Add(firstDayComboBox);
			settingsPanel.Children.Add(groupingPanel);
			settingsPanel.Children.Add(showTilesToggleSwitch);

			var settingsButton = new Button
			{
				Flyout = new Flyout
				{
					Content = settingsPanel
				}
			};

			var toolbarPanel = new StackPanel();
			toolbarPanel.Children.Add(settingsButton);

			var rootGrid = new Grid();
			rootGrid.Children.Add(toolbarPanel);

			Content = rootGrid;
		}
	}
}
