/*
 * Builds the recurring editor's view in code: a header whose status badge binds to
 * Recurring.Status, then an error banner, four expander sections, and a collapsed history panel,
 * all inside one scroll viewer. Each section header pairs a title with a summary text, and each
 * section ends with an action bar wired to that section's own save and cancel handlers. Resources
 * are registered on the control before any lookup, and FindResource checks them before the
 * application's.
 */
namespace Galtaro.Shell.Presentation.Recurring;

using System;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Components.Cards;
using Galtaro.Components.Primitives;

public sealed partial class RecurringEditorControl : UserControl
{
	/// <summary>
	/// Builds the visual tree in code instead of XAML. The converters and the expander style go
	/// into Resources first, because FindResource checks this control's Resources before the
	/// application's and the bindings below read them.
	/// </summary>
	private void InitializeComponent()
	{
		Resources["BoolToVisibilityConverter"] = new BoolToVisibilityConverter();
		Resources["StatusTextConverter"] = new RecurringStatusToTextConverter();
		Resources["StatusBrushConverter"] = new RecurringStatusToBrushConverter();

		var sectionExpanderStyle = new Style(typeof(Expander));
		sectionExpanderStyle.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch));
		sectionExpanderStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
		Resources["SectionExpanderStyle"] = sectionExpanderStyle;

		Root = new Grid { Name = "Root", Padding = new Thickness(16) };
		Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		Root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

		// Title bar with status badge and close button
		var header = new Grid { Margin = new Thickness(0, 0, 0, 12) };
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		var titlePanel = new StackPanel
		{
			Orientation = Orientation.Horizontal,
			Spacing = 10,
			VerticalAlignment = VerticalAlignment.Center,
		};
		titlePanel.Children.Add(new TextBlock
		{
			Text = "Recurring",
			VerticalAlignment = VerticalAlignment.Center,
			Style = (Style)FindResource("GaltaroTitleTextStyle"),
		});

		var statusText = new TextBlock
		{
			Foreground = new SolidColorBrush(Colors.White),
			FontSize = (double)FindResource("GaltaroFontSizeBody"),
		};
		statusText.SetBinding(TextBlock.TextProperty, new Binding
		{
			Path = new PropertyPath("Recurring.Status"),
			Converter = (IValueConverter)Resources["StatusTextConverter"],
		});

		var statusBadge = new Border
		{
			CornerRadius = new CornerRadius(10),
			Padding = new Thickness(10, 2, 10, 2),
			VerticalAlignment = VerticalAlignment.Center,
			Child = statusText,
		};
		statusBadge.SetBinding(Border.BackgroundProperty, new Binding
		{
			Path = new PropertyPath("Recurring.Status"),
			Converter = (IValueConverter)Resources["StatusBrushConverter"],
		});
		titlePanel.Children.Add(statusBadge);
		Grid.SetColumn(titlePanel, 0);
		header.Children.Add(titlePanel);

		var closeButton = new Button { Style = (Style)FindResource("CloseButtonStyle") };
		ToolTipService.SetToolTip(closeButton, "Close");
		Grid.SetColumn(closeButton, 1);
		closeButton.Click += Close_Click;
		header.Children.Add(closeButton);

		Grid.SetRow(header, 0);
		Root.Children.Add(header);

		var sections = new StackPanel { Spacing = 10 };

		ErrorBanner = new InfoBar
		{
			Name = "ErrorBanner",
			Severity = InfoBarSeverity.Error,
			IsOpen = false,
			IsClosable = true,
		};
		sections.Children.Add(ErrorBanner);

		// Schedule section
		ScheduleSummaryText = CreateSummaryText("ScheduleSummaryText");
		SchedulePanel = new Expander
		{
			Name = "SchedulePanel",
			Style = (Style)FindResource("SectionExpanderStyle"),
			Header = CreateSectionHeader("Schedule", ScheduleSummaryText),
		};
		SchedulePanel.Expanding += SchedulePanel_Expanding;
		SchedulePanel.Collapsed += SchedulePanel_Collapsed;

		var scheduleContent = new StackPanel { Spacing = 14 };

		ScheduleFields = new Grid { Name = "ScheduleFields", ColumnSpacing = 10, RowSpacing = 14 };
		for (var row = 0; row < 4; row++)
		{
			ScheduleFields.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		}
		ScheduleFields.SizeChanged += ScheduleFields_SizeChanged;

		StartField = new CalendarDatePicker
		{
			Name = "StartField",
			Header = "Start date",
			HorizontalAlignment = HorizontalAlignment.Stretch,
		};
		Grid.SetRow(StartField, 0);
		StartField.DateChanged += StartField_DateChanged;
		ScheduleFields.Children.Add(StartField);

		EndField = new CalendarDatePicker
		{
			Name = "EndField",
			Header = "End date (optional)",
			HorizontalAlignment = HorizontalAlignment.Stretch,
		};
		Grid.SetRow(EndField, 1);
		EndField.DateChanged += EndField_DateChanged;
		ScheduleFields.Children.Add(EndField);

		FrequencyBox = new NumberBox
		{
			Name = "FrequencyBox",
			Header = "Repeat every",
			Minimum = 1,
			Maximum = 999,
			SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
			MinWidth = 120,
			HorizontalAlignment = HorizontalAlignment.Left,
			VerticalAlignment = VerticalAlignment.Top,
		};
		Grid.SetRow(FrequencyBox, 2);
		FrequencyBox.ValueChanged += FrequencyBox_ValueChanged;
		ScheduleFields.Children.Add(FrequencyBox);

		FrequencyTypeCombo = new ComboBox
		{
			Name = "FrequencyTypeCombo",
			Header = "Unit",
			DisplayMemberPath = "Name",
			MinWidth = 140,
			VerticalAlignment = VerticalAlignment.Top,
		};
		Grid.SetRow(FrequencyTypeCombo, 3);
		FrequencyTypeCombo.SelectionChanged += FrequencyTypeCombo_SelectionChanged;
		ScheduleFields.Children.Add(FrequencyTypeCombo);

		scheduleContent.Children.Add(ScheduleFields);

		NoteBox = new TextBox
		{
			Name = "NoteBox",
			Header = "Note",
			AcceptsReturn = true,
			TextWrapping = TextWrapping.Wrap,
			MinHeight = 60,
		};
		NoteBox.TextChanged += NoteBox_TextChanged;
		scheduleContent.Children.Add(NoteBox);

		NextDateText = new TextBlock
		{
			Name = "NextDateText",
			Style = (Style)FindResource("GaltaroSupportingTextStyle"),
		};
		scheduleContent.Children.Add(NextDateText);

		scheduleContent.Children.Add(CreateActionBar(new Thickness(0), ScheduleSave_Requested, ScheduleCancel_Requested));

		SchedulePanel.Content = scheduleContent;
		sections.Children.Add(SchedulePanel);

		// Order section
		OrderSummaryText = CreateSummaryText("OrderSummaryText");
		var orderHeader = new StackPanel { HorizontalAlignment = HorizontalAlignment.Stretch, Spacing = 6 };
		orderHeader.Children.Add(CreateSectionHeader("Order", OrderSummaryText));
		OrderItemsHeader = new ItemsControl
		{
			Name = "OrderItemsHeader",
			ItemTemplate = new DataTemplate(BuildOrderItemsHeaderTemplate),
		};
		orderHeader.Children.Add(OrderItemsHeader);

		OrderPanel = new Expander
		{
			Name = "OrderPanel",
			Style = (Style)FindResource("SectionExpanderStyle"),
			Header = orderHeader,
		};
		OrderPanel.Expanding += OrderPanel_Expanding;
		OrderPanel.Collapsed += OrderPanel_Collapsed;

		var orderContent = new StackPanel { Spacing = 10 };

		var orderSelectors = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
		OrderTypeCombo = new ComboBox
		{
			Name = "OrderTypeCombo",
			Header = "Order type",
			DisplayMemberPath = "Name",
			MinWidth = 180,
		};
		OrderTypeCombo.SelectionChanged += OrderTypeCombo_SelectionChanged;
		orderSelectors.Children.Add(OrderTypeCombo);

		InventoryLocationCombo = new ComboBox
		{
			Name = "InventoryLocationCombo",
			Header = "Location",
			DisplayMemberPath = "Name",
			MinWidth = 180,
		};
		InventoryLocationCombo.SelectionChanged += InventoryLocationCombo_SelectionChanged;
		orderSelectors.Children.Add(InventoryLocationCombo);
		orderContent.Children.Add(orderSelectors);

		AddItemButton = new Button { Name = "AddItemButton", Content = "Add product" };
		AddItemButton.Click += AddItemButton_Click;
		orderContent.Children.Add(CreateListHeader("Line items", AddItemButton, new Thickness(0)));

		OrderItemsPanel = new StackPanel { Name = "OrderItemsPanel", Spacing = 2 };
		orderContent.Children.Add(OrderItemsPanel);

		AddEntityButton = new Button { Name = "AddEntityButton", Content = "Add person" };
		AddEntityButton.Click += AddEntityButton_Click;
		orderContent.Children.Add(CreateListHeader("Order people", AddEntityButton, new Thickness(0, 4, 0, 0)));

		OrderEntitiesList = new ItemsControl
		{
			Name = "OrderEntitiesList",
			ItemTemplate = new DataTemplate(BuildOrderEntityTemplate),
		};
		orderContent.Children.Add(OrderEntitiesList);

		orderContent.Children.Add(CreateActionBar(new Thickness(0, 4, 0, 0), OrderSave_Requested, OrderCancel_Requested));

		OrderPanel.Content = orderContent;
		sections.Children.Add(OrderPanel);

		// Payment section
		PaymentSummaryText = CreateSummaryText("PaymentSummaryText");
		PaymentPanel = new Expander
		{
			Name = "PaymentPanel",
			Style = (Style)FindResource("SectionExpanderStyle"),
			Header = CreateSectionHeader("Payment", PaymentSummaryText),
		};
		PaymentPanel.Expanding += PaymentPanel_Expanding;
		PaymentPanel.Collapsed += PaymentPanel_Collapsed;

		var paymentContent = new StackPanel { Spacing = 10 };

		PaymentAccountCombo = new ComboBox
		{
			Name = "PaymentAccountCombo",
			Header = "Charge account",
			DisplayMemberPath = "Display",
			HorizontalAlignment = HorizontalAlignment.Stretch,
		};
		PaymentAccountCombo.SelectionChanged += PaymentAccountCombo_SelectionChanged;
		paymentContent.Children.Add(PaymentAccountCombo);

		PayInvoiceCheck = new CheckBox { Name = "PayInvoiceCheck", Content = "Pay down an existing invoice" };
		PayInvoiceCheck.Checked += PayInvoiceCheck_Checked;
		PayInvoiceCheck.Unchecked += PayInvoiceCheck_Unchecked;
		paymentContent.Children.Add(PayInvoiceCheck);

		PayInvoicePanel = new StackPanel
		{
			Name = "PayInvoicePanel",
			Spacing = 8,
			Visibility = Visibility.Collapsed,
			Margin = new Thickness(24, 0, 0, 0),
		};

		var invoiceOrderRow = new Grid();
		PayInvoiceOrderText = new TextBlock
		{
			Name = "PayInvoiceOrderText",
			VerticalAlignment = VerticalAlignment.Center,
			Style = (Style)FindResource("GaltaroBodyTextStyle"),
		};
		invoiceOrderRow.Children.Add(PayInvoiceOrderText);
		var chooseOrderButton = new Button { Content = "Choose order", HorizontalAlignment = HorizontalAlignment.Right };
		chooseOrderButton.Click += ChooseOrder_Click;
		invoiceOrderRow.Children.Add(chooseOrderButton);
		PayInvoicePanel.Children.Add(invoiceOrderRow);

		PayAmountBox = new TextBox
		{
			Name = "PayAmountBox",
			Header = "Amount per cycle",
			Width = 160,
			HorizontalAlignment = HorizontalAlignment.Left,
		};
		PayAmountBox.TextChanged += PayAmountBox_TextChanged;
		PayInvoicePanel.Children.Add(PayAmountBox);
		paymentContent.Children.Add(PayInvoicePanel);

		paymentContent.Children.Add(CreateActionBar(new Thickness(0, 4, 0, 0), PaymentSave_Requested, PaymentCancel_Requested));

		PaymentPanel.Content = paymentContent;
		sections.Children.Add(PaymentPanel);

		// Event section
		EventSummaryText = CreateSummaryText("EventSummaryText");
		EventPanel = new Expander
		{
			Name = "EventPanel",
			Style = (Style)FindResource("SectionExpanderStyle"),
			Header = CreateSectionHeader("Event", EventSummaryText),
		};
		EventPanel.Expanding += EventPanel_Expanding;
		EventPanel.Collapsed += EventPanel_Collapsed;

		var eventContent = new StackPanel { Spacing = 10 };

		EventTypeCombo = new ComboBox
		{
			Name = "EventTypeCombo",
			Header = "Event type",
			DisplayMemberPath = "Name",
			HorizontalAlignment = HorizontalAlignment.Stretch,
		};
		EventTypeCombo.SelectionChanged += EventTypeCombo_SelectionChanged;
		eventContent.Children.Add(EventTypeCombo);

		var eventTimeRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
		EventStartTimePicker = new TimePicker
		{
			Name = "EventStartTimePicker",
			Header = "Start time",
			ClockIdentifier = "12HourClock",
		};
		EventStartTimePicker.TimeChanged += EventStartTimePicker_TimeChanged;
		eventTimeRow.Children.Add(EventStartTimePicker);

		EventDurationBox = new NumberBox
		{
			Name = "EventDurationBox",
			Header = "Duration (min)",
			Minimum = 0,
			Maximum = 1440,
			SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Inline,
			Width = 140,
			VerticalAlignment = VerticalAlignment.Top,
		};
		EventDurationBox.ValueChanged += EventDurationBox_ValueChanged;
		eventTimeRow.Children.Add(EventDurationBox);
		eventContent.Children.Add(eventTimeRow);

		AddEventRoleButton = new Button { Name = "AddEventRoleButton", Content = "Add person" };
		AddEventRoleButton.Click += AddEventRoleButton_Click;
		eventContent.Children.Add(CreateListHeader("People", AddEventRoleButton, new Thickness(0, 4, 0, 0)));

		EventRolesList = new ItemsControl
		{
			Name = "EventRolesList",
			ItemTemplate = new DataTemplate(BuildEventRoleTemplate),
		};
		eventContent.Children.Add(EventRolesList);

		eventContent.Children.Add(CreateActionBar(new Thickness(0, 4, 0, 0), EventSave_Requested, EventCancel_Requested));

		EventPanel.Content = eventContent;
		sections.Children.Add(EventPanel);

		// History
		HistoryPanel = new Border
		{
			Name = "HistoryPanel",
			Visibility = Visibility.Collapsed,
			BorderThickness = new Thickness(0, 1, 0, 0),
			Padding = new Thickness(0, 12, 0, 0),
			BorderBrush = (Brush)FindResource("DividerStrokeColorDefaultBrush"),
		};

		var historyContent = new StackPanel { Spacing = 8 };
		historyContent.Children.Add(new TextBlock
		{
			Text = "History",
			Style = (Style)FindResource("GaltaroSectionHeaderTextStyle"),
		});
		HistoryList = new ItemsControl
		{
			Name = "HistoryList",
			ItemTemplate = new DataTemplate(BuildHistoryItemTemplate),
		};
		historyContent.Children.Add(HistoryList);
		HistoryPanel.Child = historyContent;
		sections.Children.Add(HistoryPanel);

		var scroller = new ScrollViewer
		{
			Content = sections,
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
			HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
		};
		Grid.SetRow(scroller, 1);
		Root.Children.Add(scroller);

		Content = Root;
		HorizontalAlignment = HorizontalAlignment.Stretch;
		VerticalAlignment = VerticalAlignment.Stretch;
	}

	private TextBlock CreateSummaryText(string name)
	{
		var summary = new TextBlock
		{
			Name = name,
			VerticalAlignment = VerticalAlignment.Center,
			HorizontalAlignment = HorizontalAlignment.Right,
			TextTrimming = TextTrimming.CharacterEllipsis,
			Margin = new Thickness(12, 0, 12, 0),
			Style = (Style)FindResource("GaltaroSupportingTextStyle"),
		};
		// The summary always sits in column 1, the star column of CreateSectionHeader, so a long
		// summary fills the remaining width and is trimmed with an ellipsis.
		Grid.SetColumn(summary, 1);
		return summary;
	}

	/// <summary>
	/// The title column is Auto-sized, so the star column gives the summary whatever width is left.
	/// </summary>
	private Grid CreateSectionHeader(string title, TextBlock summary)
	{
		var grid = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		var titleText = new TextBlock
		{
			Text = title,
			FontWeight = FontWeights.SemiBold,
			VerticalAlignment = VerticalAlignment.Center,
			Style = (Style)FindResource("GaltaroBodyTextStyle"),
		};
		Grid.SetColumn(titleText, 0);
		grid.Children.Add(titleText);
		// The summary's column is not set here; every caller passes a TextBlock from
		// CreateSummaryText, which has already placed it in column 1.
		grid.Children.Add(summary);
		return grid;
	}

	private Grid CreateListHeader(string title, Button button, Thickness margin)
	{
		var grid = new Grid { Margin = margin };
		// The title and button share the grid's single cell. The title keeps its default left
		// alignment, and the button is pushed to the right edge.
		grid.Children.Add(new TextBlock
		{
			Text = title,
			VerticalAlignment = VerticalAlignment.Center,
			Style = (Style)FindResource("GaltaroSupportingTextStyle"),
		});
		// This overrides any alignment the caller set on the button.
		button.HorizontalAlignment = HorizontalAlignment.Right;
		grid.Children.Add(button);
		return grid;
	}

	private static EditorActionBar CreateActionBar(Thickness margin, EventHandler save, EventHandler cancel)
	{
		var actionBar = new EditorActionBar { Margin = margin };
		// Binds to IsDirty on the inherited DataContext, so every section's bar follows the same
		// dirty flag.
		actionBar.SetBinding(EditorActionBar.IsDirtyProperty, new Binding { Path = new PropertyPath("IsDirty") });
		// The bars differ only in their margin and these two handlers.
		actionBar.SaveRequested += save;
		actionBar.CancelRequested += cancel;
		return actionBar;
	}

	/// <summary>
	/// Control-level keys come first. A key missing from both dictionaries is left to the
	/// application dictionary's indexer.
	/// </summary>
	private object FindResource(string key)
		=> Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];
}
