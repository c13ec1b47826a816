/*
 * Edits the per-provider webhook intake settings stored as JSON, where Providers maps each
 * provider name to its config object and _rows holds one row per provider that shares that same
 * config node. Select and the toggle handlers set _loading while they fill the detail controls,
 * and the write handlers return early while it is set, so filling a control is not mistaken for a
 * user edit. Each write handler changes the selected row's config in place and then calls Changed
 * to raise PayloadChanged. Turning off the event or auth block parks it on the row, and turning it
 * back on restores it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Webhook;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class WebhookIntakeCapabilityEditor : UserControl
{
	private void AddProvider_Click(object sender, RoutedEventArgs e)
	{
		// Picks the first free name in the order "provider", "provider2", "provider3"; the check
		// ignores case, so an existing "Provider" also blocks "provider".
		var key = "provider";
		for (int n = 2; ProviderNameTaken(key); n++)
			key = $"provider{n}";

		// The merge strategy values here match the fallbacks ShowProvider passes to BindMerge, and
		// the address type 1 matches the one it passes to GetInt.
		var config = new JsonObject
		{
			["companyId"] = 0,
			["entityTagId"] = 0,
			["addressTypeId"] = 1,
			["matchOn"] = new JsonArray("Name", "Phone"),
			["mergeStrategy"] = new JsonObject
			{
				["address"] = "skipIfExists",
				["contacts"] = "appendNew",
				["customFields"] = "overwrite",
			},
			["mappings"] = new JsonArray(
				new JsonObject { ["source"] = "", ["target"] = "FirstName" },
				new JsonObject { ["source"] = "", ["target"] = "LastName" }),
		};
		((JsonNode)Providers)[key] = config;

		// The row holds the same config node that was just inserted into Providers, so edits made
		// through the row change the payload.
		var row = new WebhookProviderRow(key, config);
		_rows.Add(row);
		Select(row);
		Changed();
	}

	private void RemoveProvider_Click(object sender, RoutedEventArgs e)
	{
		if (_selected is null) return;
		// The index is taken before removal so that the row moving into the same slot gets
		// selected; for rows A, B, C, removing C (index 2) leaves two rows, and Math.Min(2, 1)
		// selects B.
		var index = _rows.IndexOf(_selected);
		Providers.Remove(_selected.Key);
		_rows.Remove(_selected);
		Select(_rows.Count == 0 ? null : _rows[Math.Min(index, _rows.Count - 1)]);
		Changed();
	}

	private void ProviderNameBox_TextChanged(object sender, TextChangedEventArgs e)
	{
		// Without the _loading check, ShowProvider setting ProviderNameBox.Text would be handled
		// as a rename.
		if (_loading || _selected is null) return;

		var name = ProviderNameBox.Text.Trim();
		// The selected row is excluded from the name check, so a change of case only, such as
		// "provider" to "Provider", is accepted.
		string? error = name.Length == 0
			? "A provider needs a name."
			: ProviderNameTaken(name, except: _selected)
				? $"Another provider is already named \"{name}\" (names ignore case)."
				: null;
		ProviderNameError.Text = error ?? string.Empty;
		ProviderNameError.Visibility = error is null ? Visibility.Collapsed : Visibility.Visible;

		// On an error the map keeps the old key while the box shows the bad text; a name that only
		// differs by surrounding spaces also stops here.
		if (error is not null || name == _selected.Key) return;

		// Rebuild the map so the renamed provider keeps its place.
		var entries = Providers.ToList();
		// JsonObject has no rename, so every entry is put back in its saved order with the
		// selected key swapped. Clearing first detaches the values so they can be re-added, since
		// a JsonNode can have only one parent.
		Providers.Clear();
		foreach (var (key, value) in entries)
			((JsonNode)Providers)[key == _selected.Key ? name : key] = value;

		// The row key changes only after the map does, so later removes and renames look up the
		// new name.
		_selected.Key = name;
		DetailTitle.Text = name;
		Changed();
	}

	private bool ProviderNameTaken(string name, WebhookProviderRow? except = null)
		=> _rows.Any(r => !ReferenceEquals(r, except)
			&& string.Equals(r.Key, name, StringComparison.OrdinalIgnoreCase));

	#region Detail

	private void Select(WebhookProviderRow? row)
	{
		_selected = row;

		// Restoring the previous value rather than false means a call made while already loading
		// does not end loading early.
		var loading = _loading;
		_loading = true;
		try
		{
			ProviderList.SelectedItem = row;
			RemoveProviderButton.IsEnabled = row is not null;
			// This depends only on the row count, so with rows present but none selected only
			// NoSelectionText shows.
			NoProvidersText.Visibility = _rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
			DetailPanel.Visibility = row is null ? Visibility.Collapsed : Visibility.Visible;
			NoSelectionText.Visibility = row is null ? Visibility.Visible : Visibility.Collapsed;

			if (row is not null) ShowProvider(row);
		}
		finally
		{
			_loading = loading;
		}
	}

	/// <summary>
	/// Shows the provider's settings, match fields, merge strategy,
	/// companySkipWhen rules, event, notify and auth blocks, and its mappings.
	/// </summary>
	private void ShowProvider(WebhookProviderRow row)
	{
		var config = row.Config;

		DetailTitle.Text = row.Key;
		ProviderNameBox.Text = row.Key;
		ProviderNameError.Visibility = Visibility.Collapsed;

		Bind(CompanyCombo, Options("companies", GetInt(config, "companyId"),
			"(none: don't link a company)"));
		Bind(EntityTagCombo, Options("entityTags", GetInt(config, "entityTagId"), "(none)"));
		Bind(AddressTypeCombo, Options("addressTypes", GetInt(config, "addressTypeId", 1)));

		// A missing or non-array matchOn gives an empty list and clears every box; box tags are
		// matched ignoring case.
		var matchOn = (Get(config, "matchOn") as JsonArray)?
			.Select(n => GetText(n)).ToList() ?? [];
		foreach (var box in MatchBoxes)
			box.IsChecked = matchOn.Contains((string)box.Tag!, StringComparer.OrdinalIgnoreCase);

		var merge = Get(config, "mergeStrategy") as JsonObject;
		BindMerge(MergeAddressCombo, merge, "address", "skipIfExists", WebhookIntakeEditorLookups.AddressMergeStrategies);
		BindMerge(MergeContactsCombo, merge, "contacts", "appendNew", WebhookIntakeEditorLookups.ContactsMergeStrategies);
		BindMerge(MergeCustomFieldsCombo, merge, "customFields", "overwrite", WebhookIntakeEditorLookups.CustomFieldsMergeStrategies);

		// Each rule is shown as one "source = value" line, the format CompanySkip_TextChanged
		// parses back.
		CompanySkipBox.Text = string.Join("\n", (Get(config, "companySkipWhen") as JsonArray)?
			.OfType<JsonObject>()
			.Select(rule => $"{GetText(Get(rule, "source"))} = {GetText(Get(rule, "value"))}") ?? []);

		ShowEvent(Get(config, "event") as JsonObject);

		var notify = Get(config, "notify") as JsonObject;
		NotifyToBox.Text = string.Join("\n", (Get(notify, "to") as JsonArray)?
			.Select(n => GetText(n)) ?? []);
		NotifySubjectBox.Text = GetText(Get(notify, "subject"));
		NotifyFromBox.Text = GetText(Get(notify, "from"));

		ShowAuth(Get(config, "auth") as JsonObject);
		RenderMappings();
		UpdateWarnings();
	}

	private void ShowEvent(JsonObject? ev)
	{
		// The toggle only reflects whether an event object exists in the config.
		EventToggle.IsOn = ev is not null;
		EventPanel.Visibility = ev is null ? Visibility.Collapsed : Visibility.Visible;
		Bind(EventTypeCombo, Options("eventTypes", GetInt(ev, "eventTypeId")));
		Bind(EventRoleCombo, Options("eventRoles", GetInt(ev, "eventRoleId")));
		EventNameBox.Text = GetText(Get(ev, "nameTemplate"));
	}

	private void ShowAuth(JsonObject? auth)
	{
		AuthToggle.IsOn = auth is not null;
		AuthPanel.Visibility = auth is null ? Visibility.Collapsed : Visibility.Visible;

		var type = GetText(Get(auth, "type"));
		var types = WebhookIntakeEditorLookups.AuthTypes.ToList();
		// A stored type that is not in the lookup list is appended, so it stays shown and selected
		// instead of being replaced. An empty type selects the first entry.
		if (type.Length > 0 && !types.Contains(type, StringComparer.OrdinalIgnoreCase)) types.Add(type);
		AuthTypeCombo.ItemsSource = types;
		AuthTypeCombo.SelectedItem = types.FirstOrDefault(t => string.Equals(t, type, StringComparison.OrdinalIgnoreCase)) ?? types[0];

		AuthHeaderBox.Text = GetText(Get(auth, "header"));
		AuthSubjectBox.Text = GetText(Get(auth, "subject"));
		ActiveKeyBox.Password = GetText(Get(auth, "activeKey"));
		FutureKeyBox.Password = GetText(Get(auth, "futureKey"));
		// The reveal checkbox is reset each time a provider is shown, so keys start hidden.
		ShowKeysBox.IsChecked = false;
		ApplyKeyReveal();
	}

	#endregion

	#region Settings writes

	/// <summary>
	/// This is null when no provider is selected, and the write handlers then do nothing.
	/// </summary>
	private JsonObject? Config => _selected?.Config;

	private void CompanyCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) => WriteId(CompanyCombo, "companyId");
	private void EntityTagCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) => WriteId(EntityTagCombo, "entityTagId");
	private void AddressTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) => WriteId(AddressTypeCombo, "addressTypeId");

	private void WriteId(ComboBox combo, string property)
	{
		// A selection that is not a WebhookLookupOption, such as a cleared selection, writes
		// nothing.
		if (_loading || Config is not { } config || combo.SelectedItem is not WebhookLookupOption option) return;
		Set(config, property, option.Id);
		Changed();
	}

	private IEnumerable<CheckBox> MatchBoxes => [MatchNameBox, MatchPhoneBox, MatchEmailBox, MatchAddressBox];

	private void MatchOn_Click(object sender, RoutedEventArgs e)
	{
		if (_loading || Config is not { } config) return;
		// The array is rebuilt from all four boxes in their fixed order, so the stored order
		// follows the boxes and not the order of clicks.
		var array = new JsonArray();
		foreach (var box in MatchBoxes.Where(b => b.IsChecked == true))
			array.Add((string)box.Tag!);
		Set(config, "matchOn", array);
		UpdateWarnings();
		Changed();
	}

	private void Merge_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (_loading || Config is not { } config || sender is not ComboBox combo || combo.SelectedItem is not WebhookMergeOption option) return;
		// Any combo other than the address or contacts combo is treated as the customFields one.
		var property = combo == MergeAddressCombo ? "address" : combo == MergeContactsCombo ? "contacts" : "customFields";
		if (Get(config, "mergeStrategy") is not JsonObject strategy)
		{
			strategy = new JsonObject();
			Set(config, "mergeStrategy", strategy);
		}
		Set(strategy, property, option.Value);
		Changed();
	}

	#endregion

	#region Generic event function

	private void EventToggle_Toggled(object sender, RoutedEventArgs e)
	{
		if (_loading || _selected is not { } row) return;

		if (EventToggle.IsOn)
		{
			// Reuses the parked block if there is one; otherwise the name template is built from
			// the current key, so for "provider2" it is "provider2 - {FirstName} {LastName}".
			var stashed = row.StashedEvent as JsonObject ?? new JsonObject
			{
				["eventTypeId"] = 0,
				["eventRoleId"] = 0,
				["nameTemplate"] = row.Key + " - {FirstName} {LastName}",
			};
			// The stash is cleared because the node is now attached to the config again.
			row.StashedEvent = null;
			Set(row.Config, "event", stashed);
		}
		else
		{
			// Park it, so switching back on restores what was here.
			row.StashedEvent = Detach(row.Config, "event");
		}

		// ShowEvent refills the combos, and their SelectionChanged handlers would otherwise write
		// those values straight back.
		var loading = _loading;
		_loading = true;
		try { ShowEvent(Get(row.Config, "event") as JsonObject); } finally { _loading = loading; }

		Changed();
	}

	private void Event_Changed(object sender, SelectionChangedEventArgs e)
	{
		if (_loading || Config is not { } config || Get(config, "event") is not JsonObject ev) return;
		// The sender decides the property: the type combo writes eventTypeId, and any other combo
		// writes eventRoleId.
		if (sender is ComboBox combo && combo.SelectedItem is WebhookLookupOption option)
			Set(ev, combo == EventTypeCombo ? "eventTypeId" : "eventRoleId", option.Id);
		Changed();
	}

	private void EventName_TextChanged(object sender, TextChangedEventArgs e)
	{
		if (_loading || Config is not { } config || Get(config, "event") is not JsonObject ev) return;
		Set(ev, "nameTemplate", EventNameBox.Text);
		Changed();
	}

	#endregion

	#region Notify

	private void Notify_TextChanged(object sender, TextChangedEventArgs e)
	{
		if (_loading || Config is not { } config) return;

		var to = NotifyToBox.Text
			.Split(['\r', '\n', ',', ';'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
			.ToList();
		var subject = NotifySubjectBox.Text.Trim();
		var from = NotifyFromBox.Text.Trim();

		// When all three fields are empty, the whole notify block is removed instead of being left
		// empty.
		if (to.Count == 0 && subject.Length == 0 && from.Length == 0)
		{
			Detach(config, "notify");
		}
		else
		{
			if (Get(config, "notify") is not JsonObject notify)
			{
				notify = new JsonObject();
				Set(config, "notify", notify);
			}
			Set(notify, "to", new JsonArray(to.Select(t => (JsonNode)t).ToArray()));
			SetOrRemove(notify, "subject", subject);
			SetOrRemove(notify, "from", from);
		}
		Changed();
	}

	#endregion

	#region companySkipWhen

	private void CompanySkip_TextChanged(object sender, TextChangedEventArgs e)
	{
		if (_loading || Config is not { } config) return;

		var rules = new JsonArray();
		foreach (var line in CompanySkipBox.Text.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
		{
			// The line splits at the first '=', so "a=b=c" gives source "a" and value "b=c"; a
			// line with no '=' or starting with '=' is skipped.
			var split = line.IndexOf('=');
			if (split <= 0) continue;
			var source = line[..split].Trim();
			var value = line[(split + 1)..].Trim();
			if (source.Length == 0 || value.Length == 0) continue;
			rules.Add(new JsonObject { ["source"] = source, ["value"] = value });
		}

		// When there are no valid lines, the key is dropped instead of being stored as an empty
		// array.
		if (rules.Count == 0) Detach(config, "companySkipWhen");
		else Set(config, "companySkipWhen", rules);

		Changed();
	}

	#endregion

	#region Auth

	private void AuthToggle_Toggled(object sender, RoutedEventArgs e)
	{
		if (_loading || _selected is not { } row) return;

		if (AuthToggle.IsOn)
		{
			var stashed = row.StashedAuth as JsonObject ?? new JsonObject
			{
				["type"] = "hmacJwt",
				["header"] = "Authorization",
				["activeKey"] = "",
			};
			row.StashedAuth = null;
			Set(row.Config, "auth", stashed);
		}
		else
		{
			row.StashedAuth = Detach(row.Config, "auth");
		}

		// As with the event toggle, _loading keeps ShowAuth's combo and box updates from being
		// written back.
		var loading = _loading;
		_loading = true;
		try { ShowAuth(Get(row.Config, "auth") as JsonObject); } finally { _loading = loading; }

		Changed();
	}

	private void Auth_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (_loading || Config is not { } config || Get(config, "auth") is not JsonObject auth
			|| AuthTypeCombo.SelectedItem is not string type) return;
		Set(auth, "type", type);
		Changed();
	}

	private void Auth_TextChanged(object sender, TextChangedEventArgs e)
	{
		if (_loading || Config is not { } config || Get(config, "auth") is not JsonObject auth) return;
		// Any sender other than the header box is treated as the subject box.
		if (sender == AuthHeaderBox) Set(auth, "header", AuthHeaderBox.Text.Trim());
		else SetOrRemove(auth, "subject", AuthSubjectBox.Text.Trim());
		Changed();
	}

	private void AuthKey_PasswordChanged(object sender, RoutedEventArgs e)
	{
		if (_loading || Config is not { } config || Get(config, "auth") is not JsonObject auth) return;
		// Any sender other than the active key box is treated as the future key box.
		if (sender == ActiveKeyBox) Set(auth, "activeKey", ActiveKeyBox.Password.Trim());
		else SetOrRemove(auth, "futureKey", FutureKeyBox.Password.Trim());
		Changed();
	}

	private void ShowKeys_Click(object sender, RoutedEventArgs e) => ApplyKeyReveal();

	private void ApplyKeyReveal()
	{
		var mode = ShowKeysBox.IsChecked == true ? PasswordRevealMode.Visible : PasswordRevealMode.Hidden;
		ActiveKeyBox.PasswordRevealMode = mode;
		FutureKeyBox.PasswordRevealMode = mode;
	}

	#endregion

	/// <summary>
	/// The event carries no details, so subscribers must re-read the payload themselves.
	/// </summary>
	private void Changed() => PayloadChanged?.Invoke(this, EventArgs.Empty);

	/// <summary>
	/// The provider's mapping list, created and attached when it is missing.
	/// </summary>
	private JsonArray Mappings(JsonObject config)
	{
		// A missing or non-array mappings value is replaced with a new empty array that is
		// attached to the config, so callers can always add to the result.
		if (Get(config, "mappings") is JsonArray array) return array;
		array = new JsonArray();
		Set(config, "mappings", array);
		return array;
	}
}
