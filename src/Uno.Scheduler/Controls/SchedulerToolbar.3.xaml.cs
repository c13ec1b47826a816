/*
 * Builds the scheduler toolbar's whole visual tree in code and wires each control's events to
 * handlers defined elsewhere in the class. A left group holds previous and next buttons, a
 * drop-down whose flyout hosts a multi-month calendar with Clear, Apply and a resize grip, and a
 * Today button. A right group holds the view switcher, adornment, overflow and tile menus, and a
 * settings flyout. Several of these elements start collapsed. Many option items carry their
 * numeric value as a string in Tag.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;

namespace Uno.Scheduler.Controls;

public sealed partial class SchedulerToolbar : UserControl
{
	/// <summary>
	/// Path data for the resize grip's icon. InitializeComponent parses it into a Geometry with
	/// XamlBindingHelper.ConvertValue, then rotates the path 270 degrees around its centre.
	/// </summary>
	private const string ResizeGripGeometry = "M4,14.5 L4,18.5 C4,19.3284271 4.67157288,20 5.5,20 L9.5,20 C10.3284271,20 11,19.3284271 11,18.5 L11,14.5 C11,13.6715729 10.3284271,13 9.5,13 L5.5,13 C4.67157288,13 4,13.6715729 4,14.5 Z M16.2928932,16 L15.1464466,14.8535534 C14.9511845,14.6582912 14.9511845,14.3417088 15.1464466,14.1464466 C15.3417088,13.9511845 15.6582912,13.9511845 15.8535534,14.1464466 L17.8535534,16.1464466 C18.0488155,16.3417088 18.0488155,16.6582912 17.8535534,16.8535534 L15.8535534,18.8535534 C15.6582912,19.0488155 15.3417088,19.0488155 15.1464466,18.8535534 C14.9511845,18.6582912 14.9511845,18.3417088 15.1464466,18.1464466 L16.2928932,17 L13.5,17 C13.2238576,17 13,16.7761424 13,16.5 C13,16.2238576 13.2238576,16 13.5,16 L16.2928932,16 L16.2928932,16 Z M8,7.70710678 L8,10.5 C8,10.7761424 7.77614237,11 7.5,11 C7.22385763,11 7,10.7761424 7,10.5 L7,7.70710678 L5.85355339,8.85355339 C5.65829124,9.04881554 5.34170876,9.04881554 5.14644661,8.85355339 C4.95118446,8.65829124 4.95118446,8.34170876 5.14644661,8.14644661 L7.14644661,6.14644661 C7.34170876,5.95118446 7.65829124,5.95118446 7.85355339,6.14644661 L9.85355339,8.14644661 C10.0488155,8.34170876 10.0488155,8.65829124 9.85355339,8.85355339 C9.65829124,9.04881554 9.34170876,9.04881554 9.14644661,8.85355339 L8,7.70710678 Z M3,14.5 C3,13.1192881 4.11928813,12 5.5,12 L9.5,12 C10.8807119,12 12,13.1192881 12,14.5 L12,18.5 C12,19.8807119 10.8807119,21 9.5,21 L5.5,21 C4.11928813,21 3,19.8807119 3,18.5 L3,14.5 Z M4,5.5 C4,5.77614237 3.77614237,6 3.5,6 C3.22385763,6 3,5.77614237 3,5.5 C3,4.11928813 4.11928813,3 5.5,3 C5.77614237,3 6,3.22385763 6,3.5 C6,3.77614237 5.77614237,4 5.5,4 C4.67157288,4 4,4.67157288 4,5.5 Z M8.5,4 C8.22385763,4 8,3.77614237 8,3.5 C8,3.22385763 8.22385763,3 8.5,3 L10.5,3 C10.7761424,3 11,3.22385763 11,3.5 C11,3.77614237 10.7761424,4 10.5,4 L8.5,4 Z M13.5,4 C13.2238576,4 13,3.77614237 13,3.5 C13,3.22385763 13.2238576,3 13.5,3 L15.5,3 C15.7761424,3 16,3.22385763 16,3.5 C16,3.77614237 15.7761424,4 15.5,4 L13.5,4 Z M18.5,4 C18.2238576,4 18,3.77614237 18,3.5 C18,3.22385763 18.2238576,3 18.5,3 C19.8807119,3 21,4.11928813 21,5.5 C21,5.77614237 20.7761424,6 20.5,6 C20.2238576,6 20,5.77614237 20,5.5 C20,4.67157288 19.3284271,4 18.5,4 Z M20,8.5 C20,8.22385763 20.2238576,8 20.5,8 C20.7761424,8 21,8.22385763 21,8.5 L21,10.5 C21,10.7761424 20.7761424,11 20.5,11 C20.2238576,11 20,10.7761424 20,10.5 L20,8.5 Z M20,13.5 C20,13.2238576 20.2238576,13 20.5,13 C20.7761424,13 21,13.2238576 21,13.5 L21,15.5 C21,15.7761424 20.7761424,16 20.5,16 C20.2238576,16 20,15.7761424 20,15.5 L20,13.5 Z M20,18.5 C20,18.2238576 20.2238576,18 20.5,18 C20.7761424,18 21,18.2238576 21,18.5 C21,19.8807119 19.8807119,21 18.5,21 C18.2238576,21 18,20.7761424 18,20.5 C18,20.2238576 18.2238576,20 18.5,20 C19.3284271,20 20,19.3284271 20,18.5 Z M15.5,20 C15.7761424,20 16,20.2238576 16,20.5 C16,20.7761424 15.7761424,21 15.5,21 L13.5,21 C13.2238576,21 13,20.7761424 13,20.5 C13,20.2238576 13.2238576,20 13.5,20 L15.5,20 Z M3,8.5 C3,8.22385763 3.22385763,8 3.5,8 C3.77614237,8 4,8.22385763 4,8.5 L4,10.5 C4,10.7761424 3.77614237,11 3.5,11 C3.22385763,11 3,10.7761424 3,10.5 L3,8.5 Z";

	/// <summary>
	/// Reads only the application-level resource dictionary, not this control's Resources. A key
	/// such as ViewSegmentStyle, stored locally, cannot be found this way. If the entry has a type
	/// other than T, the cast throws InvalidCastException.
	/// </summary>
	private static T LookupResource<T>(string key) => (T)Application.Current.Resources[key];

	/// <summary>
	/// The segment style is built before the toggles because they take it directly. Day and Planner
	/// override the corner radius to round the two outer ends, and Day drops the left divider.
	/// Work-hour tags are minutes after midnight, so "8 AM" becomes 8×60 = 480. Content is assigned
	/// last, once the tree is complete.
	/// </summary>
	private void InitializeComponent()
	{
		Style viewSegmentStyle = new Style
		{
			TargetType = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton)
		};
		viewSegmentStyle.Setters.Add(new Setter
		{
			Property = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.CornerRadiusProperty,
			Value = new CornerRadius(0.0)
		});
		viewSegmentStyle.Setters.Add(new Setter
		{
			Property = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.BorderThicknessProperty,
			Value = new Thickness(1.0, 0.0, 0.0, 0.0)
		});
		viewSegmentStyle.Setters.Add(new Setter
		{
			Property = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.BorderBrushProperty,
			Value = Application.Current.Resources["DividerStrokeColorDefaultBrush"]
		});
		viewSegmentStyle.Setters.Add(new Setter
		{
			Property = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.BackgroundProperty,
			Value = new SolidColorBrush(Microsoft.UI.Colors.Transparent)
		});
		viewSegmentStyle.Setters.Add(new Setter
		{
			Property = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.PaddingProperty,
			Value = new Thickness(14.0, 5.0, 14.0, 6.0)
		});
		viewSegmentStyle.Setters.Add(new Setter
		{
			Property = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.MinWidthProperty,
			Value = 0.0
		});
		viewSegmentStyle.Setters.Add(new Setter
		{
			Property = Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.VerticalAlignmentProperty,
			Value = VerticalAlignment.Stretch
		});
		Resources["ViewSegmentStyle"] = viewSegmentStyle;

		Grid rootGrid = new Grid
		{
			Padding = new Thickness(8.0, 6.0, 8.0, 8.0)
		};
		rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
		rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
		rootGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });

		// Navigation: previous, period picker, next, today
		NavPanel = new StackPanel
		{
			Name = "NavPanel",
			Orientation = Orientation.Horizontal,
			Spacing = 4.0,
			VerticalAlignment = VerticalAlignment.Center
		};
		Grid.SetColumn(NavPanel, 0);

		PrevButton = new Button
		{
			Name = "PrevButton",
			Content = "‹",
			Width = 36.0
		};
		PrevButton.Click += OnPrevClick;
		NavPanel.Children.Add(PrevButton);

		Style flyoutPresenterStyle = new Style
		{
			TargetType = typeof(FlyoutPresenter)
		};
		flyoutPresenterStyle.Setters.Add(new Setter { Property = FrameworkElement.MaxWidthProperty, Value = 2000.0 });
		flyoutPresenterStyle.Setters.Add(new Setter { Property = FrameworkElement.MaxHeightProperty, Value = 1400.0 });
		flyoutPresenterStyle.Setters.Add(new Setter { Property = Control.PaddingProperty, Value = new Thickness(12.0) });
		flyoutPresenterStyle.Setters.Add(new Setter { Property = ScrollViewer.HorizontalScrollModeProperty, Value = ScrollMode.Disabled });
		flyoutPresenterStyle.Setters.Add(new Setter { Property = ScrollViewer.HorizontalScrollBarVisibilityProperty, Value = ScrollBarVisibility.Disabled });
		flyoutPresenterStyle.Setters.Add(new Setter { Property = ScrollViewer.VerticalScrollModeProperty, Value = ScrollMode.Disabled });
		flyoutPresenterStyle.Setters.Add(new Setter { Property = ScrollViewer.VerticalScrollBarVisibilityProperty, Value = ScrollBarVisibility.Disabled });

		PickerContainer = new Grid
		{
			Name = "PickerContainer",
			Width = 560.0,
			Height = 460.0,
			MinWidth = 280.0,
			MinHeight = 300.0,
			RowSpacing = 6.0
		};
		PickerContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0, GridUnitType.Star) });
		PickerContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) });
		PickerContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) });
		PickerContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.0, GridUnitType.Auto) });

		RangeCalendar = new MultiMonthDateNavigator
		{
			Name = "RangeCalendar"
		};
		Grid.SetRow(RangeCalendar, 0);
		RangeCalendar.SelectionChanged += OnRangeCalendarSelectionChanged;
		PickerContainer.Children.Add(RangeCalendar);

		TextBlock pickerHint = new TextBlock
		{
			TextWrapping = TextWrapping.Wrap,
			FontSize = 12.0,
			Text = "Click a day to select it. Ctrl-click adds or removes days. Shift-click selects a range — or switch to Range mode and tap the start day, then the end day.",
			Foreground = LookupResource<Brush>("TextFillColorSecondaryBrush")
		};
		Grid.SetRow(pickerHint, 1);
		PickerContainer.Children.Add(pickerHint);

		RangeSummary = new TextBlock
		{
			Name = "RangeSummary",
			TextWrapping = TextWrapping.Wrap,
			FontSize = 12.0,
			FontWeight = FontWeights.SemiBold
		};
		Grid.SetRow(RangeSummary, 2);
		PickerContainer.Children.Add(RangeSummary);

		Grid pickerActions = new Grid
		{
			ColumnSpacing = 8.0
		};
		pickerActions.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
		pickerActions.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
		pickerActions.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
		pickerActions.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
		Grid.SetRow(pickerActions, 3);

		ClearDatesButton = new Button
		{
			Name = "ClearDatesButton",
			Content = "Clear"
		};
		Grid.SetColumn(ClearDatesButton, 0);
		ClearDatesButton.Click += OnClearDatesClick;
		pickerActions.Children.Add(ClearDatesButton);

		ApplyDatesButton = new Button
		{
			Name = "ApplyDatesButton",
			Content = "Apply",
			Style = LookupResource<Style>("AccentButtonStyle")
		};
		Grid.SetColumn(ApplyDatesButton, 2);
		ApplyDatesButton.Click += OnApplyDatesClick;
		pickerActions.Children.Add(ApplyDatesButton);

		ResizeGrip = new ResizeGrip
		{
			Name = "ResizeGrip",
			Width = 24.0,
			Height = 24.0,
			Margin = new Thickness(6.0, 0.0, 0.0, 0.0),
			VerticalAlignment = VerticalAlignment.Bottom
		};
		ResizeGrip.Children.Add(new Viewbox
		{
			Width = 18.0,
			Height = 18.0,
			IsHitTestVisible = false,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Center,
			Child = new Path
			{
				RenderTransformOrigin = new Point(0.5, 0.5),
				Data = (Geometry)XamlBindingHelper.ConvertValue(typeof(Geometry), ResizeGripGeometry),
				RenderTransform = new RotateTransform
				{
					Angle = 270.0
				},
				Fill = LookupResource<Brush>("TextFillColorSecondaryBrush")
			}
		});
		Grid.SetColumn(ResizeGrip, 3);
		ToolTipService.SetToolTip(ResizeGrip, "Drag to resize");
		ResizeGrip.ResizeStarted += OnPickerResizeStarted;
		ResizeGrip.Resized += OnPickerResized;
		ResizeGrip.ResizeCompleted += OnPickerResizeCompleted;
		pickerActions.Children.Add(ResizeGrip);

		PickerContainer.Children.Add(pickerActions);

		Flyout periodFlyout = new Flyout
		{
			FlyoutPresenterStyle = flyoutPresenterStyle,
			Content = PickerContainer
		};
		periodFlyout.Opening += OnPeriodFlyoutOpening;

		PeriodButton = new DropDownButton
		{
			Name = "PeriodButton",
			FontSize = 16.0,
			FontWeight = FontWeights.SemiBold,
			MinWidth = 120.0,
			HorizontalContentAlignment = HorizontalAlignment.Center,
			Flyout = periodFlyout
		};
		NavPanel.Children.Add(PeriodButton);

		NextButton = new Button
		{
			Name = "NextButton",
			Content = "›",
			Width = 36.0
		};
		NextButton.Click += OnNextClick;
		NavPanel.Children.Add(NextButton);

		TodayButton = new Button
		{
			Name = "TodayButton",
			Content = "Today",
			Margin = new Thickness(12.0, 0.0, 0.0, 0.0)
		};
		TodayButton.Click += OnTodayClick;
		NavPanel.Children.Add(TodayButton);

		rootGrid.Children.Add(NavPanel);

		// View switcher, extra panels and settings
		RightPanel = new StackPanel
		{
			Name = "RightPanel",
			Orientation = Orientation.Horizontal,
			Spacing = 8.0,
			HorizontalAlignment = HorizontalAlignment.Right,
			VerticalAlignment = VerticalAlignment.Center
		};
		Grid.SetColumn(RightPanel, 2);

		ViewSegmentPanel = new StackPanel
		{
			Name = "ViewSegmentPanel",
			Orientation = Orientation.Horizontal,
			Spacing = 0.0
		};

		DayToggle = new ToggleButton
		{
			Name = "DayToggle",
			Content = "Day",
			Tag = "Day",
			Style = viewSegmentStyle,
			BorderThickness = new Thickness(0.0),
			CornerRadius = new CornerRadius(5.0, 0.0, 0.0, 5.0)
		};
		DayToggle.Click += OnViewToggleClick;
		ViewSegmentPanel.Children.Add(DayToggle);

		WeekToggle = new ToggleButton
		{
			Name = "WeekToggle",
			Content = "Week",
			Tag = "Week",
			Style = viewSegmentStyle
		};
		WeekToggle.Click += OnViewToggleClick;
		ViewSegmentPanel.Children.Add(WeekToggle);

		MonthToggle = new ToggleButton
		{
			Name = "MonthToggle",
			Content = "Month",
			Tag = "Month",
			Style = viewSegmentStyle
		};
		MonthToggle.Click += OnViewToggleClick;
		ViewSegmentPanel.Children.Add(MonthToggle);

		AgendaToggle = new ToggleButton
		{
			Name = "AgendaToggle",
			Content = "Agenda",
			Tag = "Agenda",
			Style = viewSegmentStyle
		};
		AgendaToggle.Click += OnViewToggleClick;
		ViewSegmentPanel.Children.Add(AgendaToggle);

		PlannerToggle = new ToggleButton
		{
			Name = "PlannerToggle",
			Content = "Planner",
			Tag = "Planner",
			Style = viewSegmentStyle,
			CornerRadius = new CornerRadius(0.0, 5.0, 5.0, 0.0)
		};
		PlannerToggle.Click += OnViewToggleClick;
		ViewSegmentPanel.Children.Add(PlannerToggle);

		ViewSegmented = new Border
		{
			Name = "ViewSegmented",
			BorderThickness = new Thickness(1.0),
			CornerRadius = new CornerRadius(6.0),
			BorderBrush = LookupResource<Brush>("ControlStrokeColorDefaultBrush"),
			Background = LookupResource<Brush>("ControlFillColorDefaultBrush"),
			Child = ViewSegmentPanel
		};
		RightPanel.Children.Add(ViewSegmented);

		ViewCombo = new ComboBox
		{
			Name = "ViewCombo",
			Visibility = Visibility.Collapsed,
			MinWidth = 118.0,
			VerticalAlignment = VerticalAlignment.Center
		};
		ViewCombo.SelectionChanged += OnViewComboSelectionChanged;
		RightPanel.Children.Add(ViewCombo);

		AdornmentGroupPanel = new StackPanel
		{
			Name = "AdornmentGroupPanel",
			Orientation = Orientation.Horizontal,
			Spacing = 0.0,
			VerticalAlignment = VerticalAlignment.Stretch,
			Visibility = Visibility.Collapsed
		};
		RightPanel.Children.Add(AdornmentGroupPanel);

		AdornmentMenu = new MenuFlyout();
		AdornmentDropdown = new DropDownButton
		{
			Name = "AdornmentDropdown",
			Content = "Adornments",
			VerticalAlignment = VerticalAlignment.Stretch,
			Visibility = Visibility.Collapsed,
			Flyout = AdornmentMenu
		};
		RightPanel.Children.Add(AdornmentDropdown);

		CustomButtonPanel = new StackPanel
		{
			Name = "CustomButtonPanel",
			Orientation = Orientation.Horizontal,
			Spacing = 4.0,
			VerticalAlignment = VerticalAlignment.Stretch
		};
		RightPanel.Children.Add(CustomButtonPanel);

		OverflowMenu = new MenuFlyout();
		OverflowButton = new Button
		{
			Name = "OverflowButton",
			Visibility = Visibility.Collapsed,
			Flyout = OverflowMenu,
			Content = new FontIcon
			{
				Glyph = "\uE700",
				FontFamily = LookupResource<FontFamily>("SymbolThemeFontFamily")
			}
		};
		ToolTipService.SetToolTip(OverflowButton, "More");
		RightPanel.Children.Add(OverflowButton);

		TileOptionsMenu = new MenuFlyout();
		TilesButton = new Button
		{
			Name = "TilesButton",
			Visibility = Visibility.Collapsed,
			Flyout = TileOptionsMenu,
			Content = new FontIcon
			{
				Glyph = "\uE71D",
				FontFamily = LookupResource<FontFamily>("SymbolThemeFontFamily")
			}
		};
		ToolTipService.SetToolTip(TilesButton, "Visible tiles");
		RightPanel.Children.Add(TilesButton);

		StackPanel settingsPanel = new StackPanel
		{
			Spacing = 10.0,
			Width = 260.0
		};

		settingsPanel.Children.Add(new TextBlock
		{
			Text = "Time scale",
			FontWeight = FontWeights.SemiBold
		});

		MajorTickCombo = new ComboBox
		{
			Name = "MajorTickCombo",
			Header = "Hour labels every",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Items =
			{
				new ComboBoxItem { Content = "30 minutes", Tag = "30" },
				new ComboBoxItem { Content = "1 hour", Tag = "60" },
				new ComboBoxItem { Content = "2 hours", Tag = "120" }
			}
		};
		MajorTickCombo.SelectionChanged += OnMajorTickSelectionChanged;
		settingsPanel.Children.Add(MajorTickCombo);

		MinorTickCombo = new ComboBox
		{
			Name = "MinorTickCombo",
			Header = "Snap / gridlines",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Items =
			{
				new ComboBoxItem { Content = "5 minutes", Tag = "5" },
				new ComboBoxItem { Content = "10 minutes", Tag = "10" },
				new ComboBoxItem { Content = "15 minutes", Tag = "15" },
				new ComboBoxItem { Content = "30 minutes", Tag = "30" }
			}
		};
		MinorTickCombo.SelectionChanged += OnMinorTickSelectionChanged;
		settingsPanel.Children.Add(MinorTickCombo);

		ZoomSlider = new Slider
		{
			Name = "ZoomSlider",
			Header = "Density (row height)",
			Minimum = 0.4,
			Maximum = 1.6,
			StepFrequency = 0.1
		};
		ZoomSlider.ValueChanged += OnZoomValueChanged;
		settingsPanel.Children.Add(ZoomSlider);

		ColumnWidthSlider = new Slider
		{
			Name = "ColumnWidthSlider",
			Header = "Min column width",
			Minimum = 30.0,
			Maximum = 320.0,
			StepFrequency = 10.0
		};
		ColumnWidthSlider.ValueChanged += OnColumnWidthValueChanged;
		settingsPanel.Children.Add(ColumnWidthSlider);

		CornerRadiusSlider = new Slider
		{
			Name = "CornerRadiusSlider",
			Header = "Corner radius",
			Minimum = 0.0,
			Maximum = 16.0,
			StepFrequency = 1.0
		};
		CornerRadiusSlider.ValueChanged += OnCornerRadiusValueChanged;
		settingsPanel.Children.Add(CornerRadiusSlider);

		settingsPanel.Children.Add(new TextBlock
		{
			Text = "Work hours",
			FontWeight = FontWeights.SemiBold,
			Margin = new Thickness(0.0, 6.0, 0.0, 0.0)
		});

		Grid workHoursGrid = new Grid
		{
			ColumnSpacing = 8.0
		};
		workHoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
		workHoursGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });

		WorkStartCombo = new ComboBox
		{
			Name = "WorkStartCombo",
			Header = "Start",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Items =
			{
				new ComboBoxItem { Content = "6 AM", Tag = "360" },
				new ComboBoxItem { Content = "7 AM", Tag = "420" },
				new ComboBoxItem { Content = "8 AM", Tag = "480" },
				new ComboBoxItem { Content = "9 AM", Tag = "540" },
				new ComboBoxItem { Content = "10 AM", Tag = "600" }
			}
		};
		Grid.SetColumn(WorkStartCombo, 0);
		WorkStartCombo.SelectionChanged += OnWorkStartSelectionChanged;
		workHoursGrid.Children.Add(WorkStartCombo);

		WorkEndCombo = new ComboBox
		{
			Name = "WorkEndCombo",
			Header = "End",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Items =
			{
				new ComboBoxItem { Content = "3 PM", Tag = "900" },
				new ComboBoxItem { Content = "4 PM", Tag = "960" },
				new ComboBoxItem { Content = "5 PM", Tag = "1020" },
				new ComboBoxItem { Content = "6 PM", Tag = "1080" },
				new ComboBoxItem { Content = "7 PM", Tag = "1140" },
				new ComboBoxItem { Content = "8 PM", Tag = "1200" }
			}
		};
		Grid.SetColumn(WorkEndCombo, 1);
		WorkEndCombo.SelectionChanged += OnWorkEndSelectionChanged;
		workHoursGrid.Children.Add(WorkEndCombo);

		settingsPanel.Children.Add(workHoursGrid);

		settingsPanel.Children.Add(new TextBlock
		{
			Text = "Week",
			FontWeight = FontWeights.SemiBold,
			Margin = new Thickness(0.0, 6.0, 0.0, 0.0)
		});

		FirstDayCombo = new ComboBox
		{
			Name = "FirstDayCombo",
			Header = "First day of week",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Items =
			{
				new ComboBoxItem { Content = "Sunday", Tag = "0" },
				new ComboBoxItem { Content = "Monday", Tag = "1" }
			}
		};
		FirstDayCombo.SelectionChanged += OnFirstDaySelectionChanged;
		settingsPanel.Children.Add(FirstDayCombo);

		GroupingSection = new StackPanel
		{
			Name = "GroupingSection",
			Spacing = 6.0
		};
		GroupingSection.Children.Add(new TextBlock
		{
			Text = "Grouping",
			FontWeight = FontWeights.SemiBold,
			Margin = new Thickness(0.0, 6.0, 0.0, 0.0)
		});

		GroupResDateRadio = new RadioButton
		{
			Name = "GroupResDateRadio",
			Content = "Resource / Date",
			GroupName = "schSettingsGroup"
		};
		GroupResDateRadio.Checked += OnGroupingChecked;
		GroupingSection.Children.Add(GroupResDateRadio);

		GroupDateResRadio = new RadioButton
		{
			Name = "GroupDateResRadio",
			Content = "Date / Resource",
			GroupName = "schSettingsGroup"
		};
		GroupDateResRadio.Checked += OnGroupingChecked;
		GroupingSection.Children.Add(GroupDateResRadio);

		HideIdleSwitch = new ToggleSwitch
		{
			Name = "HideIdleSwitch",
			Header = "Hide idle resources"
		};
		HideIdleSwitch.Toggled += OnHideIdleToggled;
		GroupingSection.Children.Add(HideIdleSwitch);

		settingsPanel.Children.Add(GroupingSection);

		ShowTilesSwitch = new ToggleSwitch
		{
			Name = "ShowTilesSwitch",
			Header = "Show tiles",
			IsOn = true
		};
		ShowTilesSwitch.Toggled += OnShowTilesToggled;
		settingsPanel.Children.Add(ShowTilesSwitch);

		SettingsButton = new Button
		{
			Name = "SettingsButton",
			Flyout = new Flyout
			{
				Content = settingsPanel
			},
			Content = new FontIcon
			{
				Glyph = "\uE713",
				FontFamily = LookupResource<FontFamily>("SymbolThemeFontFamily")
			}
		};
		ToolTipService.SetToolTip(SettingsButton, "Settings");
		RightPanel.Children.Add(SettingsButton);

		rootGrid.Children.Add(RightPanel);

		Content = rootGrid;
	}
}
