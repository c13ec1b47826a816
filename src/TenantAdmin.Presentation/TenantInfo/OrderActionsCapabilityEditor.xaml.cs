using System.Collections.ObjectModel;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Data.Dto.Orders.Actions;

namespace TenantAdmin.Presentation.TenantInfo;

/// <summary>
/// Guided editor for OrderActionsCapability payloads.
/// This control only ever hands back a serialized OrderActionsCapabilityPayloadDto,
/// which the host writes back on save.
/// </summary>
public sealed partial class OrderActionsCapabilityEditor : UserControl
{
    private readonly ObservableCollection<OrderActionListRow> _rows = new();
    private readonly List<RuleRow> _ruleRows = [];

    private OrderActionsCapabilityPayloadDto _payload = new();
    private OrderActionListRow? _selected;
    private bool _loading;
    private bool _idFollowsName;
    private string? _sampleText;
    private const int SampleLimit = 25;

    // ListView | detail stack under this width.
    private const double StackBelowWidth = 720;
    private bool? _stacked;

    /// <summary>
    /// Raised after each edit that changes the payload, the host marks the card
    /// pending so Save lights up.
    /// </summary>
    public event EventHandler? PayloadChanged;

    public OrderActionsCapabilityEditor()
    {
        InitializeComponent();
        ActionList.ItemsSource = _rows;
        DelimiterCombo.ItemsSource = Delimiters;
    }

    // --- Host contract ------------------------------------------------------

    /// <summary>
    /// Bind from the saved capability's JSON. Blank or malformed JSON gives a valid
    /// empty payload rather than a throw.
    /// </summary>
    public void Load(string? payloadJson)
    {
        _loading = true;
        try
        {
            string? loadError = null;

            // Deserialize returns null for a literal "null" payload.
            try
            {
                // Both blank input and a literal null end up as a fresh payload, and neither one
                // sets loadError.
                _payload = string.IsNullOrWhiteSpace(payloadJson) ? new()
                    : JsonSerializer.Deserialize(payloadJson, OrderActionsPayloadJsonContext.Default.OrderActionsCapabilityPayloadDto) ?? new();
            }
            catch (JsonException ex)
            {
                _payload = new();
                // Load does not raise PayloadChanged, so the host only sees this replacement once
                // the user saves.
                loadError = $"The stored payload couldn't be read ({ex.Message}). Saving replaces it.";
            }

            // The add and remove handlers dereference Actions with "!", which depends on this line
            // leaving the list non-null.
            _payload.Actions ??= [];

            // An import action with no settings still has to open in the editor.
            foreach (var action in _payload.Actions.Where(IsImport))
                action.Settings ??= NewSettings();

            _rows.Clear();
            foreach (var action in _payload.Actions)
                _rows.Add(new OrderActionListRow(action));

            _sampleText = null;
            SampleName.Text = string.Empty;

            NoActionsText.Text =
                loadError ?? "No actions yet. Tenants with none see nothing on the order screen.";

            Select(_rows.FirstOrDefault());
        }
        finally
        {
            _loading = false;
        }
    }

    /// <summary>
    /// The serialized payload for the host to save.
    /// </summary>
    public string GetPayloadJson() =>
        JsonSerializer.Serialize(_payload, OrderActionsPayloadJsonContext.Default.OrderActionsCapabilityPayloadDto);

    // --- List + add/remove --------------------------------------------------

