/*
 * Builds this editor's whole visual tree in code and stores each named element in a field.
 * InitializeComponent stacks four rows: key, name and description at the top; a "Used by" strip; a
 * three-column body; and a footer with an error bar and save, cancel and delete actions. The body
 * holds the result-set list, an editor for the selected set, and a column for parent-set relations
 * and adding fields. The set editor stacks four section panels in one cell, with a selector bar
 * above them. Each builder sets its own Grid row or column and hooks its controls to this class's
 * event handlers.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryDefinitionEditorControl : UserControl
{
	/// <summary>
	/// Each field holds the element built under the same Name, so handlers and other members can
	/// reach controls without a lookup by name.
	/// </summary>
	private StackPanel UsedByPanel;
	private TextBox KeyBox;
	private TextBox NameBox;
	private TextBox DescriptionBox;
	private ListView SetsList;
	private Button AddSetButton;
	private Button RemoveSetButton;
	private Grid SetPanel;
	private TextBox SetNameBox;
	private ComboBox RootEntityBox;
	private SelectorBar SetSectionBar;
	private SelectorBarItem FieldsSection;
	private SelectorBarItem VariablesSection;
	private SelectorBarItem ParametersSection;
	private SelectorBarItem FilterSection;
	private Grid FieldsPanel;
	private ListView FieldsList;
	private Grid VariablesPanel;
	private ListView VariablesList;
	private Grid ParametersPanel;
	private TextBlock ParametersHint;
	private ListView ParametersList;
	private ScrollViewer FilterPanel;
	private TextBlock FilterHint;
	private FilterGroupEditor BaseFilterEditor;
	private StackPanel RowFilterSection;
	private FilterGroupEditor RowFilterEditor;
	private TextBlock SortHint;
	private SortListEditor SortEditor;
	private StackPanel RelationPanel;
	private ComboBox ParentSetBox;
	private TextBox ParentColumnBox;
	private TextBox ChildPathBox;
	private StackPanel PickerTree;
	private ProgressRing PickerSpinner;
	private InfoBar ErrorBar;
	private EditorActionBar ActionBar;

	/// <summary>
	/// Rows are Auto, Auto, Star, Auto, so the body in row 2 takes all height the other rows leave.
	/// Children are added in a different order from their rows (the used-by row first, then the
	/// header), but each builder sets Grid.Row itself, so the header still sits in row 0. Adding
	/// order only sets drawing order, and the rows never overlap.
	/// </summary>
	private void InitializeComponent()
	{
		var root = new Grid { Padding = new Thickness(16, 12, 16, 12), RowSpacing = 12 };
		root.RowDefinitions.Add(AutoRow());
		root.RowDefinitions.Add(AutoRow());
		root.RowDefinitions.Add(StarRow());
		root.RowDefinitions.Add(AutoRow());

		root.Children.Add(BuildUsedByRow());
		root.Children.Add(BuildHeaderRow());
		root.Children.Add(BuildBody());
		root.Children.Add(BuildFooter());

		Content = root;
	}

	/// <summary>
	/// The label takes an Auto column and the scroller fills the rest. Vertical scrolling is
	/// disabled and horizontal scrolling is left on, so a long list of entries scrolls sideways
	/// instead of making row 1 taller.
	/// </summary>
	private Grid BuildUsedByRow()
	{
		var row = new Grid { ColumnSpacing = 8 };
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		Grid.SetRow(row, 1);

		var label = SectionHeader("Used by");
		label.VerticalAlignment = VerticalAlignment.Center;
		Grid.SetColumn(label, 0);
		row.Children.Add(label);

		UsedByPanel = new StackPanel { Name = "UsedByPanel", Orientation = Orientation.Horizontal, Spacing = 4 };
		var scroller = new ScrollViewer
		{
			Content = UsedByPanel,
			HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
			HorizontalScrollMode = ScrollMode.Auto,
			VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
			VerticalScrollMode = ScrollMode.Disabled,
		};
		Grid.SetColumn(scroller, 1);
		row.Children.Add(scroller);

		return row;
	}

	private Grid BuildHeaderRow()
	{
		// Key and display name have fixed widths of 240 and 260. Description takes whatever width
		// is left, minus the two 12-pixel gaps.
		var row = new Grid { ColumnSpacing = 12 };
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(240) });
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(260) });
		row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		Grid.SetRow(row, 0);

		KeyBox = FieldTextBox("KeyBox", "Key");
		KeyBox.PlaceholderText = "sales.order.document";
		Grid.SetColumn(KeyBox, 0);
		// All three header boxes share Dirty_TextChanged, so an edit to any of them goes through
		// the same handler.
		KeyBox.TextChanged += Dirty_TextChanged;
		row.Children.Add(KeyBox);

		NameBox = FieldTextBox("NameBox", "Display name");
		Grid.SetColumn(NameBox, 1);
		NameBox.TextChanged += Dirty_TextChanged;
		row.Children.Add(NameBox);

		DescriptionBox = FieldTextBox("DescriptionBox", "Description");
		Grid.SetColumn(DescriptionBox, 2);
		DescriptionBox.TextChanged += Dirty_TextChanged;
		row.Children.Add(DescriptionBox);

		return row;
	}

	private Grid BuildBody()
	{
		// Columns are 200, star and 340. The set editor in the middle shrinks or grows with the
		// window, while the sets list and picker column keep fixed widths.
		var body = new Grid { ColumnSpacing = 12 };
		body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(200) });
		body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(340) });
		Grid.SetRow(body, 2);

		body.Children.Add(BuildSetsColumn());
		body.Children.Add(BuildSetPanel());
		body.Children.Add(BuildPickerColumn());

		return body;
	}

	private Grid BuildSetsColumn()
	{
		var column = new Grid { RowSpacing = 6 };
		column.RowDefinitions.Add(AutoRow());
		column.RowDefinitions.Add(StarRow());
		column.RowDefinitions.Add(AutoRow());
		Grid.SetColumn(column, 0);

		var header = SectionHeader("Result sets");
		Grid.SetRow(header, 0);
		column.Children.Add(header);

		// Unlike the variables and parameters lists, this list keeps the ListView's default
		// selection mode. Selecting a set therefore raises SetsList_SelectionChanged.
		SetsList = StyledListView("SetsList");
		Grid.SetRow(SetsList, 1);
		SetsList.SelectionChanged += SetsList_SelectionChanged;
		column.Children.Add(SetsList);

		var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
		Grid.SetRow(buttons, 2);

		AddSetButton = new Button { Name = "AddSetButton", Content = "Add set" };
		AddSetButton.Click += AddSetButton_Click;
		buttons.Children.Add(AddSetButton);

		RemoveSetButton = new Button { Name = "RemoveSetButton", Content = "Remove" };
		RemoveSetButton.Click += RemoveSetButton_Click;
		buttons.Children.Add(RemoveSetButton);

		column.Children.Add(buttons);

		return column;
	}

	private Grid BuildSetPanel()
	{
		// The set editor starts Collapsed, so the middle column shows nothing until code makes it
		// visible. Its third row is a star row that holds the stacked section panels.
		SetPanel = new Grid { Name = "SetPanel", RowSpacing = 10, Visibility = Visibility.Collapsed };
		SetPanel.RowDefinitions.Add(AutoRow());
		SetPanel.RowDefinitions.Add(AutoRow());
		SetPanel.RowDefinitions.Add(StarRow());
		Grid.SetColumn(SetPanel, 1);

		var identity = new Grid { ColumnSpacing = 12 };
		identity.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		identity.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		Grid.SetRow(identity, 0);

		SetNameBox = FieldTextBox("SetNameBox", "Set name (the DataMember a report binds)");
		Grid.SetColumn(SetNameBox, 0);
		SetNameBox.TextChanged += SetName_TextChanged;
		identity.Children.Add(SetNameBox);

		RootEntityBox = FieldComboBox("RootEntityBox", "Root entity");
		// Items shown in this box need a Label property; otherwise their entries render without
		// text.
		RootEntityBox.DisplayMemberPath = "Label";
		Grid.SetColumn(RootEntityBox, 1);
		RootEntityBox.SelectionChanged += RootEntity_SelectionChanged;
		identity.Children.Add(RootEntityBox);

		SetPanel.Children.Add(identity);

		FieldsSection = new SelectorBarItem { Name = "FieldsSection", Text = "Projected fields" };
		VariablesSection = new SelectorBarItem { Name = "VariablesSection", Text = "Variables" };
		ParametersSection = new SelectorBarItem { Name = "ParametersSection", Text = "Parameters" };
		FilterSection = new SelectorBarItem { Name = "FilterSection", Text = "Filter & sort" };

		// The selector bar's item order sets the tab order the user sees: fields, variables,
		// parameters, filter and sort. No item is marked selected here.
		SetSectionBar = new SelectorBar { Name = "SetSectionBar" };
		SetSectionBar.Items.Add(FieldsSection);
		SetSectionBar.Items.Add(VariablesSection);
		SetSectionBar.Items.Add(ParametersSection);
		SetSectionBar.Items.Add(FilterSection);
		Grid.SetRow(SetSectionBar, 1);
		SetSectionBar.SelectionChanged += SetSectionBar_SelectionChanged;
		SetPanel.Children.Add(SetSectionBar);

		// All four section panels are placed in row 2 of SetPanel, in the same cell. FieldsPanel
		// alone starts visible and the other three start Collapsed. Whatever switches sections
		// must keep only one of them visible, or they draw on top of each other.
		SetPanel.Children.Add(BuildFieldsPanel());
		SetPanel.Children.Add(BuildVariablesPanel());
		SetPanel.Children.Add(BuildParametersPanel());
		SetPanel.Children.Add(BuildFilterPanel());

		return SetPanel;
	}

	private Grid BuildFieldsPanel()
	{
		FieldsPanel = new Grid { Name = "FieldsPanel", RowSpacing = 6 };
		FieldsPanel.RowDefinitions.Add(StarRow());
		FieldsPanel.RowDefinitions.Add(AutoRow());
		// Row 2 refers to SetPanel's star row, below the name and entity boxes and the selector
		// bar.
		Grid.SetRow(FieldsPanel, 2);

		FieldsList = StyledListView("FieldsList");
		Grid.SetRow(FieldsList, 0);
		FieldsPanel.Children.Add(FieldsList);

		var addComputed = new Button { Content = "Add computed field" };
		AutomationProperties.SetAutomationId(addComputed, "QueryDefinitionEditorAddComputedFieldButton");
		Grid.SetRow(addComputed, 1);
		addComputed.Click += AddComputedField_Click;
		FieldsPanel.Children.Add(addComputed);

		return FieldsPanel;
	}

	private Grid BuildVariablesPanel()
	{
		VariablesPanel = new Grid { Name = "VariablesPanel", RowSpacing = 6, Visibility = Visibility.Collapsed };
		VariablesPanel.RowDefinitions.Add(AutoRow());
		VariablesPanel.RowDefinitions.Add(StarRow());
		VariablesPanel.RowDefinitions.Add(AutoRow());
		Grid.SetRow(VariablesPanel, 2);

		var hint = HintText();
		hint.Text = "A variable is a value worked out once per row and read by name — from a computed field, another variable, or the filter on computed values. It is not a column a report can bind.";
		Grid.SetRow(hint, 0);
		VariablesPanel.Children.Add(hint);

		VariablesList = StyledListView("VariablesList");
		// SelectionMode None means rows in this list cannot be selected, so it holds content only.
		// The same holds for ParametersList.
		VariablesList.SelectionMode = ListViewSelectionMode.None;
		Grid.SetRow(VariablesList, 1);
		VariablesPanel.Children.Add(VariablesList);

		var addVariable = new Button { Content = "Add variable" };
		AutomationProperties.SetAutomationId(addVariable, "QueryDefinitionEditorAddVariableButton");
		Grid.SetRow(addVariable, 2);
		addVariable.Click += AddVariable_Click;
		VariablesPanel.Children.Add(addVariable);

		return VariablesPanel;
	}

	private Grid BuildParametersPanel()
	{
		ParametersPanel = new Grid { Name = "ParametersPanel", RowSpacing = 6, Visibility = Visibility.Collapsed };
		ParametersPanel.RowDefinitions.Add(AutoRow());
		ParametersPanel.RowDefinitions.Add(StarRow());
		ParametersPanel.RowDefinitions.Add(AutoRow());
		Grid.SetRow(ParametersPanel, 2);

		// Unlike the variables hint, this hint gets no text here. It stays empty until code
		// assigns its Text. FilterHint and SortHint are built the same way.
		ParametersHint = HintText();
		ParametersHint.Name = "ParametersHint";
		Grid.SetRow(ParametersHint, 0);
		ParametersPanel.Children.Add(ParametersHint);

		ParametersList = StyledListView("ParametersList");
		ParametersList.SelectionMode = ListViewSelectionMode.None;
		Grid.SetRow(ParametersList, 1);
		ParametersPanel.Children.Add(ParametersList);

		var addParameter = new Button { Content = "Add parameter" };
		AutomationProperties.SetAutomationId(addParameter, "QueryDefinitionEditorAddParameterButton");
		Grid.SetRow(addParameter, 2);
		addParameter.Click += AddParameter_Click;
		ParametersPanel.Children.Add(addParameter);

		return ParametersPanel;
	}

	private ScrollViewer BuildFilterPanel()
	{
		var stack = new StackPanel { Spacing = 8, Padding = new Thickness(0, 0, 12, 0) };

		stack.Children.Add(SectionHeader("Filter"));

		FilterHint = HintText();
		FilterHint.Name = "FilterHint";
		stack.Children.Add(FilterHint);

		BaseFilterEditor = new FilterGroupEditor { Name = "BaseFilterEditor" };
		// The base filter, the row filter and the sort editor all raise their Changed events into
		// the single FilterEditor_Changed handler. Within that handler, only the sender tells
		// which one changed.
		BaseFilterEditor.Changed += FilterEditor_Changed;
		stack.Children.Add(BaseFilterEditor);

		// The header, hint and editor for filtering on computed values are grouped in one named
		// panel, apart from the base filter. The top margin of 10 separates it from the editor
		// above.
		RowFilterSection = new StackPanel { Name = "RowFilterSection", Spacing = 8, Margin = new Thickness(0, 10, 0, 0) };
		RowFilterSection.Children.Add(SectionHeader("Filter on computed values"));
		var rowFilterHint = HintText();
		rowFilterHint.Text = "Tests this set's computed columns and variables by name, row by row, before any grouping. An empty value still passes 'does not equal' — add 'is not empty' to drop it.";
		RowFilterSection.Children.Add(rowFilterHint);
		RowFilterEditor = new FilterGroupEditor { Name = "RowFilterEditor" };
		RowFilterEditor.Changed += FilterEditor_Changed;
		RowFilterSection.Children.Add(RowFilterEditor);
		stack.Children.Add(RowFilterSection);

		var sortHeader = SectionHeader("Sort order");
		sortHeader.Margin = new Thickness(0, 10, 0, 0);
		stack.Children.Add(sortHeader);

		SortHint = HintText();
		SortHint.Name = "SortHint";
		stack.Children.Add(SortHint);

		SortEditor = new SortListEditor { Name = "SortEditor" };
		SortEditor.Changed += FilterEditor_Changed;
		stack.Children.Add(SortEditor);

		// The filter, row-filter and sort stack scrolls only vertically inside row 2. With
		// horizontal scrolling disabled, the stack is measured at the panel's width, so the
		// wrapping hints break into lines instead of running off to the side.
		FilterPanel = new ScrollViewer
		{
			Name = "FilterPanel",
			Visibility = Visibility.Collapsed,
			Content = stack,
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
			HorizontalScrollMode = ScrollMode.Disabled,
		};
		Grid.SetRow(FilterPanel, 2);

		return FilterPanel;
	}

	private Grid BuildPickerColumn()
	{
		// The relation panel sits in row 0, the "Add a field" header in row 1, and the field
		// picker fills the star row 2.
		var column = new Grid { RowSpacing = 8 };
		column.RowDefinitions.Add(AutoRow());
		column.RowDefinitions.Add(AutoRow());
		column.RowDefinitions.Add(StarRow());
		Grid.SetColumn(column, 2);

		RelationPanel = new StackPanel { Name = "RelationPanel", Spacing = 8 };
		Grid.SetRow(RelationPanel, 0);

		ParentSetBox = FieldComboBox("ParentSetBox", "Parent set");
		ParentSetBox.SelectionChanged += ParentSet_SelectionChanged;
		RelationPanel.Children.Add(ParentSetBox);

		// Parent column and child path split the width evenly, and both feed Relation_TextChanged.
		var relationColumns = new Grid { ColumnSpacing = 8 };
		relationColumns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		relationColumns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

		ParentColumnBox = FieldTextBox("ParentColumnBox", "Parent column");
		Grid.SetColumn(ParentColumnBox, 0);
		ParentColumnBox.TextChanged += Relation_TextChanged;
		relationColumns.Children.Add(ParentColumnBox);

		ChildPathBox = FieldTextBox("ChildPathBox", "Child path");
		Grid.SetColumn(ChildPathBox, 1);
		ChildPathBox.TextChanged += Relation_TextChanged;
		relationColumns.Children.Add(ChildPathBox);

		RelationPanel.Children.Add(relationColumns);
		column.Children.Add(RelationPanel);

		var pickerHeader = SectionHeader("Add a field");
		Grid.SetRow(pickerHeader, 1);
		column.Children.Add(pickerHeader);

		// The scroller and the spinner share the host's single cell. The spinner is added second,
		// so it draws centred above the picker tree.
		var pickerHost = new Grid();
		Grid.SetRow(pickerHost, 2);

		PickerTree = new StackPanel { Name = "PickerTree" };
		pickerHost.Children.Add(new ScrollViewer
		{
			Content = PickerTree,
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
			HorizontalScrollMode = ScrollMode.Disabled,
		});

		// The spinner starts both inactive and Collapsed. Showing it takes setting IsActive and
		// Visibility together.
		PickerSpinner = new ProgressRing
		{
			Name = "PickerSpinner",
			Width = 24,
			Height = 24,
			HorizontalAlignment = HorizontalAlignment.Center,
			VerticalAlignment = VerticalAlignment.Center,
			IsActive = false,
			Visibility = Visibility.Collapsed,
		};
		pickerHost.Children.Add(PickerSpinner);

		column.Children.Add(pickerHost);

		return column;
	}

	private StackPanel BuildFooter()
	{
		var footer = new StackPanel { Spacing = 8 };
		Grid.SetRow(footer, 3);

		// The error bar starts closed and sits above the action bar. IsClosable lets the user
		// dismiss it once it has been opened.
		ErrorBar = new InfoBar
		{
			Name = "ErrorBar",
			IsOpen = false,
			Severity = InfoBarSeverity.Error,
			IsClosable = true,
		};
		footer.Children.Add(ErrorBar);

		// Delete is shown with its own confirmation title and message, set here. Save, cancel and
		// delete requests each go to their own handler.
		ActionBar = new EditorActionBar
		{
			Name = "ActionBar",
			ShowDelete = true,
			DeleteConfirmTitle = "Delete query definition",
			DeleteConfirmMessage = "Reports bound to this definition will stop rendering. Delete it?",
		};
		ActionBar.SaveRequested += ActionBar_SaveRequested;
		ActionBar.CancelRequested += ActionBar_CancelRequested;
		ActionBar.DeleteRequested += ActionBar_DeleteRequested;
		footer.Children.Add(ActionBar);

		return footer;
	}

	private static RowDefinition AutoRow() => new RowDefinition { Height = GridLength.Auto };

	private static RowDefinition StarRow() => new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };

	/// <summary>
	/// A missing key and a resource that is not a Style both give null. The control then keeps its
	/// default style instead of failing.
	/// </summary>
	private static Style LookupStyle(string key) =>
		Application.Current.Resources.TryGetValue(key, out var value) ? value as Style : null;

	private static TextBlock SectionHeader(string text) =>
		new TextBlock { Text = text, Style = LookupStyle("GaltaroListSectionHeaderTextStyle") };

	private static TextBlock FieldLabel(string text) =>
		new TextBlock { Text = text, Style = LookupStyle("GaltaroFieldLabelStyle") };

	/// <summary>
	/// Hints use no resource style. Their look is fixed here: wrapped text, 12-point font and 70%
	/// opacity.
	/// </summary>
	private static TextBlock HintText() =>
		new TextBlock { TextWrapping = TextWrapping.Wrap, Opacity = 0.7, FontSize = 12 };

	/// <summary>
	/// The header is a TextBlock built by FieldLabel, not a plain string, so each label gets
	/// GaltaroFieldLabelStyle.
	/// </summary>
	private static TextBox FieldTextBox(string name, string label) =>
		new TextBox { Name = name, Header = FieldLabel(label), Style = LookupStyle("GaltaroFieldTextBoxStyle") };

	private static ComboBox FieldComboBox(string name, string label) =>
		new ComboBox
		{
			Name = name,
			HorizontalAlignment = HorizontalAlignment.Stretch,
			Header = FieldLabel(label),
			Style = LookupStyle("GaltaroFieldComboBoxStyle"),
		};

	/// <summary>
	/// The style is set as ItemContainerStyle, so it applies to each row's container, not to the
	/// list itself.
	/// </summary>
	private static ListView StyledListView(string name) =>
		new ListView { Name = name, ItemContainerStyle = LookupStyle("GaltaroListViewItemStyle") };
}
