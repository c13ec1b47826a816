// One mapping row: mapping target, where the value comes from, and how it's
// cleaned up.

using System.Linq;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// Builds one grid row of editors for a single target field and turns the user's choices back into
/// an ImportFieldMappingDto through Collect. The constructor seeds every control from the saved
/// mapping, resolved against the current file's columns.
/// </summary>
internal sealed class MappingRowView
{
	/// <summary>
	/// Holds six columns: label, source, column picker, fixed value, cleanups and the optional
	/// value-table button.
	/// </summary>
	public Microsoft.UI.Xaml.Controls.Grid Root { get; }

	/// <summary>
	/// The first four grid columns have fixed widths, while the last two size to their content; the
	/// source combo also borrows LabelWidth as its own width.
	/// </summary>
	private const double LabelWidth = 140;
	private const double SourceWidth = 150;
	private const double ColumnWidth = 180;
	private const double FixedWidth = 180;

	private readonly Galtaro.Data.Dto.Import.ImportTargetFieldDto _field;
	/// <summary>
	/// Kept so that ValueTableText and Collect read this object's ValueMap, including whatever the
	/// value-table editor leaves in it.
	/// </summary>
	private readonly Galtaro.Data.Dto.Import.ImportFieldMappingDto _mapping;
	private readonly System.Collections.Generic.IReadOnlyList<string> _columns;
	private readonly Microsoft.UI.Xaml.Controls.ComboBox _source;
	/// <summary>
	/// Only one of _singleColumn and _multiColumn is created, depending on whether the field is
	/// MultiLookup; the other stays null, and Collect and UpdateMultiColumnText both rely on that.
	/// </summary>
	private readonly Microsoft.UI.Xaml.Controls.ComboBox _singleColumn;
	private readonly Microsoft.UI.Xaml.Controls.DropDownButton _multiColumn;
	/// <summary>
	/// Empty unless the field is MultiLookup; each box's Tag holds its column's index in _columns.
	/// </summary>
	private readonly System.Collections.Generic.List<Microsoft.UI.Xaml.Controls.CheckBox> _columnChecks = new();
	private readonly Microsoft.UI.Xaml.FrameworkElement _columnHost;
	private readonly Microsoft.UI.Xaml.FrameworkElement _fixedHost;
	/// <summary>
	/// Reader returned by FixedEditor; it yields the typed text for plain fields and option ids for
	/// lookups.
	/// </summary>
	private readonly System.Func<(string Text, System.Collections.Generic.List<int> LookupIds)> _readFixed;
	private readonly System.Collections.Generic.List<(Galtaro.Data.Dto.Import.ImportTransformEnum Transform, Microsoft.UI.Xaml.Controls.CheckBox Box)> _transforms = new();

	/// <summary>
	/// Item order here is the source combo's item order, so a SelectedIndex maps straight back to
	/// an entry.
	/// </summary>
	private static readonly (string Name, Galtaro.Data.Dto.Import.ImportFieldSourceEnum Source)[] Sources =
	{
		("Not mapped", Galtaro.Data.Dto.Import.ImportFieldSourceEnum.NotMapped),
		("From column", Galtaro.Data.Dto.Import.ImportFieldSourceEnum.Column),
		("Fixed value", Galtaro.Data.Dto.Import.ImportFieldSourceEnum.FixedValue),
		("Column, else fixed", Galtaro.Data.Dto.Import.ImportFieldSourceEnum.ColumnOrFixedValue),
	};

	private static readonly (Galtaro.Data.Dto.Import.ImportTransformEnum Transform, string Label)[] TextTransforms =
	{
		(Galtaro.Data.Dto.Import.ImportTransformEnum.Trim, "Trim spaces"),
		(Galtaro.Data.Dto.Import.ImportTransformEnum.Upper, "UPPER CASE"),
		(Galtaro.Data.Dto.Import.ImportTransformEnum.Lower, "lower case"),
		(Galtaro.Data.Dto.Import.ImportTransformEnum.TitleCase, "Title Case"),
		(Galtaro.Data.Dto.Import.ImportTransformEnum.PhoneDigits, "Phone digits only"),
	};

	private static readonly (Galtaro.Data.Dto.Import.ImportTransformEnum Transform, string Label)[] NumberTransforms =
	{
		(Galtaro.Data.Dto.Import.ImportTransformEnum.Trim, "Trim spaces"),
		(Galtaro.Data.Dto.Import.ImportTransformEnum.Round2, "Round to 2 decimals"),
	};

