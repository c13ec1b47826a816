using System.Collections.Immutable;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

/// A structural editor for one query's sets — its root fields, parameters, the filter either way, ordering,
/// variables, and the relation of a set to the set it chains after.
public sealed partial class QueryDefinitionEditorControl : UserControl
{
	async Task SuggestRelationAsync()
	{
		var set = Current;
		if (set == null || string.IsNullOrEmpty(set.ParentSetName) || string.IsNullOrEmpty(set.RootEntity))
			return;
		var parent = _sets.FirstOrDefault(s => string.Equals(s.Name, set.ParentSetName, StringComparison.OrdinalIgnoreCase));
		if (parent == null || string.IsNullOrEmpty(parent.RootEntity))
			return;
		try
		{
			var suggestion = await Api.GetRelationAsync(parent.RootEntity, set.RootEntity);
			if (suggestion == null || string.IsNullOrEmpty(suggestion.ChildPath))
				return;
			// Writing the boxes would raise Relation_TextChanged, which marks the set dirty and
			// rewrites it from the box text; the flag keeps that handler out while both are set
			// here.
			_loading = true;
			try
			{
				set.ChildPath = suggestion.ChildPath;
				ChildPathBox.Text = suggestion.ChildPath;
				// The suggestion names the parent's column by its source path; if the parent set
				// already selects that path, the relation must use the output column name it was
				// given there, otherwise the raw path is kept.
				var fk = parent.Fields.FirstOrDefault(f => string.Equals(f.SourcePath, suggestion.ParentColumn, StringComparison.OrdinalIgnoreCase));
				set.ParentColumn = fk?.ColumnName ?? suggestion.ParentColumn;
				ParentColumnBox.Text = set.ParentColumn ?? string.Empty;
			}
			finally { _loading = false; }
		}
		catch { /* optional — leave manual entry */ }
	}

	void Relation_TextChanged(object sender, TextChangedEventArgs e)
	{
		if (_loading || Current is not { } set) return;
		// Blank or whitespace-only text is stored as null, not as an empty string, so "no
		// relation" has a single form.
		set.ParentColumn = string.IsNullOrWhiteSpace(ParentColumnBox.Text) ? null : ParentColumnBox.Text;
		set.ChildPath    = string.IsNullOrWhiteSpace(ChildPathBox.Text)    ? null : ChildPathBox.Text;
		MarkDirty();
	}

	// ===== Field picker =====
	//
	// Start from a set's root and walk its relations. A reference to a related entity is a *branch* — expand
	// it to pick that entity's fields, as deep as the schema goes — and a branch back to the parent set's
	// entity is marked as the inverse parent. Branches load their fields the first time they expand, so a
	// wide schema is browsed, not loaded.

	async Task RefreshPickerAsync()
	{
		PickerTree.Children.Clear();
		if (Current is not { RootEntity: { Length: > 0 } } set) return;

		PickerSpinner.IsActive = true;
		PickerSpinner.Visibility = Visibility.Visible;
		try
		{
			// The root branch is populated eagerly and starts expanded; deeper branches wait for
			// Branch_Expanding.
			var root = NewBranch(set.RootEntity, set.RootEntity, "this set's root", Array.Empty<string>());
			root.IsExpanded = true;
			PickerTree.Children.Add(root);
			await PopulateBranchAsync(root, set.RootEntity, Array.Empty<string>());
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			PickerSpinner.IsActive = false;
			PickerSpinner.Visibility = Visibility.Collapsed;
		}
	}

	Expander NewBranch(string title, string entity, string? note, IReadOnlyList<string> path)
	{
		var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
		header.Children.Add(new TextBlock { Text = title, VerticalAlignment = VerticalAlignment.Center });
		// the entity, and a note on why the branch is where it is, sit beside the heading purely to inform
		var detail = string.Join(" · ",
			new[] { !string.Equals(title, entity, StringComparison.OrdinalIgnoreCase) ? entity : null, note }
			.Where(s => !string.IsNullOrEmpty(s)));
		if (detail.Length > 0)
			header.Children.Add(new TextBlock { Text = detail, FontSize = 11, Opacity = 0.6, VerticalAlignment = VerticalAlignment.Center });

		return new Expander
		{
			Header                  = header,
			HorizontalAlignment     = HorizontalAlignment.Stretch,
			HorizontalContentAlignment = HorizontalAlignment.Stretch,
			Content                 = new StackPanel(),
			Tag                     = new BranchState(entity, path),
		};
	}

