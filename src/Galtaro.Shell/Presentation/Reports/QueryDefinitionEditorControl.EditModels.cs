using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Toolkit.UI;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Edits one query definition: its tree of sets, their fields and variables, the prompted
/// parameters, the filters and the ordering.
/// </summary>
public sealed partial class QueryDefinitionEditorControl : UserControl
{
	/// <summary>One entity branch in the field picker.</summary>
	private sealed class BranchState
	{
		public BranchState(string entity, IReadOnlyList<string> path)
		{
			// The branch starts not loaded; Loaded is set once its children have been read.
			Entity = entity;
			Path = path;
		}

		/// <summary>The entity the branch carries.</summary>
		public string Entity { get; }

		/// <summary>The path from the root down to the branch.</summary>
		public IReadOnlyList<string> Path { get; }

		/// <summary>Whether the branch has been loaded yet.</summary>
		public bool Loaded { get; set; }
	}

	/// <summary>An observable copy of one set being edited.</summary>
	private sealed class SetEdit : INotifyPropertyChanged
	{
		private string _name = string.Empty;
		private string _rootEntity = string.Empty;

		public string Name
		{
			get => _name;
			set
			{
				// Subtitle is built from the name text, so its change is raised here too for bound
				// rows to refresh.
				_name = value;
				Raise(nameof(Name));
				Raise(nameof(Subtitle));
			}
		}

		public string RootEntity
		{
			get => _rootEntity;
			set
			{
				// The root entity leads the subtitle, so a change here raises Subtitle as well.
				_rootEntity = value;
				Raise(nameof(RootEntity));
				Raise(nameof(Subtitle));
			}
		}

		/// <summary>The set's fields.</summary>
		public ObservableCollection<FieldEdit> Fields { get; set; } = [];

		/// <summary>The set's variables.</summary>
		public ObservableCollection<FieldEdit> Variables { get; set; } = [];

		/// <summary>The set's prompted parameters.</summary>
		public ObservableCollection<ParameterEdit> Parameters { get; set; } = [];

		/// <summary>The ordering, kept as written and edited as a whole.</summary>
		public IReadOnlyList<QueryDefinitionSort> OrderBy { get; set; } = [];

		public QueryDefinitionSet Source { get; set; }

		/// <summary>The name of the set this one is a child of.</summary>
		public string ParentSetName { get; set; }

		/// <summary>The column this set joins on its parent.</summary>
		public string ParentColumn { get; set; }

		public string ChildPath { get; set; }

		/// <summary>The filter this set's rows are limited by.</summary>
		public FilterGroup Filter { get; set; }

		/// <summary>The filter applied to the returned rows.</summary>
		public FilterGroup RowFilter { get; set; }

		/// <summary>A one-line account of the set for the list.</summary>
		public string Subtitle => $"{RootEntity} · {Fields.Count} field{(Fields.Count == 1 ? string.Empty : "s")}";

		/// <summary>How far into the tree the set sits, which is what sets the indent of its row.</summary>
		public int Depth
		{
			get => _depth;
			set
			{
				// Indent is derived from Depth, so both are raised: depth 2 gives a left inset of
				// 28.
				_depth = value;
				Raise(nameof(Depth));
				Raise(nameof(Indent));
			}
		}

		private int _depth;

		/// <summary>The tree connector drawn on the set's row.</summary>
		public string Connector
		{
			get => _connector;
			set
			{
				_connector = value;
				Raise(nameof(Connector));
			}
		}

		private string _connector = string.Empty;

		/// <summary>The left edge its row is inset by, proportional to how deep it sits.</summary>
		public Thickness Indent => new(Depth * 14, 0, 0, 0);

		/// <summary>
		/// Subtitle counts Fields, and adding or removing a field raises nothing on the set, so
		/// this is called after such edits.
		/// </summary>
		public void RaiseSubtitle() => Raise(nameof(Subtitle));

		public event PropertyChangedEventHandler PropertyChanged;

		private void Raise(string p) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(p));
	}

	/// <summary>
	/// A parameter with its binding and its source of choices, as shown on its own row.
	/// </summary>
	private sealed partial record ParameterEdit(
		QueryParameter Parameter, QueryParameterBinding Binding,
		QueryParameterOptionSource OptionSource, bool UsedAsToken)
	{
		/// <summary>The name with its label, when the label differs from the name.</summary>
		public string Title =>
			!string.IsNullOrWhiteSpace(Parameter.Label) && !SameName(Parameter.Label!, Parameter.Name)
				? $"{Parameter.Name}  —  {Parameter.Label}"
				: Parameter.Name;

		/// <summary>Every way the parameter is used, in one line.</summary>
		public string Summary
		{
			get
			{
				var state = new List<string>();

				// Text and Unknown both show as "Text"; any other type falls back to its enum
				// name, so a new member still gets a label.
				state.Add(Parameter.DataType switch
				{
					FieldDataType.Date => "Date",
					FieldDataType.Boolean => "Yes/No",
					FieldDataType.Text or FieldDataType.Unknown => "Text",
					var other => other.ToString(),
				});

				if (Parameter.Required)
				{
					state.Add("required");
				}
				if (Parameter.IsMultiple)
				{
					state.Add("several values");
				}
				// A default made only of white space is left out, the same as having none.
				if (!string.IsNullOrWhiteSpace(Parameter.DefaultValue))
				{
					state.Add("default " + Parameter.DefaultValue);
				}

				// Choices come from the first source present: the option source's own values, then
				// its entity, then the parameter's plain options; only one of the three is ever
				// shown.
				if (OptionSource is { Values.Count: > 0 })
				{
					state.Add("choices: " + string.Join(", ", OptionSource.Values.Select(v => v.Label)));
				}
				else if (!string.IsNullOrWhiteSpace(OptionSource?.Entity))
				{
					state.Add("choices from " + OptionSource.Entity);
				}
				else if (Parameter.Options.Count > 0)
				{
					state.Add("choices: " + string.Join(", ", Parameter.Options));
				}

				// A binding with options outranks a target path, and with neither the parameter is
				// shown as a token or as filtering the column of its own name.
				if (Binding is { Options.Count: > 0 })
				{
					state.Add("a filter for each of " + string.Join(", ", Binding.Options.Select(o => o.Value)));
				}
				else if (Binding?.TargetPath is { Length: > 0 } target)
				{
					state.Add($"filters {target} {OperatorText(Binding.Operator)}");
				}
				else
				{
					// The "@" form is shown only when UsedAsToken is set; otherwise the
					// parameter's name is read as the column it filters.
					state.Add(UsedAsToken ? $"read as @{Parameter.Name} in a filter" : $"filters the column {Parameter.Name}");
				}

				// Parts keep the order added: type, flags, default, choices, then how it filters,
				// for example "Date · required · default today · filters Invoice.Date ≥".
				return string.Join(" · ", state);
			}
		}

		/// <summary>
		/// Operators without a symbol here show as their enum name in lower case, so a new member
		/// still reads in the summary.
		/// </summary>
		private static string OperatorText(FilterOperator op) => op switch
		{
			FilterOperator.Equal => "=",
			FilterOperator.NotEqual => "≠",
			FilterOperator.Greater => ">",
			FilterOperator.GreaterOrEqual => "≥",
			FilterOperator.Less => "<",
			FilterOperator.LessOrEqual => "≤",
			FilterOperator.In => "in",
			FilterOperator.NotIn => "not in",
			var other => other.ToString().ToLowerInvariant(),
		};
	}
}