	public MappingRowView(Galtaro.Data.Dto.Import.ImportTargetFieldDto field, Galtaro.Data.Dto.Import.ImportFieldMappingDto mapping, System.Collections.Generic.IReadOnlyList<string> columns, ImportControl owner)
	{
		_field = field;
		_mapping = mapping;
		_columns = columns;
		Root = NewRowGrid();

		var label = new Microsoft.UI.Xaml.Controls.TextBlock
		{
			Text = field.IsRequired ? field.Label + " *" : field.Label,
			VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center,
			TextTrimming = Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,
		};
		Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(label, field.IsRequired ? field.Label + ": required for a new record (from the file or a fixed value)" : field.Label);
		Add(label, 0);

		var source = new Microsoft.UI.Xaml.Controls.ComboBox
		{
			ItemsSource = Sources.Select(s => s.Name).ToList(),
			Width = LabelWidth,
		};
		// FindIndex gives -1 when the saved source isn't listed, and the Max clamps that to 0, so
		// such a mapping opens as "Not mapped".
		source.SelectedIndex = System.Math.Max(0, System.Array.FindIndex(Sources, s => s.Source == mapping.Source));
		source.SelectionChanged += (_, _) => UpdateEnabled();
		_source = source;
		Add(source, 1);

		// Saved columns are re-resolved against this file's headers, so columns that have gone
		// missing come back empty rather than pointing at the wrong data.
		var existingColumns = ImportColumns(mapping, columns);

		if (field.Type == Galtaro.Data.Dto.Import.ImportFieldTypeEnum.MultiLookup)
		{
			var panel = new Microsoft.UI.Xaml.Controls.StackPanel { Spacing = 4, Padding = new Microsoft.UI.Xaml.Thickness(8) };
			// The tuple carries each column's position, which goes into Tag so Collect can recover
			// the index.
			foreach (var (name, i) in columns.Select((c, i) => (c, i)))
			{
				var check = new Microsoft.UI.Xaml.Controls.CheckBox
				{
					Content = name,
					IsChecked = existingColumns.Contains(i),
					Tag = i,
					MinWidth = 0,
				};
				check.Click += (_, _) => UpdateMultiColumnText();
				_columnChecks.Add(check);
				panel.Children.Add(check);
			}
			_multiColumn = new Microsoft.UI.Xaml.Controls.DropDownButton
			{
				Width = 170,
				Flyout = new Microsoft.UI.Xaml.Controls.Flyout
				{
					Content = new Microsoft.UI.Xaml.Controls.ScrollViewer { Content = panel, MaxHeight = 360 },
				},
			};
			UpdateMultiColumnText();
			_columnHost = _multiColumn;
		}
		else
		{
			var single = new Microsoft.UI.Xaml.Controls.ComboBox
			{
				ItemsSource = new System.Collections.Generic.List<string> { "(choose a column)" }.Concat(columns).ToList(),
				Width = 170,
			};
			// Item 0 is the placeholder, so columns are shifted by one; a saved column at index 2
			// selects item 3. Only the first resolved column is used here.
			single.SelectedIndex = existingColumns.Count > 0 ? existingColumns[0] + 1 : 0;
			_singleColumn = single;
			_columnHost = single;
		}
		Add(_columnHost, 2);

		(_fixedHost, _readFixed) = FixedEditor(field, mapping);
		Add(_fixedHost, 3);

		// Integer and Decimal fields get the number cleanups; every other type gets the text
		// cleanups.
		var transforms = field.Type is Galtaro.Data.Dto.Import.ImportFieldTypeEnum.Integer or Galtaro.Data.Dto.Import.ImportFieldTypeEnum.Decimal ? NumberTransforms : TextTransforms;
		var panelT = new Microsoft.UI.Xaml.Controls.StackPanel { Spacing = 4, Padding = new Microsoft.UI.Xaml.Thickness(8) };
		// A mapping that is still unmapped and has no cleanups gets defaults: Trim and Round2 for
		// Decimal, only Trim otherwise (Integer included). A saved cleanup that isn't in this
		// field's list gets no box, so Collect drops it.
		var selected = mapping.Source == Galtaro.Data.Dto.Import.ImportFieldSourceEnum.NotMapped && mapping.Transforms.Count == 0
			? field.Type == Galtaro.Data.Dto.Import.ImportFieldTypeEnum.Decimal ? new System.Collections.Generic.List<Galtaro.Data.Dto.Import.ImportTransformEnum> { Galtaro.Data.Dto.Import.ImportTransformEnum.Trim, Galtaro.Data.Dto.Import.ImportTransformEnum.Round2 } : new System.Collections.Generic.List<Galtaro.Data.Dto.Import.ImportTransformEnum> { Galtaro.Data.Dto.Import.ImportTransformEnum.Trim }
			: mapping.Transforms;
		foreach (var (transform, label2) in transforms)
		{
			var check = new Microsoft.UI.Xaml.Controls.CheckBox { Content = label2, IsChecked = selected.Contains(transform), MinWidth = 0 };
			_transforms.Add((transform, check));
			panelT.Children.Add(check);
		}
		var button = new Microsoft.UI.Xaml.Controls.DropDownButton
		{
			Content = "Cleanups",
			Flyout = new Microsoft.UI.Xaml.Controls.Flyout { Content = panelT },
		};
		Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(button, "Applied to the file's values before they're checked");
		Add(button, 4);

		if (field.Type is Galtaro.Data.Dto.Import.ImportFieldTypeEnum.Lookup or Galtaro.Data.Dto.Import.ImportFieldTypeEnum.MultiLookup)
		{
			// Which list entry a file value names, overriding match-by-name: one
			// file gives "TX" and our states are "TX - Texas".
			var values = new Microsoft.UI.Xaml.Controls.Button { Content = ValueTableText() };
			Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(values, "File values that name a list entry differently");
			values.Click += async (_, _) =>
			{
				// The stored mapping is passed rather than a Collect result, and the button label
				// is recounted from its ValueMap once the edit finishes.
				await owner.EditValueTableAsync(field, _mapping);
				values.Content = ValueTableText();
			};
			Add(values, 5);
		}

		// Sets the initial visibility of the column and fixed editors, since SelectionChanged does
		// not fire for the index set above.
		UpdateEnabled();
	}