	async Task PopulateBranchAsync(Expander branch, string entity, IReadOnlyList<string> path)
	{
		var body = (StackPanel)branch.Content;
		body.Children.Clear();
		var fields = await Api.GetFieldsAsync(entity);
		var parentEntity = ParentSetRootEntity();

		foreach (var f in fields)
		{
			if (f.IsCollection)
				// a collection is not a column of this row — bring it in as a related set, not as a field here
				body.Children.Add(new TextBlock { Text = f.Label + " — collection of " + f.TargetEntity + ", use a related set", FontSize = 11, Opacity = 0.5, Margin = new Thickness(0, 2, 0, 2), TextTrimming = TextTrimming.CharacterEllipsis });
			else if (f.IsNavigation)
			{
				// The path of a branch is the chain of navigation names from the root, e.g.
				// Product then ProductCategory gives ["Product", "ProductCategory"]; a field under
				// it becomes "Product.ProductCategory.Name".
				var childPath = path.Append(f.Name).ToList();
				// Only the parent set's root entity gets the note; with no parent set nothing is
				// marked.
				var hint = !string.IsNullOrEmpty(parentEntity) && string.Equals(f.TargetEntity, parentEntity, StringComparison.OrdinalIgnoreCase)
					? "inverse parent" : null;
				// A navigation without a target entity falls back to its label as the entity name.
				var child = NewBranch(f.Label, f.TargetEntity ?? f.Label, hint, childPath);
				child.Margin = new Thickness(12, 0, 0, 0);
				child.Expanding += Branch_Expanding;
				body.Children.Add(child);
			}
			else
				body.Children.Add(FieldRow(f, path));
		}
	}

	async void Branch_Expanding(Expander sender, ExpanderExpandingEventArgs args)
	{
		if (sender.Tag is not BranchState state || state.Loaded)
			return;
		// Marked loaded before the await so a second Expanding during the fetch does not populate
		// the branch twice; a failure clears the flag so the next expand retries.
		state.Loaded = true;
		try { await PopulateBranchAsync(sender, state.Entity, state.Path); }
		catch (Exception ex) { state.Loaded = false; ShowError(ex.Message); }
	}

