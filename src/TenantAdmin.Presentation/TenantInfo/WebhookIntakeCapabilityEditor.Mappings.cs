/*
 * Edits the "mappings" JSON array inside Config, where each row's controls are wired straight to
 * one JsonObject node and every edit writes back through Set or Detach and then calls Changed.
 * Adding, removing or moving a mapping changes the array first and then rebuilds every row with
 * RenderMappings, so rows always mirror the array order. The shared _loading flag mutes the change
 * handlers while controls are filled in code, so populating a picker never writes back to the
 * config. UpdateWarnings compares the ticked match fields with the targets that have a source and
 * shows the results in two warning areas.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Webhook;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class WebhookIntakeCapabilityEditor : UserControl
{
	/// <summary>
	/// The new mapping starts with an empty source, so UpdateWarnings ignores its target until a
	/// source is typed.
	/// </summary>
	private void AddMapping_Click(object sender, RoutedEventArgs e)
	{
		var config = Config;
		if (config is null) return;

		Mappings(config).Add(new JsonObject
		{
			["source"] = "",
			["target"] = DefaultMappingTarget
		});
		RenderMappings();
		UpdateWarnings();
		Changed();
	}

	// Rebuilds the mapping rows from the config.
	private void RenderMappings()
	{
		MappingsHost.Children.Clear();
		_mappingRows.Clear();

		// A fresh warning block is made on every render and added first, so it sits above the
		// rows; it stays collapsed if Config is null.
		_mappingWarning = new TextBlock
		{
			Style = Resource<Style>("GaltaroCaptionTextStyle"),
			Foreground = ThemeBrush("SystemFillColorCriticalBrush"),
			TextWrapping = TextWrapping.Wrap,
			Visibility = Visibility.Collapsed
		};
		MappingsHost.Children.Add(_mappingWarning);

		var config = Config;
		if (config is null) return;

		var mappings = Mappings(config);
		// The index counts non-object entries too, so up and down are enabled by array position,
		// not by visible row.
		for (var i = 0; i < mappings.Count; i++)
		{
			if (mappings[i] is JsonObject node)
				MappingsHost.Children.Add(BuildMappingRow(node, i, mappings.Count));
		}
	}

	private FrameworkElement BuildMappingRow(JsonObject node, int index, int count)
	{
		// The previous value is restored rather than cleared, so an outer caller that already
		// muted handlers stays muted after this returns.
		var wasLoading = _loading;
		_loading = true;
		try
		{
			var source = new TextBox
			{
				Text = GetText(Get(node, "source")),
				PlaceholderText = "Source field",
				Style = Resource<Style>("GaltaroFieldTextBoxStyle")
			};
			ToolTipService.SetToolTip(source, "The field name exactly as the sender posts it");

			var targetValue = GetText(Get(node, "target"));
			var targetNames = WebhookIntakeEditorLookups.Targets.Select(t => t.Item1).ToList();
			// Keep a saved but unknown target on screen so it stays visible.
			if (targetValue.Length > 0 && !targetNames.Contains(targetValue))
				targetNames.Add(targetValue);

			var target = new ComboBox
			{
				ItemsSource = targetNames,
				SelectedItem = targetValue.Length > 0 ? targetValue : null,
				PlaceholderText = "Target",
				HorizontalAlignment = HorizontalAlignment.Stretch,
				Style = Resource<Style>("GaltaroFieldComboBoxStyle")
			};

			var idCombo = new ComboBox
			{
				DisplayMemberPath = "Name",
				HorizontalAlignment = HorizontalAlignment.Stretch,
				Style = Resource<Style>("GaltaroFieldComboBoxStyle")
			};

			var up = IconButton("\uE70E", "Move up (Company mappings are tried top to bottom)");
			var down = IconButton("\uE70D", "Move down");
			var remove = IconButton("\uE74D", "Remove mapping");
			// The first row cannot move up and the last cannot move down.
			up.IsEnabled = index > 0;
			down.IsEnabled = index < count - 1;

			var columns = new Grid { ColumnSpacing = 8 };
			columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(170) });
			columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			columns.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var arrows = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2 };
			arrows.Children.Add(up);
			arrows.Children.Add(down);
			arrows.Children.Add(remove);

			Grid.SetColumn(target, 1);
			Grid.SetColumn(idCombo, 2);
			Grid.SetColumn(arrows, 3);
			columns.Children.Add(source);
			columns.Children.Add(target);
			columns.Children.Add(idCombo);
			columns.Children.Add(arrows);

			var valuesHost = new StackPanel { Spacing = 6 };
			var addValue = new Button { Content = "Add answer" };

			var valuesPanel = new StackPanel
			{
				Spacing = 6,
				Margin = new Thickness(16, 4, 0, 0),
				Children =
				{
					new TextBlock
					{
						Text = "Route the lead by this field's answer. Answers ignore case and spaces; an answer not listed (or set to the provider's company) uses the provider's company.",
						Style = Resource<Style>("GaltaroCaptionTextStyle"),
						Opacity = 0.75,
						TextWrapping = TextWrapping.Wrap
					},
					valuesHost,
					addValue
				}
			};

			var body = new StackPanel { Spacing = 4 };
			body.Children.Add(columns);
			body.Children.Add(valuesPanel);

			var row = new MappingRow
			{
				Node = node,
				Target = target,
				IdCombo = idCombo,
				CompanyPanel = valuesPanel,
				ValuesHost = valuesHost
			};
			_mappingRows.Add(row);
			// This runs before any handler is attached, so setting the pickers' selections here
			// writes nothing back.
			ShowMappingTarget(row);

			source.TextChanged += (_, _) =>
			{
				if (_loading) return;
				// The source is saved trimmed, but the box keeps whatever was typed.
				Set(node, "source", source.Text.Trim());
				UpdateWarnings();
				Changed();
			};

			target.SelectionChanged += (_, _) =>
			{
				if (_loading || target.SelectedItem is not string name) return;
				Set(node, "target", name);

				// An id held for another lookup is dropped, except when this same
				// id exists in the new one. Flipping back and forth (company and
				// contact types both number from 1) must not lose a picked row.
				var idLookup = IdLookupFor(name);
				// For example, a saved Id of 3 survives a switch to another id lookup only if that
				// lookup lists an option whose id is "3"; a target with no lookup always drops it.
				if (idLookup is null || !LookupContains(idLookup, GetInt(node, "Id")))
					Detach(node, "Id");

				// Value mappings only make sense on a company assignment.
				if (name != "Company")
					Detach(node, "values");
				else if (Get(node, "values") is not JsonObject)
					Set(node, "values", new JsonObject());

				// Rebinding the id picker and rebuilding the answer rows would otherwise fire
				// their own write-back handlers.
				_loading = true;
				try { ShowMappingTarget(row); }
				finally { _loading = false; }

				UpdateWarnings();
				Changed();
			};

			idCombo.SelectionChanged += (_, _) =>
			{
				// No UpdateWarnings here, because the warnings depend only on sources and targets.
				if (_loading || idCombo.SelectedItem is not WebhookLookupOption option) return;
				Set(node, "Id", option.Id);
				Changed();
			};

			addValue.Click += (_, _) =>
			{
				// The empty answer makes WriteValues show its "Not saved" note at once.
				AddValueRow(row, "", 0);
				WriteValues(row);
			};

			up.Click += (_, _) => MoveMapping(node, -1);
			down.Click += (_, _) => MoveMapping(node, +1);
			remove.Click += (_, _) =>
			{
				var config = Config;
				if (config is null) return;
				// The node is removed by reference, and the rows are rebuilt so the indexes and
				// arrows stay correct.
				Mappings(config).Remove(node);
				RenderMappings();
				UpdateWarnings();
				Changed();
			};

			return new Border
			{
				Child = body,
				Padding = new Thickness(8),
				CornerRadius = new CornerRadius(4),
				BorderThickness = new Thickness(1),
				BorderBrush = ThemeBrush("CardStrokeColorDefaultBrush")
			};
		}
		finally
		{
			_loading = wasLoading;
		}
	}

	// Shows only what the chosen target can use: the id picker for its lookup, or
	// the company value mappings. Filling each list is idempotent.
	private void ShowMappingTarget(MappingRow row)
	{
		var target = GetText(Get(row.Node, "target"));

		var idLookup = IdLookupFor(target);
		row.IdCombo.Visibility = idLookup is null ? Visibility.Collapsed : Visibility.Visible;
		if (idLookup is not null)
		{
			row.IdCombo.PlaceholderText = idLookup == "contactTypes" ? "Contact type" : "Custom field";
			// There is no None entry here, so a zero or missing Id leaves nothing selected unless
			// the lookup itself lists id 0.
			Bind(row.IdCombo, Options(idLookup, GetInt(row.Node, "Id"), noneLabel: null));
		}

		var isCompany = target == "Company";
		row.CompanyPanel.Visibility = isCompany ? Visibility.Visible : Visibility.Collapsed;

		// Answer rows are cleared and rebuilt from the saved "values" object, so repeat calls
		// replace the rows instead of adding to them.
		row.ValuesHost.Children.Clear();
		row.Values.Clear();
		if (isCompany && Get(row.Node, "values") is JsonObject values)
			foreach (var (answer, company) in values)
				AddValueRow(row, answer, GetInt(company));
	}

	private void AddValueRow(MappingRow row, string answer, int companyId)
	{
		// The flag is held while the box and picker are given their starting values, and then
		// restored for the caller.
		var wasLoading = _loading;
		_loading = true;
		try
		{
			var box = new TextBox
			{
				Text = answer,
				PlaceholderText = "Answer, e.g. FORT MYERS",
				Style = Resource<Style>("GaltaroFieldTextBoxStyle")
			};

			var pick = new ComboBox
			{
				DisplayMemberPath = "Name",
				HorizontalAlignment = HorizontalAlignment.Stretch,
				Style = Resource<Style>("GaltaroFieldComboBoxStyle")
			};
			// Company id 0 selects the "(the provider's company)" entry, which is also what an
			// unpicked answer saves as.
			Bind(pick, Options("companies", companyId, noneLabel: "(the provider's company)"));

			var remove = IconButton("\uE74D", "Remove answer");

			var note = new TextBlock
			{
				Style = Resource<Style>("GaltaroCaptionTextStyle"),
				Foreground = ThemeBrush("SystemFillColorCriticalBrush"),
				Visibility = Visibility.Collapsed
			};

			var columns = new Grid { ColumnSpacing = 8 };
			columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			columns.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			columns.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			Grid.SetColumn(pick, 1);
			Grid.SetColumn(remove, 2);
			columns.Children.Add(box);
			columns.Children.Add(pick);
			columns.Children.Add(remove);

			var valueRow = new StackPanel { Spacing = 2, Children = { columns, note } };
			var entry = new ValueRow { Answer = box, Company = pick, Note = note, Root = valueRow };
			row.Values.Add(entry);
			row.ValuesHost.Children.Add(valueRow);

			box.TextChanged += (_, _) => { if (!_loading) WriteValues(row); };
			pick.SelectionChanged += (_, _) => { if (!_loading) WriteValues(row); };

			remove.Click += (_, _) =>
			{
				// The entry is dropped from both the list and the panel before rewriting, so the
				// saved object matches what remains on screen.
				row.Values.Remove(entry);
				row.ValuesHost.Children.Remove(valueRow);
				WriteValues(row);
			};
		}
		finally
		{
			_loading = wasLoading;
		}
	}

	// Writes the company value mappings back. A duplicate or empty answer is kept
	// on screen but left out of the saved config, so nothing silently vanishes.
	private void WriteValues(MappingRow row)
	{
		// The object is rebuilt from the rows in screen order on each call, so removed or renamed
		// answers leave no stale keys behind.
		var values = new JsonObject();
		var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		foreach (var entry in row.Values)
		{
			var answer = entry.Answer.Text.Trim();
			var problem = answer.Length == 0
				? "Not saved until it has an answer."
				: !seen.Add(answer) ? "Listed twice; only the first is saved." : null;

			entry.Note.Text = problem ?? string.Empty;
			entry.Note.Visibility = problem is null ? Visibility.Collapsed : Visibility.Visible;

			if (problem is null)
				values[answer] = (entry.Company.SelectedItem as WebhookLookupOption)?.Id ?? 0;
		}

		Set(row.Node, "values", values);
		Changed();
	}

	private void MoveMapping(JsonObject node, int delta)
	{
		var config = Config;
		if (config is null) return;
		var mappings = Mappings(config);

		var from = mappings.IndexOf(node);
		var to = from + delta;
		// For example, with three mappings, moving index 0 by -1 gives -1 and moving index 2 by +1
		// gives 3, so both return unchanged; from is -1 if the node has left the array.
		if (from < 0 || to < 0 || to >= mappings.Count) return;

		// After the removal, inserting at the target index lands correctly in both directions:
		// moving 1 by +1 in three items inserts at 2, the new end.
		mappings.RemoveAt(from);
		mappings.Insert(to, node);
		RenderMappings();
		Changed();
	}

	// The lookup behind a target's id field, or null when it has none.
	private static string IdLookupFor(string target)
		=> WebhookIntakeEditorLookups.Targets.FirstOrDefault(t => t.Item1 == target).Item2;

	/// <summary>
	/// Returns false when the lookup has not been loaded; the id is compared as an
	/// invariant-culture string against the option's string Id.
	/// </summary>
	private bool LookupContains(string lookup, int id)
		=> _lookups.TryGetValue(lookup, out var options)
			&& options.Any(o => o.Id == id.ToString(CultureInfo.InvariantCulture));

	private void UpdateWarnings()
	{
		var config = Config;
		if (config is null) return;

		// The match fields are the Tag strings of the ticked boxes.
		var fields = MatchBoxes.Where(b => b.IsChecked == true)
			.Select(b => (string)b.Tag)
			.ToHashSet();

		// Only mappings with a non-empty source count as mapped; a missing or non-array "mappings"
		// gives an empty set.
		var targets = (Get(config, "mappings") as JsonArray)?.OfType<JsonObject>()
			.Where(m => GetText(Get(m, "source")).Length > 0)
			.Select(m => GetText(Get(m, "target")))
			.ToHashSet()
			?? [];

		var warnings = new List<string>();
		if (fields.Count == 0)
			warnings.Add("Nothing ticked: every lead creates a new customer, and a redelivered push makes a duplicate.");
		else if (fields.SetEquals(["Name"]))
			warnings.Add("Name alone merges different people who share a name. Add Phone (or Email).");

		if (fields.Contains("Phone") || fields.Contains("Email"))
		{
			if (!targets.Contains("Contact"))
				warnings.Add("Phone and Email match on a mapped Contact; no Contact is mapped, so no lead will ever match.");
		}

		if (fields.Contains("Address"))
		{
			if (!targets.Contains("Address.Street") || !targets.Contains("Address.PostalCode"))
				warnings.Add("Address needs both Address.Street and Address.PostalCode mapped.");
		}

		if (fields.Contains("Name"))
		{
			if (!targets.Contains("FirstName") || !targets.Contains("LastName"))
				warnings.Add("Name needs FirstName and LastName mapped.");
		}

		MatchWarningText.Text = string.Join("\n", warnings);
		MatchWarningPanel.Visibility = warnings.Count == 0 ? Visibility.Collapsed : Visibility.Visible;

		if (_mappingWarning is not null)
		{
			// With only FirstName mapped this reads "No LastName mapping…"; with neither mapped it
			// reads "No FirstName or LastName mapping…".
			var missing = new[] { "FirstName", "LastName" }.Where(t => !targets.Contains(t)).ToList();
			_mappingWarning.Text = missing.Count == 0
				? string.Empty
				: "No " + string.Join(" or ", missing) + " mapping with a source: every lead will be dropped.";
			_mappingWarning.Visibility = missing.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
		}
	}

	/// <summary>
	/// The rows a picker offers: an optional leading "None" entry followed by the
	/// lookup's values as "Name (id)", and the entry matching the current id. An
	/// id not on the list is added as its own entry so it can still be shown and
	/// kept rather than silently discarded.
	/// </summary>
	private (List<WebhookLookupOption> Options, WebhookLookupOption Current) Options(string lookup, int current, string noneLabel = null)
	{
		// For example, with a None label, no lookup row of id 42 and current 42, the list becomes
		// None, "#42 (not in this tenant)", then the lookup rows, with the placeholder selected.
		var options = new List<WebhookLookupOption>();
		if (noneLabel is not null)
			options.Add(new WebhookLookupOption(0, noneLabel));

		if (_lookups.TryGetValue(lookup, out var values))
		{
			foreach (var value in values)
			{
				// Lookup rows whose id is not an integer are skipped and never offered.
				if (!int.TryParse(value.Id, NumberStyles.Integer, CultureInfo.InvariantCulture, out var id))
					continue;
				options.Add(new WebhookLookupOption(id, $"{value.Name}  ({id})"));
			}
		}

		var currentOption = options.FirstOrDefault(o => o.Id == current);
		// A current id of 0 never gets a placeholder, so it selects the None entry when there is
		// one and otherwise selects nothing.
		if (currentOption is null && current != 0)
		{
			currentOption = new WebhookLookupOption(current, $"#{current} (not in this tenant)");
			options.Insert(noneLabel is not null ? 1 : 0, currentOption);
		}

		return (options, currentOption);
	}

	private static void Bind(ComboBox combo, (List<WebhookLookupOption> Options, WebhookLookupOption Current) options)
	{
		// The items are set before the selection so that the chosen option is already in the list
		// when it is selected.
		combo.ItemsSource = options.Options;
		combo.SelectedItem = options.Current;
	}
}