	/// <summary>
	/// Uses the same six-column grid as each row so the captions line up; the last two captions are
	/// blank because those columns hold buttons. It assumes the caption style exists in the
	/// application resources.
	/// </summary>
	public static Microsoft.UI.Xaml.Controls.Grid HeaderRow()
	{
		var grid = NewRowGrid();
		var style = (Microsoft.UI.Xaml.Style)Microsoft.UI.Xaml.Application.Current.Resources["GaltaroCaptionTextStyle"];
		string[] headers = { "Field", "Value comes from", "Column", "Fixed value", "", "" };
		for (var i = 0; i < headers.Length; i++)
		{
			var header = new Microsoft.UI.Xaml.Controls.TextBlock { Text = headers[i], Style = style };
			Microsoft.UI.Xaml.Controls.Grid.SetColumn(header, i);
			grid.Children.Add(header);
		}
		return grid;
	}

	/// <summary>The mapping as the user has it set.</summary>
	public Galtaro.Data.Dto.Import.ImportFieldMappingDto Collect()
	{
		// A SelectedIndex of -1 is clamped to 0, so a cleared combo reads as "Not mapped".
		var source = Sources[System.Math.Max(0, _source.SelectedIndex)].Source;
		var usesColumn = source is Galtaro.Data.Dto.Import.ImportFieldSourceEnum.Column or Galtaro.Data.Dto.Import.ImportFieldSourceEnum.ColumnOrFixedValue;
		var usesFixed = source is Galtaro.Data.Dto.Import.ImportFieldSourceEnum.FixedValue or Galtaro.Data.Dto.Import.ImportFieldSourceEnum.ColumnOrFixedValue;

		var columnIndexes = new System.Collections.Generic.List<int>();
		if (usesColumn)
		{
			// SelectedIndex 0 is the placeholder and adds nothing; item 3 becomes column 2.
			if (_singleColumn is { SelectedIndex: > 0 } single)
			{
				columnIndexes.Add(single.SelectedIndex - 1);
			}
			// Adds nothing for single-column fields because _columnChecks is empty; for
			// MultiLookup, the indexes follow file column order, not the order of clicks.
			columnIndexes.AddRange(_columnChecks.Where(c => c.IsChecked == true).Select(c => (int)c.Tag));
		}

		// When the source doesn't use a fixed value, any fixed text or ids in the editor are
		// discarded, leaving null and an empty list.
		var (fixedValue, lookupIds) = usesFixed ? _readFixed() : (null, new System.Collections.Generic.List<int>());

		return new Galtaro.Data.Dto.Import.ImportFieldMappingDto
		{
			FieldKey = _field.Key,
			Source = source,
			ColumnNames = columnIndexes.Select(i => _columns[i]).ToList(),
			ColumnIndexes = columnIndexes,
			FixedValue = fixedValue,
			FixedLookupIds = lookupIds,
			Transforms = _transforms.Where(t => t.Box.IsChecked == true).Select(t => t.Transform).ToList(),
			ValueMap = _mapping.ValueMap,
		};
	}

