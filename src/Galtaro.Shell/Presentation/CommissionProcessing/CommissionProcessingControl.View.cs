/*
 * Builds the commission processing screen in code. It has a header with the pay basis, an employee
 * picker, and refresh and close buttons, followed by a section selector and a bottom result line.
 * The Ready, Pending and Processed sections share one grid cell, and only Ready is visible at
 * first. A busy ring sits over all three sections. Named controls are kept in fields, and their
 * events are wired to the class's handlers.
 */
using Windows.Foundation;
using Windows.UI;
using Galtaro.Shell.Services.CustomControl;
using Mapsui.UI.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.UI.Text;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.Extensions.Navigation;
using Microsoft.UI.Input;
using System.Linq;
using Galtaro.Components.Docking;
using Galtaro.Components.Primitives;
using WrapPanel = Galtaro.Components.Primitives.WrapPanel;
using Galtaro.Data.Dto;

namespace Galtaro.Shell.Presentation.CommissionProcessing
{
	public sealed partial class CommissionProcessingControl : UserControl, IClosableControl
	{
		/// <summary>
		/// These fields stay null until InitializeComponent assigns them.
		/// </summary>
		private TextBlock BasisText;
		private ComboBox EmployeePicker;
		private Button RefreshButton;
		private Button CloseButton;
		private SelectorBar SectionSelector;
		private SelectorBarItem ReadyItem;
		private SelectorBarItem PendingItem;
		private SelectorBarItem ProcessedItem;
		private Grid ReadySection;
		private TextBox ReadySearchBox;
		private CheckBox SelectAllCheck;
		private TextBlock ReadySummary;
		private ListView ReadyList;
		private TextBlock ReadyEmpty;
		private TextBlock HiddenCheckedNote;
		private Grid ReadyTotals;
		private TypeableDatePicker PayrollDatePicker;
		private Button SubmitButton;
		private Grid PendingSection;
		private TextBlock PendingSummary;
		private ListView PendingList;
		private TextBlock PendingEmpty;
		private Grid PendingTotals;
		private Grid ProcessedSection;
		private TypeableDatePicker ProcessedFromPicker;
		private TypeableDatePicker ProcessedToPicker;
		private Button ClearToButton;
		private TextBlock ProcessedSummary;
		private StackPanel ProcessedGroups;
		private TextBlock ProcessedEmpty;
		private ProgressRing BusyRing;
		private TextBlock ResultText;

