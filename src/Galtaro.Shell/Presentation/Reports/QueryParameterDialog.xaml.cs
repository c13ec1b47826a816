/*
 * Builds in code a content dialog that edits one report query parameter and reports through
 * Confirmed whether OK was pressed. InitializeComponent creates every control, lays them out in a
 * scrolling stack and wires their change events. Load then fills the combo boxes, copies the
 * parameter into the controls and adds one choice-filter block. RefreshForKind reads the selected
 * kind, choice source and filter target. From them it decides which panels show, the field label
 * and note, the suggestions, the error message and whether OK is enabled. Load must run before the
 * dialog is shown, because the combo boxes stay empty until it does.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto;
using Galtaro.Shell.Extensions;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Edits a single report parameter. Which panels are shown depends on what the parameter <i>is</i>
/// — a choice wants a list, a filter wants an operator — so the dialog reacts to the type as it
/// changes rather than showing a page of fields.
/// </summary>
public sealed partial class QueryParameterDialog : ContentDialog
{
	private TextBox NameBox;
	private TextBox LabelBox;
	private ComboBox TypeBox;
	private TextBox DefaultBox;
	private CheckBox RequiredBox;
	private CheckBox MultipleBox;
	private ComboBox ChoicesModeBox;
	private TextBox FixedChoicesBox;
	/// <summary>
	/// A 2:1:1 grid of table, value field and shown field, shown for a ValueList whose choices come
	/// from a table, or for a Table parameter.
	/// </summary>
	private Grid TableChoicesPanel;
	private ComboBox ChoiceEntityBox;
	private TextBox ValuePathBox;
	private TextBox LabelPathBox;
	private StackPanel ValueListPanel;
	private StackPanel ValueListRows;
	private TextBlock ChoicesNote;
	private ComboBox FilterModeBox;
	private StackPanel ChoiceFiltersPanel;
	private StackPanel ChoiceFilterBlocks;
	private Grid FieldFilterPanel;
	/// <summary>
	/// This same TextBlock is the header of TargetPathBox, so setting its text relabels that box.
	/// </summary>
	private TextBlock TargetPathLabel;
	private AutoSuggestBox TargetPathBox;
	private ComboBox OperatorBox;
	private TextBlock FilterNote;

	/// <summary>
	/// All controls are built by the hand-written InitializeComponent below, so every control field
	/// is set once the constructor returns.
	/// </summary>
	public QueryParameterDialog() => InitializeComponent();

	/// <summary>
	/// Set only by the primary button, so it stays false after Cancel or closing the dialog.
	/// </summary>
	public bool Confirmed { get; private set; }

	/// <summary>
	/// OK starts disabled and is enabled only once RefreshForKind finds the required values; the
	/// implicit style keyed by this type keeps the default dialog look while the width resource
	/// raises its maximum to 900.
	/// </summary>
	private void InitializeComponent()
	{
		Title = "Parameter";
		PrimaryButtonText = "OK";
		CloseButtonText = "Cancel";
		DefaultButton = ContentDialogButton.Primary;
		IsPrimaryButtonEnabled = false;
		PrimaryButtonClick += OnPrimaryButtonClick;

		Resources[typeof(QueryParameterDialog)] = new Style
		{
			TargetType = typeof(QueryParameterDialog),
			BasedOn = Resource<Style>("DefaultContentDialogStyle"),
		};
		Resources["ContentDialogMaxWidth"] = 900d;

		NameBox = new TextBox { PlaceholderText = "StartDate", Header = FieldLabel("Name"), Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
		LabelBox = new TextBox { PlaceholderText = "Start date", Header = FieldLabel("Label (what the report asks)"), Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
		TypeBox = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, Header = FieldLabel("Type"), Style = Resource<Style>("GaltaroFieldComboBoxStyle") };
		DefaultBox = new TextBox { Header = FieldLabel("Default value (optional)"), Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
		RequiredBox = new CheckBox { Content = "Required — the report will not run without it" };
		MultipleBox = new CheckBox { Content = "Accepts several values" };

		ChoicesModeBox = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, Header = FieldLabel("Where the choices come from"), Style = Resource<Style>("GaltaroFieldComboBoxStyle") };
		FixedChoicesBox = new TextBox
		{
			PlaceholderText = "Paid, Unpaid, Either",
			Visibility = Visibility.Collapsed,
			Header = FieldLabel("Choices (comma-separated)"),
			Style = Resource<Style>("GaltaroFieldTextBoxStyle"),
		};
		ChoiceEntityBox = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, DisplayMemberPath = "Label", Header = FieldLabel("Table"), Style = Resource<Style>("GaltaroFieldComboBoxStyle") };
		ValuePathBox = new TextBox { Header = FieldLabel("Value field"), Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
		LabelPathBox = new TextBox { Header = FieldLabel("Shown field"), Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
		TableChoicesPanel = Columns([2, 1, 1], ChoiceEntityBox, ValuePathBox, LabelPathBox);
		TableChoicesPanel.Visibility = Visibility.Collapsed;

		var addChoice = new Button { Content = "Add choice" };
		AutomationProperties.SetAutomationId(addChoice, "QueryParameterAddChoiceButton");
		addChoice.Click += AddValue_Click;

		ValueListRows = new StackPanel { Spacing = 6 };
		ValueListPanel = new StackPanel { Spacing = 6, Visibility = Visibility.Collapsed, Children = { ValueListRows, addChoice } };
		ChoicesNote = new TextBlock { TextWrapping = TextWrapping.Wrap, Opacity = 0.7, FontSize = 12, Visibility = Visibility.Collapsed };

		FilterModeBox = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, Header = FieldLabel("How the answer narrows this set"), Style = Resource<Style>("GaltaroFieldComboBoxStyle") };

		var addFilterChoice = new Button { Content = "Add choice" };
		AutomationProperties.SetAutomationId(addFilterChoice, "QueryParameterAddFilterChoiceButton");
		addFilterChoice.Click += AddChoiceFilter_Click;

		var otherAnswerLabel = FieldLabel("Any other answer");
		otherAnswerLabel.Margin = new Thickness(0, 6, 0, 0);

		ChoiceFilterBlocks = new StackPanel { Spacing = 10 };
		ChoiceFiltersPanel = new StackPanel
		{
			Spacing = 10,
			Visibility = Visibility.Collapsed,
			Children =
			{
				ChoiceFilterBlocks,
				addFilterChoice,
				otherAnswerLabel,
				new TextBlock
				{
					TextWrapping = TextWrapping.Wrap,
					Opacity = 0.7,
					FontSize = 12,
					Text = "An answer that matches no choice above is compared with this field. Leave it empty and such an answer filters the column named like the parameter, if the set has one.",
				},
			},
		};

		TargetPathLabel = FieldLabel("Field");
		TargetPathBox = new AutoSuggestBox { PlaceholderText = "OrderDate, Order.CompanyId…", Header = TargetPathLabel, Style = Resource<Style>("GaltaroFieldAutoSuggestBoxStyle") };
		OperatorBox = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, Header = FieldLabel("Comparison"), Style = Resource<Style>("GaltaroFieldComboBoxStyle") };
		FieldFilterPanel = Columns([2, 1], TargetPathBox, OperatorBox);
		FieldFilterPanel.Visibility = Visibility.Collapsed;

		FilterNote = new TextBlock { TextWrapping = TextWrapping.Wrap, Opacity = 0.7, FontSize = 12 };
		ErrorText = new TextBlock { TextWrapping = TextWrapping.Wrap, Visibility = Visibility.Collapsed, Foreground = Resource<Brush>("SystemFillColorCriticalBrush") };

		RootPanel = new StackPanel
		{
			Width = PlainWidth,
			Spacing = 10,
			Margin = new Thickness(0, 0, 16, 0),
			Children =
			{
				Columns([1, 1], NameBox, LabelBox),
				Columns([1, 1], TypeBox, DefaultBox),
				new StackPanel { Orientation = Orientation.Horizontal, Spacing = 24, Children = { RequiredBox, MultipleBox } },
				SectionHeader("Choices"),
				ChoicesModeBox,
				FixedChoicesBox,
				TableChoicesPanel,
				ValueListPanel,
				ChoicesNote,
				SectionHeader("What it filters"),
				FilterModeBox,
				ChoiceFiltersPanel,
				FieldFilterPanel,
				FilterNote,
				ErrorText,
			},
		};

		Content = new ScrollViewer
		{
			MaxHeight = 640,
			VerticalScrollBarVisibility = ScrollBarVisibility.Visible,
			HorizontalScrollMode = ScrollMode.Disabled,
			Content = RootPanel,
		};

		NameBox.TextChanged += (_, _) => Refresh();
		LabelBox.TextChanged += (_, _) => Refresh();
		TypeBox.SelectionChanged += (_, _) => Refresh();
		DefaultBox.TextChanged += (_, _) => Refresh();
		RequiredBox.Checked += (_, _) => Refresh();
		RequiredBox.Unchecked += (_, _) => Refresh();
		MultipleBox.Checked += (_, _) => Refresh();
		MultipleBox.Unchecked += (_, _) => Refresh();
		ChoicesModeBox.SelectionChanged += Mode_SelectionChanged;
		FixedChoicesBox.TextChanged += (_, _) => Refresh();
		ChoiceEntityBox.SelectionChanged += (_, _) => Refresh();
		ValuePathBox.TextChanged += (_, _) => Refresh();
		LabelPathBox.TextChanged += (_, _) => Refresh();
		FilterModeBox.SelectionChanged += Mode_SelectionChanged;
		TargetPathBox.TextChanged += TargetPath_TextChanged;
		OperatorBox.SelectionChanged += (_, _) => Refresh();
	}

	public QueryParameterDialog Load(ReportQueryParameterDto parameter, IEnumerable<TableEntryDto> entries)
	{
		// Materialised once because the entries are searched twice: for the table choices and for
		// the entry matching the parameter's type name.
		var list = entries.ToList();

		// Items are appended, not replaced, so Load is meant to run once per dialog.
		foreach (var kind in Enum.GetValues<ReportParameterKind>())
			TypeBox.Items.Add(kind);

		foreach (var context in new[] { ChoiceContext.Table, ChoiceContext.Sql })
			ChoicesModeBox.Items.Add(context);

		foreach (var target in new[] { FilterTarget.FieldOfSet, FilterTarget.SameField, FilterTarget.DataColumn })
			FilterModeBox.Items.Add(target);

		foreach (var operation in new[]
		{
			FilterOperation.Equal, FilterOperation.NotEqual, FilterOperation.Greater,
			FilterOperation.GreaterOrEqual, FilterOperation.Less, FilterOperation.LessOrEqual,
			FilterOperation.Like,
		})
			OperatorBox.Items.Add(operation);

		ChoiceEntityBox.ItemsSource = list.Where(x => x.IsChoiceSource).ToList();

		NameBox.Text = parameter.Name;
		LabelBox.Text = parameter.Label ?? "";
		DefaultBox.Text = parameter.DefaultExpression ?? "";
		TypeBox.SelectedItem = parameter.Kind;
		RequiredBox.IsChecked = parameter.Required;
		MultipleBox.IsChecked = parameter.Multiple;
		ChoicesModeBox.SelectedItem = parameter.ChoicesContext;
		// A list such as Paid and Unpaid becomes "Paid, Unpaid"; a null or empty list leaves the
		// box empty.
		FixedChoicesBox.Text = parameter.FixedChoices is { Count: > 0 } choices ? string.Join(", ", choices) : "";
		ChoiceEntityBox.SelectedItem = list.FirstOrDefault(x => x.TypeName == parameter.ChoiceTypeName);
		ValuePathBox.Text = parameter.ValuePath ?? "";
		LabelPathBox.Text = parameter.LabelPath ?? "";
		FilterModeBox.SelectedItem = parameter.FilterTarget;
		// Starts the suggestions with the parameter's own name prefixed by @, so "StartDate" gives
		// "@StartDate" ahead of the four fixed fields.
		TargetPathBox.ItemsSource = FieldsOf([NameBox.Text]);
		TargetPathBox.Text = parameter.TargetPath ?? "";
		OperatorBox.SelectedItem = parameter.FilterOperation;

		// Only the first choice filter is loaded; with none, the block opens with both values
		// null.
		var filter = parameter.ChoiceFilters.FirstOrDefault();

		ChoiceFilterBlocks.Children.Add(new QueryParameterValueBlock().Load(
			firstLabel: "Matching value",
			secondLabel: "Filtered value (optional)",
			suggestions: [],
			first: filter?.Value, firstError: null,
			second: filter?.TargetPath, secondError: null));

		// Setting the fields above fires their change handlers against half-loaded state; this
		// final RefreshForKind settles visibility, errors and the OK button on the complete values.
		RefreshForKind();

		return this;
	}

	private void RefreshForKind()
	{
		// With nothing selected the checks fall back to Text, Table and FieldOfSet.
		var kind = TypeBox.SelectedItem is ReportParameterKind selected ? selected : ReportParameterKind.Text;
		var mode = ChoicesModeBox.SelectedItem is ChoiceContext selectedMode ? selectedMode : ChoiceContext.Table;
		var target = FilterModeBox.SelectedItem is FilterTarget selectedTarget ? selectedTarget : FilterTarget.FieldOfSet;

		ValueListPanel.Visibility = kind == ReportParameterKind.ValueList ? Visibility.Visible : Visibility.Collapsed;
		ChoicesNote.Visibility = kind == ReportParameterKind.ValueList ? Visibility.Visible : Visibility.Collapsed;
		// For example, a ValueList whose source is Sql hides the table grid, while a Table
		// parameter always shows it.
		TableChoicesPanel.Visibility = (kind == ReportParameterKind.ValueList && mode == ChoiceContext.Table) || kind == ReportParameterKind.Table ? Visibility.Visible : Visibility.Collapsed;
		FilterNote.Visibility = kind == ReportParameterKind.Filter ? Visibility.Visible : Visibility.Collapsed;
		ChoiceFiltersPanel.Visibility = kind == ReportParameterKind.ValueList ? Visibility.Visible : Visibility.Collapsed;
		FieldFilterPanel.Visibility = kind == ReportParameterKind.Filter ? Visibility.Visible : Visibility.Collapsed;

		TargetPathLabel.Text = target == FilterTarget.DataColumn ? "Column" : "Field";
		FilterNote.Text = target == FilterTarget.DataColumn
			? "Applied to the data returned below, by name rather than through the query."
			: "Applied to the data set above. A field path of this parameter belongs in Parameters → Columns.";

		// The @name suggestion appears only for a multi-value parameter filtering a field of the
		// set; otherwise just the four fixed fields are offered.
		TargetPathBox.ItemsSource = FieldsOf(target == FilterTarget.FieldOfSet && MultipleBox.IsChecked == true ? [NameBox.Text] : Enumerable.Empty<string>());

		var name = NameBox.Text.Trim();
		// Checks run in order and only the first failure is shown.
		if (name.Length == 0) ErrorText.Text = "Give it a name — the query asks for @…(name).";
		else if (kind == ReportParameterKind.Table && ChoiceEntityBox.SelectedItem is null) ErrorText.Text = "Choose the table.";
		else if (kind == ReportParameterKind.Filter && target == FilterTarget.FieldOfSet && TargetPathBox.Text.Trim().Length == 0) ErrorText.Text = "Give the field the answer filters.";
		else ErrorText.Text = "";
		ErrorText.Visibility = ErrorText.Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;

		// Repeats the three error checks above; the two must change together or OK could be
		// enabled while an error is shown.
		IsPrimaryButtonEnabled = name.Length > 0
			&& !(kind == ReportParameterKind.Table && ChoiceEntityBox.SelectedItem is null)
			&& !(kind == ReportParameterKind.Filter && target == FilterTarget.FieldOfSet && TargetPathBox.Text.Trim().Length == 0);
	}

	/// <summary>
	/// The click is not cancelled, so the dialog still closes as usual after the flag is set.
	/// </summary>
	private void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args) => Confirmed = true;

	// A fixed list rather than every column: the fields worth filtering on are the ordinary ones,
	// and a report that filters by a child table's column can name it by typing.
	private static IReadOnlyList<string> FieldsOf(IEnumerable<string> parameters) =>
	[
		..parameters.Select(x => x.StartsWith('@') ? x : $"@{x}"),
		"OrderDate", "Order.CompanyId", "Order.Amount", "Company.CompanyName",
	];

	private static TextBlock FieldLabel(string text) =>
		new() { Text = text, Style = Resource<Style>("GaltaroFieldLabelStyle") };

	private static TextBlock SectionHeader(string text) =>
		new() { Text = text, Margin = new Thickness(0, 6, 0, 0), Style = Resource<Style>("GaltaroListSectionHeaderTextStyle") };

	/// <summary>
	/// Adds one star column per weight and puts cell i in column i; weights [2, 1, 1] split the
	/// width 50%, 25% and 25%.
	/// </summary>
	private static Grid Columns(IReadOnlyList<double> stars, params FrameworkElement[] cells)
	{
		var grid = new Grid { ColumnSpacing = 12 };
		foreach (var star in stars)
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(star, GridUnitType.Star) });

		for (var i = 0; i < cells.Length; i++)
		{
			Grid.SetColumn(cells[i], i);
			grid.Children.Add(cells[i]);
		}

		return grid;
	}

	/// <summary>
	/// The key must exist in the application resources with a value of type T, or the cast fails.
	/// </summary>
	private static T Resource<T>(string key) => (T)Application.Current.Resources[key];
}