	/// <summary>
	/// Hides the column picker or the fixed editor when the chosen source doesn't use it; "Column,
	/// else fixed" shows both.
	/// </summary>
	private void UpdateEnabled()
	{
		var source = Sources[System.Math.Max(0, _source.SelectedIndex)].Source;
		_columnHost.Visibility = source is Galtaro.Data.Dto.Import.ImportFieldSourceEnum.Column or Galtaro.Data.Dto.Import.ImportFieldSourceEnum.ColumnOrFixedValue ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
		_fixedHost.Visibility = source is Galtaro.Data.Dto.Import.ImportFieldSourceEnum.FixedValue or Galtaro.Data.Dto.Import.ImportFieldSourceEnum.ColumnOrFixedValue ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
	}

	/// <summary>
	/// Does nothing for single-column fields; otherwise it shows the checked column names in file
	/// order, or a prompt when none are checked.
	/// </summary>
	private void UpdateMultiColumnText()
	{
		if (_multiColumn == null)
		{
			return;
		}
		var picked = _columnChecks.Where(c => c.IsChecked == true).Select(c => (string)c.Content).ToList();
		_multiColumn.Content = picked.Count == 0 ? "(choose columns)" : string.Join(", ", picked);
	}

	private string ValueTableText() => _mapping.ValueMap.Count == 0 ? "Value table" : $"Value table ({_mapping.ValueMap.Count})";

	/// <summary>
	/// Resolves each saved entry by name first (ignoring case) and falls back to the saved index
	/// only if it is inside this file's range. Example: names ["Email"] with indexes [4] against
	/// columns ["Name","EMAIL"] gives [1]; against three unrelated columns, index 4 is out of range
	/// and the entry is dropped.
	/// </summary>
	private static System.Collections.Generic.List<int> ImportColumns(Galtaro.Data.Dto.Import.ImportFieldMappingDto mapping, System.Collections.Generic.IReadOnlyList<string> columns)
	{
		var result = new System.Collections.Generic.List<int>();
		// Walks to the longer of the two lists, so entries that have only a name or only an index
		// still count.
		for (var index = 0; index < System.Math.Max(mapping.ColumnNames.Count, mapping.ColumnIndexes.Count); index++)
		{
			var name = index < mapping.ColumnNames.Count ? mapping.ColumnNames[index] : null;
			var byName = name == null ? -1 : columns.ToList().FindIndex(c => string.Equals(c, name, System.StringComparison.OrdinalIgnoreCase));
			if (byName >= 0)
			{
				result.Add(byName);
			}
			else if (index < mapping.ColumnIndexes.Count && mapping.ColumnIndexes[index] >= 0 && mapping.ColumnIndexes[index] < columns.Count)
			{
				result.Add(mapping.ColumnIndexes[index]);
			}
		}
		// Removes duplicates where a name and an index land on the same column, keeping first-seen
		// order.
		return result.Distinct().ToList();
	}