    private void ActionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Setting SelectedItem from Select raises this event while _loading is set, which keeps it
        // from running Select again.
        if (_loading) return;
        if (ActionList.SelectedItem is OrderActionListRow row && row != _selected)
            Select(row);
    }

    private void AddImportAction_Click(object sender, RoutedEventArgs e) =>
        AddAction(new OrderActionDto
        {
            Name = UniqueName("Import items from CSV"),
            ActionType = OrderActionTypeEnum.ImportCsvOrderItems,
            Settings = NewSettings()
        });

    private void AddPayNowAction_Click(object sender, RoutedEventArgs e)
    {
        // Only one pay link action; an existing one is selected instead.
        var existing = _rows.FirstOrDefault(r => r.Action.ActionType is OrderActionTypeEnum.PayLink);
        // When a pay link already exists it is selected and no change is reported, so the payload
        // never holds two pay link actions added through this button.
        if (existing is not null)
        {
            Select(existing);
            return;
        }

        AddAction(new OrderActionDto
        {
            Name = UniqueName("Pay Now"),
            ActionType = OrderActionTypeEnum.PayLink
        });
    }

    private void AddAction(OrderActionDto action)
    {
        // The id is always derived from the name at creation, so ShowAction treats a newly added
        // action as following its name.
        action.Id = Slug(action.Name);
        _payload.Actions!.Add(action);
        var row = new OrderActionListRow(action);
        _rows.Add(row);
        Select(row);
        Changed();
    }

    private void RemoveAction_Click(object sender, RoutedEventArgs e)
    {
        if (_selected is null) return;

        // The row that takes the removed row's place is selected, or the new last row when the
        // removed one was at the end. For example, removing index 2 of 3 selects the new index 1.
        var at = _rows.IndexOf(_selected);
        _payload.Actions!.Remove(_selected.Action);
        _rows.Remove(_selected);

        Select(_rows.Count == 0 ? null : _rows[Math.Min(at, _rows.Count - 1)]);
        Changed();
    }

    // --- Detail -------------------------------------------------------------

    private void Select(OrderActionListRow? row)
    {
        _selected = row;

        // Selection is a read, not an edit, don't report it as a change, and don't
        // let ShowAction's field assignments write back through here.
        var wasLoading = _loading;
        _loading = true;
        try
        {
            ActionList.SelectedItem = row;
            RemoveActionButton.IsEnabled = row is not null;
            NoActionsText.Visibility = _rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            DetailPanel.Visibility = row is null ? Visibility.Collapsed : Visibility.Visible;
            NoSelectionText.Visibility = row is null ? Visibility.Visible : Visibility.Collapsed;

            if (row is not null)
                ShowAction(row.Action);
        }
        finally
        {
            _loading = wasLoading;
        }

        // The sample is rendered outside the guarded block and without Changed, so switching
        // actions refreshes the preview but never raises PayloadChanged.
        RenderSample();
    }

    private static bool IsImport(OrderActionDto action) =>
        action.ActionType is OrderActionTypeEnum.ImportCsvOrderItems;

    /// <summary>Push one action's values into the detail fields, without writing back.</summary>
    private void ShowAction(OrderActionDto action)
    {
        DetailTitle.Text = string.IsNullOrWhiteSpace(action.Name) ? "(unnamed)" : action.Name;
        NameBox.Text = action.Name;
        IdBox.Text = action.Id;

        // An action loaded with a hand-assigned id keeps it. A blank id is new, so it follows.
        _idFollowsName = string.IsNullOrWhiteSpace(action.Id) || action.Id == Slug(action.Name);

        ActionTypeText.Text = action.ActionType switch
        {
            OrderActionTypeEnum.PayLink =>
                "Copies a Pay Now link for the order to the clipboard. Shown on every order, posted or not. No settings.",
            _ => "Reads a delimited file and adds each line to an unposted order as an outgoing item."
        };

        // Only import actions have settings to show.
        ImportPanel.Visibility = IsImport(action) ? Visibility.Visible : Visibility.Collapsed;
        if (!IsImport(action)) return;

        var settings = action.Settings ?? (action.Settings = NewSettings());

        HeaderRowToggle.IsOn = settings.HeaderRowExists;
        DelimiterCombo.SelectedItem = Delimiters.FirstOrDefault(d => d.Value == settings.Delimiter)
            ?? Delimiters[0];
        UpdateDatesToggle.IsOn = settings.UpdateOrderDates;

        SkuColumnBox.Text = ColumnText(settings.Fields.Sku?.Column, settings.Fields.Sku?.Header);
        QtyColumnBox.Text = ColumnText(settings.Fields.Quantity?.Column, settings.Fields.Quantity?.Header);
        OrderDateColumnBox.Text = ColumnText(settings.Fields.OrderDate?.Column, settings.Fields.OrderDate?.Header);
        OrderDateFormatBox.Text = settings.Fields.OrderDate?.Format ?? string.Empty;
        InstallDateColumnBox.Text = ColumnText(settings.Fields.InstallDate?.Column, settings.Fields.InstallDate?.Header);
        InstallDateFormatBox.Text = settings.Fields.InstallDate?.Format ?? string.Empty;

        ModifierColumnBox.Text = ColumnText(
            settings.SkuTransform?.ModifierColumn, settings.SkuTransform?.ModifierHeader);

        RulesHost.Children.Clear();
        _ruleRows.Clear();
        foreach (var (value, rule) in settings.SkuTransform?.Rules ?? [])
        {
            AddRuleRow(value, "", rule.Prefix, rule.KeepLast.ToString(System.Globalization.CultureInfo.InvariantCulture));
            foreach (var sw in rule.StartsWithRules ?? [])
                AddRuleRow(value, sw.StartsWith, sw.Prefix, sw.KeepLast.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    private void NameBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_loading || _selected is null) return;

        if (_idFollowsName)
        {
            // The id box is set to the name's slug, which Field_TextChanged recognises, so it keeps
            // _idFollowsName even though the text-change event arrives after this handler.
            _loading = true;
            IdBox.Text = Slug(NameBox.Text);
            _loading = false;
        }

        WriteBack();
    }

    private void Field_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_loading) return;

        // Any edit in the id box that departs from the name's slug cuts the link to the name for
        // the rest of this selection. Reselecting the action works the rule out again from the
        // stored values.
        if (sender == IdBox && IdBox.Text != Slug(NameBox.Text))
            _idFollowsName = false;

        WriteBack();
    }

    private void Field_Toggled(object sender, RoutedEventArgs e)
    {
        if (!_loading) WriteBack();
    }

    private void Field_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!_loading) WriteBack();
    }

    /// <summary>
    /// Re-read the detail fields into the selected DTO and refresh its list text.
    /// </summary>
    private void WriteBack()
    {
        if (_selected is null) return;

        var action = _selected.Action;
        action.Name = NameBox.Text.Trim();
        action.Id = IdBox.Text.Trim();
        _selected.Refresh();
        DetailTitle.Text = _selected.Name;

        if (!IsImport(action))
        {
            Changed();
            return;
        }

        var settings = action.Settings ?? (action.Settings = NewSettings());
        settings.HeaderRowExists = HeaderRowToggle.IsOn;
        // If no delimiter option is selected, the comma is stored, which matches ShowAction
        // falling back to the first option.
        settings.Delimiter = (DelimiterCombo.SelectedItem as OrderActionDelimiterOption)?.Value ?? ",";
        settings.UpdateOrderDates = UpdateDatesToggle.IsOn;

        settings.Fields.Sku = Map(SkuColumnBox.Text, null);
        settings.Fields.Quantity = Map(QtyColumnBox.Text, null);
        settings.Fields.OrderDate = Map(OrderDateColumnBox.Text, OrderDateFormatBox.Text);
        settings.Fields.InstallDate = Map(InstallDateColumnBox.Text, InstallDateFormatBox.Text);

        var modifier = Map(ModifierColumnBox.Text, null);
        // Rows are grouped by their Value text. A row with no StartsWith sets the group's own
        // Prefix and KeepLast, and a later such row with the same Value overwrites an earlier one.
        // Rows with a StartsWith are appended to the group's list in row order.
        var rules = new Dictionary<string, SkuRuleDto>();
        foreach (var row in _ruleRows)
        {
            var value = row.Value.Text.Trim();
            var startsWith = row.StartsWith.Text.Trim();
            // A row whose value, starts-with and prefix are all blank is skipped, so an empty row
            // added by AddRule does not create a rule keyed on the empty string. A row with only
            // KeepLast filled is skipped too.
            if (value.Length == 0 && startsWith.Length == 0 && row.Prefix.Text.Trim().Length == 0)
                continue;

            // A KeepLast that is not a whole number leaves keep at 0 rather than failing the edit.
            // For example, "3" gives 3 while "abc" or "" gives 0.
            _ = int.TryParse(
                row.KeepLast.Text.Trim(),
                System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture,
                out var keep);

            // A row with a blank Value but a StartsWith or Prefix is still kept, under the
            // empty-string key.
            if (!rules.TryGetValue(value, out var rule))
                rules[value] = rule = new SkuRuleDto();

            if (startsWith.Length == 0)
            {
                rule.Prefix = row.Prefix.Text.Trim();
                rule.KeepLast = keep;
            }
            else
            {
                (rule.StartsWithRules ??= []).Add(new SkuStartsWithRuleDto
                {
                    StartsWith = startsWith,
                    Prefix = row.Prefix.Text.Trim(),
                    KeepLast = keep
                });
            }
        }

        // SkuTransform is written as null only when there is no modifier column and no rule.
        // Clearing every rule row and the modifier box removes the whole block from the payload.
        settings.SkuTransform = modifier is null && rules.Count == 0
            ? null
            : new SkuTransformDto
            {
                ModifierColumn = modifier?.Column,
                ModifierHeader = modifier?.Header,
                Rules = rules
            };

        Changed();
    }

    private void Changed()
    {
        RenderSample();
        PayloadChanged?.Invoke(this, EventArgs.Empty);
    }

    private void AddRule_Click(object sender, RoutedEventArgs e)
    {
        // The new row starts blank apart from KeepLast "3", so the WriteBack that follows skips it
        // and the payload is unchanged until a value, starts-with or prefix is typed. The host is
        // still notified.
        AddRuleRow("", "", "", "3");
        WriteBack();
    }
}
