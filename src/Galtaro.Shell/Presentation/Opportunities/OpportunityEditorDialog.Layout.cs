/*
 * Builds the opportunity editor's whole visual tree in code: a three-row grid with a title row, a
 * closable error bar, and a scrolling form that shares its row with an overlaid spinner.
 * InitializeComponent creates every control, assigns the internal fields and wires events to this
 * class's handlers; Save starts disabled and the edit-only sections start collapsed.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Shapes;
using Uno.Toolkit.UI;
namespace Galtaro.Shell.Presentation.Opportunities;

public sealed partial class OpportunityEditorDialog : ContentDialog
{
	/// <summary>
	/// These fields are assigned only inside InitializeComponent, so they stay null until it has
	/// run.
	/// </summary>
	internal TextBlock TitleText;
	internal HyperlinkButton GoToCustomerButton;
	internal Flyout GoToCustomerFlyout;
	internal InfoBar ErrorBar;
	internal ComboBox PipelineCombo;
	internal TextBlock NoPipelinesText;
	internal StackPanel StagePanel;
	internal Ellipse StageDot;
	internal TextBlock StageText;
	internal TextBlock StageSinceText;
	internal TextBox NameBox;
	internal NumberBox ValueBox;
	internal CalendarDatePicker CloseDatePicker;
	internal TextBox SourceBox;
	internal StackPanel OwnerPanel;
	internal TextBlock OwnerText;
	internal TextBox NotesBox;
	internal StackPanel EditSections;
	internal TextBlock NoMovesText;
	internal StackPanel MovePanel;
	internal ComboBox CancelReasonBox;
	internal TextBlock CancelReasonLabel;
	internal TextBox MoveNoteBox;
	internal StackPanel PauseSection;
	internal TextBlock PausedText;
	internal Button ResumeButton;
	internal StackPanel PausePanel;
	internal CalendarDatePicker PauseUntilPicker;
	internal CheckBox PauseToDoCheck;
	internal TextBox PauseNoteBox;
	internal Button PauseButton;
	internal StackPanel HistoryPanel;
	internal TextBlock LinksHeader;
	internal StackPanel LinksPanel;
	internal Button DeleteButton;
	internal Flyout DeleteFlyout;
	internal ProgressRing Spinner;

	/// <summary>
	/// Looks only in the application resources, so each key used here must be defined there.
	/// </summary>
	private static Style StyleOf(string key) => (Style)Application.Current.Resources[key];

	private static TextBlock FieldLabel(string text) => new TextBlock
	{
		Text = text,
		Style = StyleOf("GaltaroFieldLabelStyle"),
	};

	/// <summary>
	/// The style keyed by this dialog type is based on DefaultContentDialogStyle, so the subclass
	/// still gets the standard dialog look.
	/// </summary>
	private void InitializeComponent()
	{
		Resources[typeof(OpportunityEditorDialog)] = new Style
		{
			TargetType = typeof(OpportunityEditorDialog),
			BasedOn = StyleOf("DefaultContentDialogStyle"),
		};

		var root = new Grid { MinWidth = 420 };
		root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
		SafeArea.SetInsets(root, SafeArea.InsetMask.Left | SafeArea.InsetMask.Top | SafeArea.InsetMask.Right | SafeArea.InsetMask.Bottom | SafeArea.InsetMask.SoftInput);

		// Title row
		var titleRow = new StackPanel
		{
			Orientation = Orientation.Horizontal,
			Spacing = 4,
			Margin = new Thickness(0, 0, 0, 8),
		};
		TitleText = new TextBlock
		{
			Name = "TitleText",
			Text = "Opportunity",
			VerticalAlignment = VerticalAlignment.Center,
			Style = StyleOf("GaltaroDialogTitleTextStyle"),
		};
		titleRow.Children.Add(TitleText);

		GoToCustomerButton = new HyperlinkButton
		{
			Name = "GoToCustomerButton",
			Visibility = Visibility.Collapsed,
			Padding = new Thickness(2),
			VerticalAlignment = VerticalAlignment.Center,
			Content = new FontIcon { Glyph = "\uE8A7", FontSize = 14 },
		};
		ToolTipService.SetToolTip(GoToCustomerButton, "Go to customer");
		AutomationProperties.SetAutomationId(GoToCustomerButton, "OppDialogGoToCustomer");
		AutomationProperties.SetName(GoToCustomerButton, "Go to customer");
		GoToCustomerButton.Click += GoToCustomer_Click;

		var discardButton = new Button { Content = "Discard" };
		AutomationProperties.SetAutomationId(discardButton, "OppDialogGoToCustomerDiscard");
		discardButton.Click += GoToCustomerDiscard_Click;

		var saveButton = new Button { Content = "Save", Style = StyleOf("AccentButtonStyle") };
		AutomationProperties.SetAutomationId(saveButton, "OppDialogGoToCustomerSave");
		saveButton.Click += GoToCustomerSave_Click;

		GoToCustomerFlyout = new Flyout
		{
			Content = new StackPanel
			{
				Spacing = 8,
				MaxWidth = 280,
				Children =
				{
					new TextBlock
					{
						TextWrapping = TextWrapping.Wrap,
						Text = "This opportunity has unsaved changes. Save them before going to the customer?",
					},
					new StackPanel
					{
						Orientation = Orientation.Horizontal,
						Spacing = 8,
						HorizontalAlignment = HorizontalAlignment.Right,
						Children = { discardButton, saveButton },
					},
				},
			},
		};
		FlyoutBase.SetAttachedFlyout(GoToCustomerButton, GoToCustomerFlyout);
		titleRow.Children.Add(GoToCustomerButton);
		root.Children.Add(titleRow);

		// Error row
		ErrorBar = new InfoBar
		{
			Name = "ErrorBar",
			Severity = InfoBarSeverity.Error,
			IsClosable = true,
			IsOpen = false,
			Margin = new Thickness(0, 0, 0, 8),
		};
		Grid.SetRow(ErrorBar, 1);
		AutomationProperties.SetAutomationId(ErrorBar, "OppDialogErrorBar");
		root.Children.Add(ErrorBar);

		// Form
		var form = new StackPanel
		{
			Spacing = 10,
			Padding = new Thickness(0, 0, 12, 0),
		};

		PipelineCombo = new ComboBox
		{
			Name = "PipelineCombo",
			DisplayMemberPath = "Name",
			PlaceholderText = "Choose a pipeline",
			Header = FieldLabel("Pipeline"),
			Style = StyleOf("GaltaroFieldComboBoxStyle"),
		};
		AutomationProperties.SetAutomationId(PipelineCombo, "OppDialogPipelineCombo");
		PipelineCombo.SelectionChanged += Field_SelectionChanged;
		form.Children.Add(PipelineCombo);

		NoPipelinesText = new TextBlock
		{
			Name = "NoPipelinesText",
			Visibility = Visibility.Collapsed,
			TextWrapping = TextWrapping.Wrap,
			Text = "No pipelines yet. An administrator can create one in Settings › Workflow › Pipelines.",
			Style = StyleOf("GaltaroSubtleTextStyle"),
		};
		form.Children.Add(NoPipelinesText);

		StageDot = new Ellipse
		{
			Name = "StageDot",
			Width = 10,
			Height = 10,
			VerticalAlignment = VerticalAlignment.Center,
		};
		StageText = new TextBlock
		{
			Name = "StageText",
			VerticalAlignment = VerticalAlignment.Center,
			Style = StyleOf("GaltaroBodyTextStyle"),
		};
		AutomationProperties.SetAutomationId(StageText, "OppDialogStageText");
		StageSinceText = new TextBlock
		{
			Name = "StageSinceText",
			Style = StyleOf("GaltaroCaptionTextStyle"),
		};
		StagePanel = new StackPanel
		{
			Name = "StagePanel",
			Visibility = Visibility.Collapsed,
			Spacing = 2,
			Children =
			{
				FieldLabel("Pipeline"),
				new StackPanel
				{
					Orientation = Orientation.Horizontal,
					Spacing = 6,
					Children = { StageDot, StageText },
				},
				StageSinceText,
			},
		};
		form.Children.Add(StagePanel);

		NameBox = new TextBox
		{
			Name = "NameBox",
			MaxLength = 200,
			Header = FieldLabel("Name"),
			Style = StyleOf("GaltaroFieldTextBoxStyle"),
		};
		AutomationProperties.SetAutomationId(NameBox, "OppDialogName");
		NameBox.TextChanged += Field_TextChanged;
		form.Children.Add(NameBox);

		var valueRow = new Grid { ColumnSpacing = 12 };
		valueRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		valueRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		ValueBox = new NumberBox
		{
			Name = "ValueBox",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Minimum = 0,
			SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Hidden,
			Header = FieldLabel("Value"),
		};
		AutomationProperties.SetAutomationId(ValueBox, "OppDialogValue");
		ValueBox.ValueChanged += ValueBox_ValueChanged;
		valueRow.Children.Add(ValueBox);

		CloseDatePicker = new CalendarDatePicker
		{
			Name = "CloseDatePicker",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			PlaceholderText = "No date",
			Header = FieldLabel("Expected close date"),
		};
		Grid.SetColumn(CloseDatePicker, 1);
		AutomationProperties.SetAutomationId(CloseDatePicker, "OppDialogCloseDate");
		CloseDatePicker.DateChanged += CloseDatePicker_DateChanged;
		valueRow.Children.Add(CloseDatePicker);
		form.Children.Add(valueRow);

		SourceBox = new TextBox
		{
			Name = "SourceBox",
			MaxLength = 100,
			Header = FieldLabel("Source"),
			Style = StyleOf("GaltaroFieldTextBoxStyle"),
		};
		AutomationProperties.SetAutomationId(SourceBox, "OppDialogSource");
		SourceBox.TextChanged += Field_TextChanged;
		form.Children.Add(SourceBox);

		OwnerText = new TextBlock
		{
			Name = "OwnerText",
			Style = StyleOf("GaltaroBodyTextStyle"),
		};
		AutomationProperties.SetAutomationId(OwnerText, "OppDialogOwnerText");
		OwnerPanel = new StackPanel
		{
			Name = "OwnerPanel",
			Visibility = Visibility.Collapsed,
			Spacing = 2,
			Children = { FieldLabel("Owner"), OwnerText },
		};
		form.Children.Add(OwnerPanel);

		NotesBox = new TextBox
		{
			Name = "NotesBox",
			AcceptsReturn = true,
			TextWrapping = TextWrapping.Wrap,
			MinHeight = 72,
			MaxHeight = 160,
			Header = FieldLabel("Notes"),
			Style = StyleOf("GaltaroFieldTextBoxStyle"),
		};
		AutomationProperties.SetAutomationId(NotesBox, "OppDialogNotes");
		NotesBox.TextChanged += Field_TextChanged;
		form.Children.Add(NotesBox);

		// Sections shown only when editing an existing opportunity
		EditSections = new StackPanel
		{
			Name = "EditSections",
			Visibility = Visibility.Collapsed,
			Spacing = 10,
		};
		EditSections.Children.Add(new TextBlock { Text = "Move to", Style = StyleOf("GaltaroSectionHeaderTextStyle") });

		NoMovesText = new TextBlock
		{
			Name = "NoMovesText",
			Visibility = Visibility.Collapsed,
			Text = "No moves are available from this stage.",
			Style = StyleOf("GaltaroSubtleTextStyle"),
		};
		EditSections.Children.Add(NoMovesText);

		MovePanel = new StackPanel { Name = "MovePanel", Spacing = 6 };
		AutomationProperties.SetAutomationId(MovePanel, "OppDialogMovePanel");
		EditSections.Children.Add(MovePanel);

		CancelReasonLabel = new TextBlock
		{
			Name = "CancelReasonLabel",
			Text = "Reason",
			Style = StyleOf("GaltaroFieldLabelStyle"),
		};
		CancelReasonBox = new ComboBox
		{
			Name = "CancelReasonBox",
			Visibility = Visibility.Collapsed,
			PlaceholderText = "Choose a reason",
			Header = CancelReasonLabel,
			Style = StyleOf("GaltaroFieldComboBoxStyle"),
		};
		AutomationProperties.SetAutomationId(CancelReasonBox, "OppDialogCancelReason");
		EditSections.Children.Add(CancelReasonBox);

		MoveNoteBox = new TextBox
		{
			Name = "MoveNoteBox",
			PlaceholderText = "Optional",
			MaxLength = 500,
			Header = FieldLabel("Note for the move"),
			Style = StyleOf("GaltaroFieldTextBoxStyle"),
		};
		AutomationProperties.SetAutomationId(MoveNoteBox, "OppDialogMoveNote");
		EditSections.Children.Add(MoveNoteBox);

		// Pause
		PauseSection = new StackPanel { Name = "PauseSection", Spacing = 6 };
		PauseSection.Children.Add(new TextBlock { Text = "Pause", Style = StyleOf("GaltaroSectionHeaderTextStyle") });

		PausedText = new TextBlock
		{
			Name = "PausedText",
			Visibility = Visibility.Collapsed,
			TextWrapping = TextWrapping.Wrap,
			Style = StyleOf("GaltaroBodyTextStyle"),
		};
		AutomationProperties.SetAutomationId(PausedText, "OppDialogPausedText");
		PauseSection.Children.Add(PausedText);

		ResumeButton = new Button
		{
			Name = "ResumeButton",
			Content = "Resume now",
			Visibility = Visibility.Collapsed,
		};
		AutomationProperties.SetAutomationId(ResumeButton, "OppDialogResume");
		ResumeButton.Click += Resume_Click;
		PauseSection.Children.Add(ResumeButton);

		PausePanel = new StackPanel { Name = "PausePanel", Spacing = 6 };
		PausePanel.Children.Add(new TextBlock
		{
			TextWrapping = TextWrapping.Wrap,
			Text = "Timed steps wait until the date, then carry on with the time they had left.",
			Style = StyleOf("GaltaroSubtleTextStyle"),
		});

		var pauseRow = new Grid { ColumnSpacing = 12 };
		pauseRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		pauseRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		PauseUntilPicker = new CalendarDatePicker
		{
			Name = "PauseUntilPicker",
			HorizontalAlignment = HorizontalAlignment.Stretch,
			PlaceholderText = "Pick a date",
			Header = FieldLabel("Pause until"),
		};
		AutomationProperties.SetAutomationId(PauseUntilPicker, "OppDialogPauseUntil");
		PauseUntilPicker.DateChanged += PauseUntilPicker_DateChanged;
		pauseRow.Children.Add(PauseUntilPicker);

		PauseToDoCheck = new CheckBox
		{
			Name = "PauseToDoCheck",
			VerticalAlignment = VerticalAlignment.Bottom,
			Content = "Add a To-Do for that day",
		};
		Grid.SetColumn(PauseToDoCheck, 1);
		AutomationProperties.SetAutomationId(PauseToDoCheck, "OppDialogPauseToDo");
		pauseRow.Children.Add(PauseToDoCheck);
		PausePanel.Children.Add(pauseRow);

		PauseNoteBox = new TextBox
		{
			Name = "PauseNoteBox",
			PlaceholderText = "Out of town, reach back next week",
			MaxLength = 500,
			Header = FieldLabel("Reason"),
			Style = StyleOf("GaltaroFieldTextBoxStyle"),
		};
		AutomationProperties.SetAutomationId(PauseNoteBox, "OppDialogPauseNote");
		PausePanel.Children.Add(PauseNoteBox);

		PauseButton = new Button
		{
			Name = "PauseButton",
			Content = "Pause",
			IsEnabled = false,
		};
		AutomationProperties.SetAutomationId(PauseButton, "OppDialogPause");
		PauseButton.Click += Pause_Click;
		PausePanel.Children.Add(PauseButton);

		PauseSection.Children.Add(PausePanel);
		EditSections.Children.Add(PauseSection);

		// History and links
		EditSections.Children.Add(new TextBlock { Text = "History", Style = StyleOf("GaltaroSectionHeaderTextStyle") });

		HistoryPanel = new StackPanel { Name = "HistoryPanel" };
		AutomationProperties.SetAutomationId(HistoryPanel, "OppDialogHistoryPanel");
		EditSections.Children.Add(HistoryPanel);

		LinksHeader = new TextBlock
		{
			Name = "LinksHeader",
			Text = "Linked records",
			Style = StyleOf("GaltaroSectionHeaderTextStyle"),
		};
		EditSections.Children.Add(LinksHeader);

		LinksPanel = new StackPanel { Name = "LinksPanel" };
		AutomationProperties.SetAutomationId(LinksPanel, "OppDialogLinksPanel");
		EditSections.Children.Add(LinksPanel);

		// Delete
		var deleteConfirmButton = new Button
		{
			Content = "Delete",
			HorizontalAlignment = HorizontalAlignment.Right,
			Style = StyleOf("GaltaroWarningButtonStyle"),
		};
		AutomationProperties.SetAutomationId(deleteConfirmButton, "OppDialogDeleteConfirm");
		deleteConfirmButton.Click += DeleteConfirm_Click;

		DeleteFlyout = new Flyout
		{
			Content = new StackPanel
			{
				Spacing = 8,
				MaxWidth = 260,
				Children =
				{
					new TextBlock
					{
						TextWrapping = TextWrapping.Wrap,
						Text = "Delete this opportunity? Its history goes with it.",
					},
					deleteConfirmButton,
				},
			},
		};

		DeleteButton = new Button
		{
			Name = "DeleteButton",
			Content = "Delete opportunity",
			HorizontalAlignment = HorizontalAlignment.Left,
			Margin = new Thickness(0, 4, 0, 0),
			Flyout = DeleteFlyout,
			Style = StyleOf("GaltaroWarningButtonStyle"),
		};
		AutomationProperties.SetAutomationId(DeleteButton, "OppDialogDelete");
		EditSections.Children.Add(DeleteButton);

		form.Children.Add(EditSections);

		var scroller = new ScrollViewer { Content = form };
		Grid.SetRow(scroller, 2);
		ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
		ScrollViewer.SetHorizontalScrollMode(scroller, ScrollMode.Disabled);
		ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Disabled);
		root.Children.Add(scroller);

		Spinner = new ProgressRing
		{
			Name = "Spinner",
			Width = 32,
			Height = 32,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Center,
			IsActive = false,
		};
		Grid.SetRow(Spinner, 2);
		root.Children.Add(Spinner);

		Content = root;

		PrimaryButtonText = "Save";
		IsPrimaryButtonEnabled = false;
		CloseButtonText = "Cancel";
		DefaultButton = ContentDialogButton.Primary;
		PrimaryButtonClick += ContentDialog_PrimaryButtonClick;
	}
}