	/// <summary>
	/// Returns the editor control and a reader over it. Lookup types report ids with null text, and
	/// other types report text with an empty id list.
	/// </summary>
	private static (Microsoft.UI.Xaml.FrameworkElement View, System.Func<(string Text, System.Collections.Generic.List<int> LookupIds)> Read) FixedEditor(Galtaro.Data.Dto.Import.ImportTargetFieldDto field, Galtaro.Data.Dto.Import.ImportFieldMappingDto mapping)
	{
		switch (field.Type)
		{
			case Galtaro.Data.Dto.Import.ImportFieldTypeEnum.Lookup:
				{
					var combo = new Microsoft.UI.Xaml.Controls.ComboBox { ItemsSource = field.LookupOptions, DisplayMemberPath = nameof(Galtaro.Data.Dto.Import.ImportLookupOptionDto.Name), Width = 170, PlaceholderText = "Pick one" };
					// Picks the first option whose id was saved; with no match, the combo stays
					// empty and shows its placeholder.
					combo.SelectedItem = field.LookupOptions.FirstOrDefault(o => mapping.FixedLookupIds.Contains(o.Id));
					return (combo, () => combo.SelectedItem is Galtaro.Data.Dto.Import.ImportLookupOptionDto picked
						? ((string)null!, new System.Collections.Generic.List<int> { picked.Id })
						: ((string)null!, new System.Collections.Generic.List<int>()));
				}
			case Galtaro.Data.Dto.Import.ImportFieldTypeEnum.MultiLookup:
				{
					var checks = new System.Collections.Generic.List<(int Id, Microsoft.UI.Xaml.Controls.CheckBox Box)>();
					var panel = new Microsoft.UI.Xaml.Controls.StackPanel { Spacing = 4, Padding = new Microsoft.UI.Xaml.Thickness(8) };
					foreach (var option in field.LookupOptions)
					{
						var check = new Microsoft.UI.Xaml.Controls.CheckBox { Content = option.Name, IsChecked = mapping.FixedLookupIds.Contains(option.Id), MinWidth = 0 };
						checks.Add((option.Id, check));
						panel.Children.Add(check);
					}
					var button = new Microsoft.UI.Xaml.Controls.DropDownButton
					{
						Width = 170,
						Flyout = new Microsoft.UI.Xaml.Controls.Flyout { Content = new Microsoft.UI.Xaml.Controls.ScrollViewer { Content = panel, MaxHeight = 360 } },
					};
					// Keeps the button label in step with the number of checked options.
					void Text()
					{
						var count = checks.Count(c => c.Box.IsChecked == true);
						button.Content = count > 0 ? $"{count} picked" : "(pick)";
					}
					foreach (var (_, box) in checks)
					{
						box.Click += (_, _) => Text();
					}
					Text();
					return (button, () => (null, checks.Where(c => c.Box.IsChecked == true).Select(c => c.Id).ToList()));
				}
			case Galtaro.Data.Dto.Import.ImportFieldTypeEnum.Boolean:
				{
					var combo = new Microsoft.UI.Xaml.Controls.ComboBox
					{
						ItemsSource = new System.Collections.Generic.List<string> { "Yes", "No" },
						Width = 170,
					};
					// Only the exact strings "true" and "false" select an item; anything else
					// (including "True") leaves no selection, which reads back as null.
					combo.SelectedIndex = mapping.FixedValue == "false" ? 1 : mapping.FixedValue == "true" ? 0 : -1;
					return (combo, () => ((string? Text, System.Collections.Generic.List<int> LookupIds))(combo.SelectedIndex switch { 0 => ("true", new System.Collections.Generic.List<int>()), 1 => ("false", new System.Collections.Generic.List<int>()), _ => (null, new System.Collections.Generic.List<int>()) }));
				}
			default:
				{
					var box = new Microsoft.UI.Xaml.Controls.TextBox { Text = mapping.FixedValue ?? string.Empty, Width = 170, PlaceholderText = "Same for every row" };
					// Whitespace-only text counts as no value; any other text is returned exactly
					// as typed, untrimmed.
					return (box, () => (string.IsNullOrWhiteSpace(box.Text) ? null : box.Text, new System.Collections.Generic.List<int>()));
				}
		}
	}

	/// <summary>
	/// Six columns, matching the column numbers passed to Add and the six header captions.
	/// </summary>
	private static Microsoft.UI.Xaml.Controls.Grid NewRowGrid()
	{
		var grid = new Microsoft.UI.Xaml.Controls.Grid { ColumnSpacing = 8 };
		foreach (var width in new[] { LabelWidth, SourceWidth, ColumnWidth, FixedWidth })
		{
			grid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = new Microsoft.UI.Xaml.GridLength(width) });
		}
		grid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = Microsoft.UI.Xaml.GridLength.Auto });
		grid.ColumnDefinitions.Add(new Microsoft.UI.Xaml.Controls.ColumnDefinition { Width = Microsoft.UI.Xaml.GridLength.Auto });
		return grid;
	}

	/// <summary>
	/// Vertical centring lines up controls of different heights within the row.
	/// </summary>
	private void Add(Microsoft.UI.Xaml.FrameworkElement element, int column)
	{
		Microsoft.UI.Xaml.Controls.Grid.SetColumn(element, column);
		element.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center;
		Root.Children.Add(element);
	}
}