		/// <summary>
		/// The card template and totals style are created first because the lists and totals bars
		/// built below reuse the same instances.
		/// </summary>
		private void InitializeComponent()
		{
			// A commission line card for the ready / pending / processed lists.
			var lineCardTemplate = BuildCommissionLineCardTemplate();
			Resources["CommissionLineCardTemplate"] = lineCardTemplate;

			var totalsBarStyle = new Style(typeof(Border));
			if (Application.Current.Resources.TryGetValue("CardBackgroundFillColorSecondaryBrush", out var cardBackground))
				totalsBarStyle.Setters.Add(new Setter(Border.BackgroundProperty, cardBackground));
			if (Application.Current.Resources.TryGetValue("DividerStrokeColorDefaultBrush", out var dividerBrush))
				totalsBarStyle.Setters.Add(new Setter(Border.BorderBrushProperty, dividerBrush));
			totalsBarStyle.Setters.Add(new Setter(Border.BorderThicknessProperty, new Thickness(0, 1, 0, 0)));
			totalsBarStyle.Setters.Add(new Setter(Border.PaddingProperty, new Thickness(12, 6, 12, 6)));
			Resources["TotalsBarStyle"] = totalsBarStyle;

			var root = new Grid();
			root.RowDefinitions.Add(AutoRow());
			root.RowDefinitions.Add(AutoRow());
			root.RowDefinitions.Add(StarRow());
			root.RowDefinitions.Add(AutoRow());
			SetFromResource(root, Panel.BackgroundProperty, "ApplicationPageBackgroundThemeBrush");

			// Header: title, pay basis, employee picker, refresh and close.
			var header = new Grid { Padding = new Thickness(12, 8, 12, 8), ColumnSpacing = 12 };
			header.ColumnDefinitions.Add(AutoColumn());
			header.ColumnDefinitions.Add(StarColumn());
			header.ColumnDefinitions.Add(AutoColumn());
			header.ColumnDefinitions.Add(AutoColumn());
			header.ColumnDefinitions.Add(AutoColumn());
			header.ColumnDefinitions.Add(AutoColumn());
			Grid.SetRow(header, 0);

			var title = new TextBlock { Text = "Commission Process", VerticalAlignment = VerticalAlignment.Center };
			Grid.SetColumn(title, 0);
			SetFromResource(title, FrameworkElement.StyleProperty, "SubtitleTextBlockStyle");
			header.Children.Add(title);

			var basisPanel = new StackPanel { VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(0, 0, 0, 6) };
			var paysOnLabel = new TextBlock { Text = "Pays on" };
			SetFromResource(paysOnLabel, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
			SetFromResource(paysOnLabel, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
			basisPanel.Children.Add(paysOnLabel);
			BasisText = new TextBlock { Name = "BasisText", Text = "—", FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
			basisPanel.Children.Add(BasisText);
			Grid.SetColumn(basisPanel, 2);
			ToolTipService.SetToolTip(basisPanel, "Tenant setting: Settings ▸ Commissions ▸ Pay Commission On");
			header.Children.Add(basisPanel);

			EmployeePicker = new ComboBox
			{
				Name = "EmployeePicker",
				Header = "Employee",
				MinWidth = 260,
				VerticalAlignment = VerticalAlignment.Bottom,
				DisplayMemberPath = "Display",
				PlaceholderText = "Select employee…"
			};
			Grid.SetColumn(EmployeePicker, 3);
			EmployeePicker.SelectionChanged += EmployeePicker_SelectionChanged;
			header.Children.Add(EmployeePicker);

			var refreshContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
			refreshContent.Children.Add(new FontIcon { FontSize = 13, Glyph = "\uE72C" });
			refreshContent.Children.Add(new TextBlock { Text = "Refresh" });
			RefreshButton = new Button { Name = "RefreshButton", VerticalAlignment = VerticalAlignment.Bottom, Content = refreshContent };
			Grid.SetColumn(RefreshButton, 4);
			RefreshButton.Click += RefreshButton_Click;
			ToolTipService.SetToolTip(RefreshButton, "Re-pull the employee list and this employee's commission lines");
			header.Children.Add(RefreshButton);

			CloseButton = new Button { Name = "CloseButton", VerticalAlignment = VerticalAlignment.Center };
			Grid.SetColumn(CloseButton, 5);
			SetFromResource(CloseButton, FrameworkElement.StyleProperty, "CloseButtonStyle");
			CloseButton.Click += CloseButton_Click;
			header.Children.Add(CloseButton);

			root.Children.Add(header);

			// Section selector.
			ReadyItem = new SelectorBarItem { Name = "ReadyItem", Text = "Ready" };
			PendingItem = new SelectorBarItem { Name = "PendingItem", Text = "Pending" };
			ProcessedItem = new SelectorBarItem { Name = "ProcessedItem", Text = "Processed" };
			SectionSelector = new SelectorBar { Name = "SectionSelector" };
			SectionSelector.Items.Add(ReadyItem);
			SectionSelector.Items.Add(PendingItem);
			SectionSelector.Items.Add(ProcessedItem);
			SectionSelector.SelectionChanged += SectionSelector_SelectionChanged;

			var selectorBorder = new Border
			{
				Padding = new Thickness(12, 0, 12, 0),
				BorderThickness = new Thickness(0, 0, 0, 1),
				Child = SectionSelector
			};
			Grid.SetRow(selectorBorder, 1);
			SetFromResource(selectorBorder, Border.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
			root.Children.Add(selectorBorder);

			// Sections.
			var sections = new Grid();
			Grid.SetRow(sections, 2);

			// Ready section.
			ReadySection = new Grid { Name = "ReadySection" };
			ReadySection.RowDefinitions.Add(AutoRow());
			ReadySection.RowDefinitions.Add(StarRow());
			ReadySection.RowDefinitions.Add(AutoRow());
			ReadySection.RowDefinitions.Add(AutoRow());

			var readyToolbar = new Grid { Padding = new Thickness(16, 10, 16, 6), ColumnSpacing = 12, RowSpacing = 6 };
			readyToolbar.ColumnDefinitions.Add(AutoColumn());
			readyToolbar.ColumnDefinitions.Add(StarColumn());
			readyToolbar.RowDefinitions.Add(AutoRow());
			readyToolbar.RowDefinitions.Add(AutoRow());
			Grid.SetRow(readyToolbar, 0);

			ReadySearchBox = new TextBox
			{
				Name = "ReadySearchBox",
				MaxWidth = 420,
				HorizontalAlignment = HorizontalAlignment.Stretch,
				PlaceholderText = "Search customer, order #, product, plan…"
			};
			Grid.SetColumnSpan(ReadySearchBox, 2);
			ReadySearchBox.TextChanged += ReadySearchBox_TextChanged;
			readyToolbar.Children.Add(ReadySearchBox);

			SelectAllCheck = new CheckBox { Name = "SelectAllCheck", Content = "Select all", MinWidth = 0 };
			Grid.SetRow(SelectAllCheck, 1);
			SelectAllCheck.Checked += SelectAllCheck_Changed;
			SelectAllCheck.Unchecked += SelectAllCheck_Changed;
			ToolTipService.SetToolTip(SelectAllCheck, "Check every line the search leaves showing");
			readyToolbar.Children.Add(SelectAllCheck);

			ReadySummary = new TextBlock { Name = "ReadySummary", VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap };
			Grid.SetRow(ReadySummary, 1);
			Grid.SetColumn(ReadySummary, 1);
			SetFromResource(ReadySummary, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle");
			readyToolbar.Children.Add(ReadySummary);

			ReadySection.Children.Add(readyToolbar);

			ReadyList = new ListView
			{
				Name = "ReadyList",
				Padding = new Thickness(12, 0, 12, 0),
				SelectionMode = ListViewSelectionMode.None,
				IsItemClickEnabled = true,
				ItemTemplate = lineCardTemplate
			};
			Grid.SetRow(ReadyList, 1);
			ReadyList.ItemClick += CardList_ItemClick;
			SetFromResource(ReadyList, ItemsControl.ItemContainerStyleProperty, "GaltaroListViewItemStyle");
			ReadySection.Children.Add(ReadyList);

			ReadyEmpty = new TextBlock
			{
				Name = "ReadyEmpty",
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center,
				TextWrapping = TextWrapping.Wrap,
				Text = "Select an employee."
			};
			Grid.SetRow(ReadyEmpty, 1);
			SetFromResource(ReadyEmpty, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
			ReadySection.Children.Add(ReadyEmpty);

			var readyFooter = new StackPanel();
			Grid.SetRow(readyFooter, 2);
			HiddenCheckedNote = new TextBlock
			{
				Name = "HiddenCheckedNote",
				Visibility = Visibility.Collapsed,
				TextWrapping = TextWrapping.Wrap,
				Padding = new Thickness(16, 0, 16, 6)
			};
			SetFromResource(HiddenCheckedNote, TextBlock.ForegroundProperty, "SystemFillColorCautionBrush");
			readyFooter.Children.Add(HiddenCheckedNote);
			ReadyTotals = new Grid { Name = "ReadyTotals" };
			readyFooter.Children.Add(new Border { Style = totalsBarStyle, Child = ReadyTotals });
			ReadySection.Children.Add(readyFooter);

			var submitBar = new StackPanel
			{
				Orientation = Orientation.Horizontal,
				Spacing = 12,
				HorizontalAlignment = HorizontalAlignment.Right,
				Padding = new Thickness(16, 8, 16, 12)
			};
			Grid.SetRow(submitBar, 3);
			PayrollDatePicker = new TypeableDatePicker
			{
				Name = "PayrollDatePicker",
				Header = "Payroll date",
				MinWidth = 150,
				PlaceholderText = "Pick a date"
			};
			PayrollDatePicker.DateChanged += PayrollDatePicker_DateChanged;
			submitBar.Children.Add(PayrollDatePicker);
			SubmitButton = new Button
			{
				Name = "SubmitButton",
				VerticalAlignment = VerticalAlignment.Bottom,
				IsEnabled = false,
				Content = "Submit"
			};
			SubmitButton.Click += SubmitButton_Click;
			SetFromResource(SubmitButton, FrameworkElement.StyleProperty, "AccentButtonStyle");
			ToolTipService.SetToolTip(SubmitButton, "Stamp the selected lines with this payroll date. Stamped lines are locked.");
			submitBar.Children.Add(SubmitButton);
			ReadySection.Children.Add(submitBar);

			sections.Children.Add(ReadySection);

			// Pending section.
			PendingSection = new Grid { Name = "PendingSection", Visibility = Visibility.Collapsed };
			PendingSection.RowDefinitions.Add(AutoRow());
			PendingSection.RowDefinitions.Add(StarRow());
			PendingSection.RowDefinitions.Add(AutoRow());

			PendingSummary = new TextBlock { Name = "PendingSummary", Padding = new Thickness(16, 10, 16, 6), TextWrapping = TextWrapping.Wrap };
			Grid.SetRow(PendingSummary, 0);
			SetFromResource(PendingSummary, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle");
			PendingSection.Children.Add(PendingSummary);

			PendingList = new ListView
			{
				Name = "PendingList",
				Padding = new Thickness(12, 0, 12, 0),
				SelectionMode = ListViewSelectionMode.None,
				ItemTemplate = lineCardTemplate
			};
			Grid.SetRow(PendingList, 1);
			SetFromResource(PendingList, ItemsControl.ItemContainerStyleProperty, "GaltaroListViewItemStyle");
			PendingSection.Children.Add(PendingList);

			PendingEmpty = new TextBlock
			{
				Name = "PendingEmpty",
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center,
				TextWrapping = TextWrapping.Wrap,
				Text = "Select an employee."
			};
			Grid.SetRow(PendingEmpty, 1);
			SetFromResource(PendingEmpty, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
			PendingSection.Children.Add(PendingEmpty);

			PendingTotals = new Grid { Name = "PendingTotals" };
			var pendingTotalsBar = new Border { Style = totalsBarStyle, Child = PendingTotals };
			Grid.SetRow(pendingTotalsBar, 2);
			PendingSection.Children.Add(pendingTotalsBar);

			sections.Children.Add(PendingSection);

			// Processed section.
			ProcessedSection = new Grid
			{
				Name = "ProcessedSection",
				Visibility = Visibility.Collapsed,
				RowSpacing = 8,
				Padding = new Thickness(16, 10, 16, 12)
			};
			ProcessedSection.RowDefinitions.Add(AutoRow());
			ProcessedSection.RowDefinitions.Add(StarRow());

			var processedFilters = new WrapPanel { ColumnSpacing = 12, RowSpacing = 8 };
			Grid.SetRow(processedFilters, 0);
			ProcessedFromPicker = new TypeableDatePicker { Name = "ProcessedFromPicker", Header = "Payroll from", MinWidth = 140 };
			ProcessedFromPicker.DateChanged += ProcessedRange_DateChanged;
			processedFilters.Children.Add(ProcessedFromPicker);

			var toRange = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
			ProcessedToPicker = new TypeableDatePicker
			{
				Name = "ProcessedToPicker",
				Header = "to (blank = no end)",
				MinWidth = 140,
				PlaceholderText = "No end"
			};
			ProcessedToPicker.DateChanged += ProcessedRange_DateChanged;
			toRange.Children.Add(ProcessedToPicker);
			ClearToButton = new Button
			{
				Name = "ClearToButton",
				VerticalAlignment = VerticalAlignment.Bottom,
				Visibility = Visibility.Collapsed,
				Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
				BorderThickness = new Thickness(0),
				Padding = new Thickness(6),
				MinWidth = 0,
				Content = new FontIcon { FontSize = 12, Glyph = "\uE711" }
			};
			ClearToButton.Click += ClearToButton_Click;
			ToolTipService.SetToolTip(ClearToButton, "Clear the To date (no end)");
			toRange.Children.Add(ClearToButton);
			processedFilters.Children.Add(toRange);

			ProcessedSummary = new TextBlock
			{
				Name = "ProcessedSummary",
				VerticalAlignment = VerticalAlignment.Bottom,
				Margin = new Thickness(0, 0, 0, 8),
				TextWrapping = TextWrapping.Wrap
			};
			SetFromResource(ProcessedSummary, FrameworkElement.StyleProperty, "GaltaroSupportingTextStyle");
			processedFilters.Children.Add(ProcessedSummary);
			ProcessedSection.Children.Add(processedFilters);

			var processedBody = new Grid();
			Grid.SetRow(processedBody, 1);
			ProcessedGroups = new StackPanel { Name = "ProcessedGroups", Spacing = 4, Padding = new Thickness(0, 0, 12, 0) };
			var processedScroller = new ScrollViewer { Content = ProcessedGroups };
			ScrollViewer.SetVerticalScrollBarVisibility(processedScroller, ScrollBarVisibility.Visible);
			ScrollViewer.SetHorizontalScrollBarVisibility(processedScroller, ScrollBarVisibility.Disabled);
			processedBody.Children.Add(processedScroller);
			ProcessedEmpty = new TextBlock
			{
				Name = "ProcessedEmpty",
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center,
				TextWrapping = TextWrapping.Wrap,
				Text = "No payroll runs in this date range.",
				Visibility = Visibility.Collapsed
			};
			SetFromResource(ProcessedEmpty, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
			processedBody.Children.Add(ProcessedEmpty);
			ProcessedSection.Children.Add(processedBody);

			sections.Children.Add(ProcessedSection);

			BusyRing = new ProgressRing
			{
				Name = "BusyRing",
				Width = 40,
				Height = 40,
				IsActive = false,
				Visibility = Visibility.Collapsed,
				HorizontalAlignment = HorizontalAlignment.Center,
				VerticalAlignment = VerticalAlignment.Center
			};
			sections.Children.Add(BusyRing);

			root.Children.Add(sections);

			ResultText = new TextBlock
			{
				Name = "ResultText",
				Visibility = Visibility.Collapsed,
				TextWrapping = TextWrapping.Wrap,
				Padding = new Thickness(16, 0, 16, 10)
			};
			Grid.SetRow(ResultText, 3);
			root.Children.Add(ResultText);

			Content = root;
			HorizontalAlignment = HorizontalAlignment.Stretch;
			VerticalAlignment = VerticalAlignment.Stretch;
		}

		/// <summary>
		/// A missing resource key leaves the property at its default instead of throwing.
		/// </summary>
		private static void SetFromResource(DependencyObject target, DependencyProperty property, string key)
		{
			if (Application.Current.Resources.TryGetValue(key, out var value))
				target.SetValue(property, value);
		}

		/// <summary>
		/// Auto rows size to their content, while star rows take the remaining space.
		/// </summary>
		private static RowDefinition AutoRow() => new RowDefinition { Height = GridLength.Auto };

		private static RowDefinition StarRow() => new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };

		private static ColumnDefinition AutoColumn() => new ColumnDefinition { Width = GridLength.Auto };

		private static ColumnDefinition StarColumn() => new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
	}
}