	/// The root entity of the set this one chains after, for marking the inverse (child) branch.
	string? ParentSetRootEntity()
	{
		var name = Current?.ParentSetName;
		return name is { Length: > 0 }
			? _sets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))?.RootEntity
			: null;
	}

	Button FieldRow(ModelFieldInfo field, IReadOnlyList<string> path)
	{
		var grid = new Grid { ColumnSpacing = 8 };
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		var name = new TextBlock { Text = field.Label, TextTrimming = TextTrimming.CharacterEllipsis };
		var type = new TextBlock { Text = field.DataType.ToString(), FontSize = 11, Opacity = 0.6 };
		Grid.SetColumn(type, 1);
		grid.Children.Add(name);
		grid.Children.Add(type);

		// the whole row is the button
		var row = new Button
		{
			Style = (Style)Application.Current.Resources["GaltaroListRowButtonStyle"],
			Content = grid,
			Tag     = string.Join('.', path.Append(field.Name)),
		};
		row.Click += AddField_Click;
		return row;
	}

	void AddField_Click(object sender, RoutedEventArgs e)
	{
		if (sender is not FrameworkElement { Tag: string path } || Current is not { } set)
			return;
		// A path already selected is not added again; comparison ignores case.
		if (set.Fields.Any(f => string.Equals(f.SourcePath, path, StringComparison.OrdinalIgnoreCase)))
			return;
		// Only the last segment names the column, so "Product.ProductCategory.Name" becomes
		// "Name", deduplicated against existing columns.
		var name = path.Split('.').Last();                       // a navigation hop is not part of the name
		set.Fields.Add(new FieldEdit { SourcePath = path, ColumnName = UniqueColumnName(set, name) });
		MarkDirty();
	}

	/// <summary>
	/// <paramref name="preferred"/> if no column has that name, else the first of preferred2, preferred3, … that
	/// no column has.
	/// </summary>
	static string UniqueColumnName(SetEdit set, string preferred)
	{
		if (!set.Fields.Any(f => string.Equals(f.ColumnName, preferred, StringComparison.OrdinalIgnoreCase)))
			return preferred;
		// Unbounded, but it ends because the column list is finite; with Name and Name2 taken it
		// returns Name3. Number 1 is never used.
		for (int i = 2; ; i++)
		{
			var candidate = preferred + i;
			if (!set.Fields.Any(f => string.Equals(f.ColumnName, candidate, StringComparison.OrdinalIgnoreCase)))
				return candidate;
		}
	}

	void RemoveField_Click(object sender, RoutedEventArgs e)
	{
		if (sender is not FrameworkElement { Tag: FieldEdit f } || Current is not { } set)
			return;
		set.Fields.Remove(f);
		RefreshFilterSection();           // hide the filter when this removed the last declared root field
		MarkDirty();
	}

	// ===== Computed columns and variables =====

	async void EditField_Click(object sender, RoutedEventArgs e)
	{
		if (Current is not { } set || sender is not FrameworkElement { Tag: FieldEdit row })
			return;
		// The dialog edits a replacement row; the index is taken before awaiting so the new row
		// lands where the old one was, and a row removed meanwhile is not edited.
		var index = set.Fields.IndexOf(row);
		if (index < 0)
			return;
		var edited = await EditComputedValueAsync(set, row, isNew: false, isVariable: false);
		if (edited == null)
			return;
		set.Fields[index] = edited;
		ValuesChanged(set);
	}

	async void AddComputedField_Click(object sender, RoutedEventArgs e)
	{
		if (Current is not { } set)
			return;
		// A new computed column starts as a literal expression; cancelling the dialog adds
		// nothing.
		var row = new FieldEdit { Source = new QueryDefinitionField { Expression = new QueryExpression { Kind = QueryExpressionKind.Literal } } };
		var edited = await EditComputedValueAsync(set, row, isNew: true, isVariable: false);
		if (edited == null)
			return;
		set.Fields.Add(edited);
		ValuesChanged(set);
	}

	async void AddVariable_Click(object sender, RoutedEventArgs e)
	{
		if (Current is not { } set)
			return;
		var row = new FieldEdit { Source = new QueryDefinitionField { Expression = new QueryExpression { Kind = QueryExpressionKind.Literal } } };
		var edited = await EditComputedValueAsync(set, row, isNew: true, isVariable: true);
		if (edited == null)
			return;
		set.Variables.Add(edited);
		ValuesChanged(set);
	}

	async void EditVariable_Click(object sender, RoutedEventArgs e)
	{
		if (Current is not { } set || sender is not FrameworkElement { Tag: FieldEdit row })
			return;
		var index = set.Variables.IndexOf(row);
		if (index < 0)
			return;
		var edited = await EditComputedValueAsync(set, row, isNew: false, isVariable: true);
		if (edited == null)
			return;
		set.Variables[index] = edited;
		ValuesChanged(set);
	}

	void RemoveVariable_Click(object sender, RoutedEventArgs e)
	{
		if (sender is not FrameworkElement { Tag: FieldEdit row } || Current is not { } set)
			return;
		set.Variables.Remove(row);
		ValuesChanged(set);
	}

	/// A value row changed — a computed line, or a variable: the header counts, and what the set shows for a
	/// filter/sort/page token may have moved.
	void ValuesChanged(SetEdit set)
	{
		RefreshVariablesHeader();
		RefreshTokenFlags(set);
		RefreshFilterSection();
		MarkDirty();
	}

	void RefreshVariablesHeader()
	{
		var n = Current?.Variables.Count ?? 0;
		VariablesSection.Text = n == 0 ? "Variables" : $"Variables ({n})";
	}

	/// The selectable paths of an entity: plain fields by name, relations with a trailing dot to go on
	/// through them. Collections are left out. Fetched once per entity.
	async Task<IReadOnlyList<string>> PathsOfAsync(string entity)
	{
		if (string.IsNullOrWhiteSpace(entity))
			return Array.Empty<string>();
		if (!_rootFields.TryGetValue(entity, out var fields))
		{
			// A failed fetch is cached as an empty list, so this entity is not requested again and
			// offers no paths.
			try { fields = await Api.GetFieldsAsync(entity); }
			catch (Exception) { fields = new List<ModelFieldInfo>(); }
			_rootFields[entity] = fields;
		}
		// A relation ends in a dot so the suggestion reads as something to continue through, e.g.
		// "Customer." versus "Total".
		return fields.Where(f => !f.IsCollection).Select(f => f.IsNavigation ? f.Name + "." : f.Name).ToList();
	}

	static bool SameName(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

	/// True when the set reads the @token <paramref name="name"/> anywhere in its serialised shape.
	static bool UsesToken(QueryDefinitionSet set, string name)
		=> set != null && !string.IsNullOrWhiteSpace(name)
		   && JsonSerializer.Serialize(set).Contains("\"@" + name + "\"", StringComparison.OrdinalIgnoreCase);

	void SetSectionBar_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
	{
		var parameters = sender.SelectedItem == ParametersSection;
		var filter     = sender.SelectedItem == FilterSection;
		var variables  = sender.SelectedItem == VariablesSection;
		FieldsPanel.Visibility     = parameters || filter || variables ? Visibility.Collapsed : Visibility.Visible;
		VariablesPanel.Visibility  = variables  ? Visibility.Visible : Visibility.Collapsed;
		ParametersPanel.Visibility = parameters ? Visibility.Visible : Visibility.Collapsed;
		FilterPanel.Visibility     = filter     ? Visibility.Visible : Visibility.Collapsed;
	}

	/// The filter and sort hints and suggestion lists for the current set; the root entity's fields are
	/// fetched the first time they are missing, and this runs again once they arrive.
	void RefreshFilterSection()
	{
		if (Current is not { } set)
			return;
		var root = string.IsNullOrWhiteSpace(set.RootEntity) ? "the root table" : set.RootEntity;
		var grouped = set.Fields.Any(f => f.IsAggregate);
		var columns = set.Fields.Where(f => !string.IsNullOrWhiteSpace(f.ColumnName)).Select(f => f.ColumnName!);
		var variables = set.Variables.Select(v => v.ColumnName!);

		FilterHint.Text = $"The rows of {root} this set keeps, decided before anything is selected. A name is one of this set's columns or a field of {root} — it can be one the set does not select. "
			+ "Write @Name as the value to read a parameter; while that parameter is unanswered, the condition is skipped.";
		SortHint.Text = grouped
			? "This set is grouped, so it sorts by its own output columns."
			: "Sorts by fields of " + root + "; a path can go through a relation (Product.ProductCategory.Name). Empty means whatever order the database returns.";
		// The row filter stays visible while one is set, even after the last column is removed, so
		// an existing filter is never hidden.
		RowFilterSection.Visibility = set.RowFilter != null || columns.Any() || variables.Any() ? Visibility.Visible : Visibility.Collapsed;

		var sourcePaths = set.Fields.Where(f => !string.IsNullOrWhiteSpace(f.SourcePath)).Select(f => f.SourcePath!).ToList();
		var parameters = set.Parameters.Select(p => "@" + p.Parameter.Name).ToList();
		List<ModelFieldInfo>? rootFields = null;
		// Paths are only offered once the root entity's fields are cached; until then the lists
		// are empty and the fetch below fills the cache and calls this method again.
		var rootPaths = !string.IsNullOrEmpty(set.RootEntity) && _rootFields.TryGetValue(set.RootEntity, out rootFields)
			? rootFields.Where(f => !f.IsCollection && !f.IsNavigation).Select(f => f.Name).ToList()
			: new List<string>();

		// The base filter may name any root field, selected or not; the row filter sees only
		// output columns and variables, since it runs on the produced rows.
		BaseFilterEditor.FieldSuggestions = sourcePaths.Concat(rootPaths).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
		BaseFilterEditor.ValueSuggestions = parameters;
		RowFilterEditor.FieldSuggestions = variables.Concat(columns).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
		RowFilterEditor.ValueSuggestions = parameters;
		// A grouped set has only its output columns to sort by; otherwise sorting is by root
		// fields.
		SortEditor.Suggestions = grouped ? set.Fields.Select(f => f.ColumnName!).ToList() : rootPaths;

		// The fetch is fire-and-forget; it is started only when the cache had no entry, and a
		// failed fetch caches an empty list, so a missing schema is asked for once and does not
		// loop.
		if (rootFields == null && !string.IsNullOrWhiteSpace(set.RootEntity))
			_ = LoadRootFieldsAsync(set.RootEntity);
	}

	async Task LoadRootFieldsAsync(string entity)
	{
		try { _rootFields[entity] = await Api.GetFieldsAsync(entity); }
		catch (Exception) { _rootFields[entity] = new List<ModelFieldInfo>(); }
		// The user may have switched sets or changed the root while the fetch ran; only refresh
		// when the current set still reads from this entity.
		if (Current is { } set && SameName(set.RootEntity, entity))
			RefreshFilterSection();
	}

	void FilterEditor_Changed(object sender, EventArgs e)
	{
		if (_loading || Current is not { } set) return;
		// All three are rebuilt on any edit, since one handler serves every editor.
		set.Filter    = BaseFilterEditor.Build();
		set.RowFilter = RowFilterEditor.Build();
		set.OrderBy   = SortEditor.Build();
		RefreshTokenFlags(set);
		MarkDirty();
	}
}
