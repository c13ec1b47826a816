/*
 * Builds the editor rows for one action queue's actions and subscriptions, and handles save,
 * cancel and delete for the queue being edited. Rows are created in code, and their event handlers
 * write straight into the DTOs held by _current and then call MarkDirty. Adding or removing an
 * item rebuilds the whole panel from _current, so rows never have to track their own position.
 * Most selection and text handlers return early while _loading is set. Save sends _current to the
 * server and then repopulates from the returned copy. Cancel re-clones the list item through a
 * JSON round trip, discarding edits.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Querying;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.ActionQueues;
using Galtaro.Shell.Services.CustomControl;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues;

/// <summary>
/// Edits <c>action_queues</c> — each queue's actions, query, color,
/// subscribers and filter.
/// </summary>
public sealed partial class ActionQueuesAdminControl
    : UserControl,
        IClosableControl
{
    /// <summary>
    /// Rebuilds every action card from _current. The panel is cleared first, so calling this again
    /// after an add or remove does not stack duplicate cards; with no queue loaded the panel stays
    /// empty.
    /// </summary>
    private void BuildActionRows()
    {
        ActionsPanel.Children.Clear();
        if (_current is null) return;

        // An empty action list gets a hint line instead of cards, and no cards are built.
        if (_current.Actions.Count == 0)
        {
            ActionsPanel.Children.Add(new TextBlock
            {
                Text = "No actions yet — the worker can only look at items.",
                Style = Res<Style>("GaltaroSubtleTextStyle"),
            });
            return;
        }

        foreach (var action in _current.Actions)
            ActionsPanel.Children.Add(BuildActionRow(action));
    }

    /// <summary>
    /// One action. The library combo picks what to do; the panel under
    /// it only ever shows the per-kind extras — SMS is the only kind
    /// with one today.
    /// </summary>
    private UIElement BuildActionRow(ActionQueueActionDto action)
    {
        // Every handler below captures this same action DTO, so edits land directly on the object
        // inside _current.Actions.
        var card = new StackPanel
        {
            Spacing = 6,
            Style = Res<Style>("GaltaroEditorPanelStyle"),
            Padding = new Thickness(10),
        };

        // Four header columns: the action combo at a fixed 220, the label taking the remaining
        // width, then the history checkbox and remove button at their natural size.
        var header = new Grid { ColumnSpacing = 8 };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(220) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // SelectedItem is set here, before the SelectionChanged handler is attached further down,
        // so the initial selection writes nothing. If ActionKey matches no library entry, the
        // selection is null and ApplyActionType treats the row as non-SMS.
        var library = new ComboBox
        {
            Header = "Action",
            ItemsSource = _library,
            DisplayMemberPath = nameof(ActionQueueActionDescriptorDto.Label),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Style = Res<Style>("GaltaroFieldComboBoxStyle"),
            SelectedItem = _library.FirstOrDefault(a => a.Key == action.ActionKey),
        };

        var label = new TextBox
        {
            Header = "Label (optional)",
            Text = action.Label ?? string.Empty,
            MaxLength = 100,
            Style = Res<Style>("GaltaroFieldTextBoxStyle"),
        };
        // Blank or whitespace text is stored as null; other text is trimmed, so "  Call back " is
        // saved as "Call back".
        label.TextChanged += (_, _) =>
        {
            action.Label = string.IsNullOrWhiteSpace(label.Text) ? null : label.Text.Trim();
            MarkDirty();
        };
        Grid.SetColumn(label, 1);

        var history = new CheckBox
        {
            Content = "Writes to history",
            IsChecked = action.WritesHistory,
            VerticalAlignment = VerticalAlignment.Center,
        };
        ToolTipService.SetToolTip(history,
            "Append a line to the record's notes when this action is taken.");
        // IsChecked is a nullable bool; comparing with true maps an indeterminate state to false.
        history.Click += (_, _) => { action.WritesHistory = history.IsChecked == true; MarkDirty(); };
        Grid.SetColumn(history, 2);

        var remove = new Button
        {
            Content = new FontIcon { Glyph = "\uE74D", FontSize = 12 },
            VerticalAlignment = VerticalAlignment.Center,
        };
        ToolTipService.SetToolTip(remove, "Remove this action");
        // The list is edited and then all cards are rebuilt. This card exists only because
        // BuildActionRows found _current non-null, which is what the null-forgiving operator leans
        // on.
        remove.Click += (_, _) =>
        {
            _current!.Actions.Remove(action);
            BuildActionRows();
            MarkDirty();
        };
        Grid.SetColumn(remove, 3);

        header.Children.Add(library);
        header.Children.Add(label);
        header.Children.Add(history);
        header.Children.Add(remove);
        card.Children.Add(header);

        // Left empty here; ApplyActionType fills it from the chosen descriptor.
        var description = new TextBlock
        {
            Style = Res<Style>("GaltaroSupportingTextStyle"),
            TextWrapping = TextWrapping.Wrap,
        };
        card.Children.Add(description);

        // --- The SMS extras: template + outcomes ----------------------
        // One choice list feeds both: which template the send window
        // opens on, and which templates count as each outcome. Picking
        // one template per outcome is the common case; the `,1,3`
        // multi-template list is for queues that genuinely mean either.
        var templateChoices = new List<Choice> { new("(send window default)", null) };
        // Entry 0 carries a null value and stands for "no template". Each later entry carries a
        // template Id from _smsTemplates.
        templateChoices.AddRange(_smsTemplates.Select(t => new Choice(t.Name, t.Id)));

        // Example: a row saved with template 7, where 7 is not among the loaded templates, gets an
        // extra "(template #7 …)" entry. Selection can then show it, and saving keeps 7 unless the
        // user picks another entry.
        if (action.MessageTemplateId is { } savedId
            && templateChoices.All(c => c.Value is not int v || v != savedId))
        {
            // An inactive/deleted template is still on the row — keep it
            // addressable rather than silently dropping it on save.
            templateChoices.Add(new Choice($"(template #{savedId} — inactive or removed)", savedId));
        }

        var template = new ComboBox
        {
            Header = "Open on template",
            ItemsSource = templateChoices,
            HorizontalAlignment = HorizontalAlignment.Left,
            MinWidth = 320,
            Style = Res<Style>("GaltaroFieldComboBoxStyle"),
        };
        ToolTipService.SetToolTip(template,
            "The template the send-text window starts on. The worker can still pick another.");
        // Matches on the integer value. With no match, including a null MessageTemplateId, it
        // falls back to entry 0.
        template.SelectedItem = templateChoices.FirstOrDefault(
                                    c => c.Value is int v && v == action.MessageTemplateId)
                                ?? templateChoices[0];
        template.SelectionChanged += (_, _) =>
        {
            // `as int?` turns the default entry's null value into a null MessageTemplateId.
            if (_loading || template.SelectedItem is not Choice c) return;
            action.MessageTemplateId = c.Value as int?;
            MarkDirty();
        };
        card.Children.Add(template);

        var outcomesHost = new StackPanel { Spacing = 4 };
        card.Children.Add(outcomesHost);

        // Builds one combo row per entry in SmsOutcomes.Keys. All of them share templateChoices as
        // their items source. The host is cleared first so repeated calls after a kind change do
        // not stack rows.
        void RenderOutcomes()
        {
            outcomesHost.Children.Clear();

            foreach (var (keyToken, keyLabel) in SmsOutcomes.Keys)
            {
                var row = new Grid { ColumnSpacing = 8 };
                // The combo goes into column 1, so the fixed 240 column 0 stays empty and acts as
                // an indent.
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(240) });
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var outcome = new ComboBox
                {
                    Header = keyLabel,
                    ItemsSource = templateChoices,
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    Style = Res<Style>("GaltaroFieldComboBoxStyle"),
                };

                // Show the first template already on the outcome.
                var tokens = action.Parameters.TryGetValue(keyToken, out var csv)
                    ? SmsOutcomes.Tokens(csv) : Array.Empty<string>();
                // Takes the first token that parses as an integer and skips the others. Tokens
                // "1","3" show template 1; with no numeric token, firstId is null and the combo
                // falls back to entry 0.
                var firstId = tokens.Select(t =>
                        int.TryParse(t, out var n) ? (int?)n : null)
                    .FirstOrDefault(id => id is not null);

                outcome.SelectedItem = templateChoices.FirstOrDefault(
                                           c => c.Value is int v && v == firstId)
                                       ?? templateChoices[0];
                outcome.SelectionChanged += (_, _) =>
                {
                    if (_loading) return;

                    // Choosing the default entry, whose value is not an int, removes only this
                    // outcome's key.
                    if (outcome.SelectedItem is not Choice c || c.Value is not int id)
                    {
                        // (None): drop just this outcome, leaving any
                        // other outcomes in the same action alone.
                        action.Parameters.Remove(keyToken);
                    }
                    else
                    {
                        // Picking a template overwrites the whole stored value with one Id. An
                        // outcome holding "1,3" becomes "5" after template 5 is chosen.
                        action.Parameters[keyToken] = id.ToString();
                    }
                    MarkDirty();
                };

                Grid.SetColumn(outcome, 1);
                row.Children.Add(outcome);
                outcomesHost.Children.Add(row);
            }
        }

        // Sets the description and shows the SMS controls only for an SMS-kind descriptor. A
        // missing descriptor counts as non-SMS. This runs once at build time and again after each
        // kind change.
        void ApplyActionType()
        {
            // Defensive cast — a null SelectedItem (e.g. stale _library
            // vs. action.Kind) would throw a NRE inside an event handler
            // and silently kill the rest of the form population.
            var descriptor = library.SelectedItem as ActionQueueActionDescriptorDto;
            description.Text = descriptor?.Description ?? string.Empty;

            var sms = descriptor is not null && SmsOutcomes.IsSmsKind(descriptor.ClientBehavior);
            template.Visibility = sms ? Visibility.Visible : Visibility.Collapsed;
            outcomesHost.Visibility = sms ? Visibility.Visible : Visibility.Collapsed;

            // On the initial build this also strips SMS keys and the template Id from a non-SMS
            // action's DTO, without calling MarkDirty.
            if (!sms)
            {
                // Switching off SMS drops any SMS extras so we don't ship
                // orphan keys on a non-SMS action.
                action.Parameters.Remove(SmsOutcomes.SentKey);
                action.Parameters.Remove(SmsOutcomes.GaveUpKey);
                // Resetting the combo may itself null MessageTemplateId through its handler, but
                // that handler is skipped while _loading. The explicit assignment below covers
                // that case.
                template.SelectedItem = templateChoices[0];
                outcomesHost.Children.Clear();
                action.MessageTemplateId = null;
                return;
            }

            // Parameters were just cleared on a kind change, so the rebuilt outcome rows all start
            // on the default entry.
            RenderOutcomes();
        }

        // Choosing a different action kind replaces the action outright —
        // a send-text action's parameters mean nothing to a query one.
        library.SelectionChanged += (_, _) =>
        {
            // Parameters are cleared before ApplyActionType runs, so a switch between two SMS
            // kinds also starts with empty outcomes. Re-picking the same kind does the same.
            if (_loading || library.SelectedItem is not ActionQueueActionDescriptorDto picked) return;

            action.ActionKey = picked.Key;
            action.Parameters.Clear();
            MarkDirty();
            ApplyActionType();
        };

        // Sets the initial visibility and description for the action as loaded.
        ApplyActionType();
        return card;
    }

    /// <summary>
    /// Adds a user subscription for the first user not yet subscribed. Example: users A and B with
    /// A already subscribed adds B. When every user is taken it falls back to the first user, and
    /// only an empty user list shows an error.
    /// </summary>
    private void AddUserSubscription_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null) return;

        var taken = _current.Subscriptions.Where(s => s.UserId is not null)
            .Select(s => s.UserId!.Value).ToHashSet();
        var pick = _users.FirstOrDefault(u => !taken.Contains(u.Id)) ?? _users.FirstOrDefault();

        if (pick is null)
        {
            ShowError("No active users to subscribe.");
            return;
        }

        _current.Subscriptions.Add(new ActionQueueSubscriptionDto { UserId = pick.Id });
        BuildSubscriptionRows();
        MarkDirty();
    }

    /// <summary>
    /// Same selection rule as the user case, applied to roles and RoleId.
    /// </summary>
    private void AddRoleSubscription_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null) return;

        var taken = _current.Subscriptions.Where(s => s.RoleId is not null)
            .Select(s => s.RoleId!.Value).ToHashSet();
        var pick = _roles.FirstOrDefault(r => !taken.Contains(r.Id)) ?? _roles.FirstOrDefault();

        if (pick is null)
        {
            ShowError("No roles to subscribe.");
            return;
        }

        _current.Subscriptions.Add(new ActionQueueSubscriptionDto { RoleId = pick.Id });
        BuildSubscriptionRows();
        MarkDirty();
    }

    /// <summary>
    /// Rebuilds all subscription cards from _current, clearing first for the same reason as the
    /// action rows.
    /// </summary>
    private void BuildSubscriptionRows()
    {
        SubscriptionsPanel.Children.Clear();
        if (_current is null) return;

        if (_current.Subscriptions.Count == 0)
        {
            SubscriptionsPanel.Children.Add(new TextBlock
            {
                Text = "Nobody is subscribed yet — the queue shows for no one.",
                Style = Res<Style>("GaltaroSubtleTextStyle"),
            });
            return;
        }

        // With no query selected, every card gets an empty parameter list and shows the "declares
        // no parameters" line.
        var parameters = SelectedQuery?.Parameters ?? new List<QueryParameter>();

        foreach (var sub in _current.Subscriptions)
            SubscriptionsPanel.Children.Add(BuildSubscriptionRow(sub, parameters));
    }

    /// <summary>
    /// One subscription: who it targets (a role or a user) plus a text
    /// box per query parameter. A parameter left blank is simply not
    /// sent, so it keeps the query's own default.
    /// </summary>
    private UIElement BuildSubscriptionRow(
        ActionQueueSubscriptionDto sub,
        IReadOnlyList<QueryParameter> parameters)
    {
        var card = new StackPanel
        {
            Spacing = 6,
            Style = Res<Style>("GaltaroEditorPanelStyle"),
            Padding = new Thickness(10),
        };

        var who = new Grid { ColumnSpacing = 8 };
        who.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        who.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        ComboBox picker;

        // A set RoleId makes this a role row. Anything else, including a subscription with neither
        // Id, is edited as a user row.
        if (sub.RoleId is not null)
        {
            picker = new ComboBox
            {
                Header = "Role",
                ItemsSource = _roles,
                DisplayMemberPath = nameof(RoleSummaryDto.Name),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Style = Res<Style>("GaltaroFieldComboBoxStyle"),
                SelectedItem = _roles.FirstOrDefault(r => r.Id == sub.RoleId),
            };
            picker.SelectionChanged += (_, _) =>
            {
                if (_loading || picker.SelectedItem is not RoleSummaryDto r) return;
                sub.RoleId = r.Id;
                MarkDirty();
            };
        }
        else
        {
            picker = new ComboBox
            {
                Header = "User",
                ItemsSource = _users,
                DisplayMemberPath = nameof(UserSummaryDto.EntityName),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Style = Res<Style>("GaltaroFieldComboBoxStyle"),
                SelectedItem = _users.FirstOrDefault(u => u.Id == sub.UserId),
            };
            picker.SelectionChanged += (_, _) =>
            {
                if (_loading || picker.SelectedItem is not UserSummaryDto u) return;
                sub.UserId = u.Id;
                MarkDirty();
            };
        }

        who.Children.Add(picker);

        var remove = new Button
        {
            Content = new FontIcon { Glyph = "\uE74D", FontSize = 12 },
            VerticalAlignment = VerticalAlignment.Center,
        };
        ToolTipService.SetToolTip(remove, "Remove this subscription");
        remove.Click += (_, _) =>
        {
            _current!.Subscriptions.Remove(sub);
            BuildSubscriptionRows();
            MarkDirty();
        };
        Grid.SetColumn(remove, 1);
        who.Children.Add(remove);

        card.Children.Add(who);

        // Returns early without building the parameter grid.
        if (parameters.Count == 0)
        {
            card.Children.Add(new TextBlock
            {
                Text = "This query declares no parameters.",
                Style = Res<Style>("GaltaroSubtleTextStyle"),
            });
            return card;
        }

        // One box per declared parameter, in two columns so a query
        // with a handful of filters doesn't turn the card into a tall
        // single column.
        var grid = new Grid { ColumnSpacing = 8, RowSpacing = 6 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // Boxes fill two columns row by row: box index 3 goes to row 1, column 1.
        var index = 0;

        foreach (var parameter in parameters)
        {
            // The header uses the label, falling back to the name. The placeholder shows the
            // default when there is one, otherwise the comma hint for multi-value parameters.
            var box = new TextBox
            {
                Header = string.IsNullOrWhiteSpace(parameter.Label) ? parameter.Name : parameter.Label,
                PlaceholderText = parameter.DefaultValue is { } def
                    ? $"default: {def}"
                    : parameter.IsMultiple ? "comma-separated" : string.Empty,
                Text = sub.Parameters.GetValueOrDefault(parameter.Name) ?? string.Empty,
                Style = Res<Style>("GaltaroFieldTextBoxStyle"),
            };
            ToolTipService.SetToolTip(box,
                $"@{parameter.Name} ({parameter.DataType})" + (parameter.Required ? ", required" : string.Empty));

            var name = parameter.Name;
            box.TextChanged += (_, _) =>
            {
                if (_loading) return;

                // A blank box removes the key so the query's default applies; otherwise the
                // trimmed text is stored under the parameter name.
                if (string.IsNullOrWhiteSpace(box.Text))
                {
                    sub.Parameters.Remove(name);   // inherit the query default
                }
                else
                {
                    sub.Parameters[name] = box.Text.Trim();
                }

                MarkDirty();
            };

            // One row definition is added per parameter, more than the two-per-row layout fills;
            // the surplus Auto rows have no content.
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Grid.SetRow(box, index / 2);
            Grid.SetColumn(box, index % 2);
            grid.Children.Add(box);

            index++;
        }

        card.Children.Add(grid);
        return card;
    }

    /// <summary>
    /// Collect copies the form fields into _current before the DTO is sent. The returned copy
    /// replaces _current so a newly assigned Id is kept. LoadListAsync(saved.Id) reloads the list
    /// with that Id before Populate redraws. Failures keep the editor open with the message shown,
    /// and busy is cleared in every case.
    /// </summary>
    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_current is null) return;
        Collect();

        MasterDetail.SetBusy(true);
        try
        {
            var saved = await _client.GaltaroTenant.ActionQueues.SaveAsync(_current);
            _current = saved;
            ErrorBar.IsOpen = false;

            await LoadListAsync(saved.Id);
            Populate();

            _store?.RequestRefresh();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    /// <summary>
    /// With a list selection, edits are discarded by cloning that item again. Without one, which is
    /// the case for an unsaved new queue, the detail pane is closed instead.
    /// </summary>
    private void OnCancelRequested(object? sender, EventArgs e)
    {
        if (QueueList.SelectedItem is ActionQueueDto selected)
        {
            _current = Clone(selected);
            Populate();
        }
        else
        {
            _current = null;
            MasterDetail.ShowDetail(false);
            MasterDetail.SetHasSelection(false);
        }
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // An Id of zero or below has never been saved, so there is nothing on the server to
        // delete.
        if (_current is null || _current.Id <= 0) return;

        MasterDetail.SetBusy(true);
        try
        {
            await _client.GaltaroTenant.ActionQueues.DeleteAsync(_current.Id);

            _current = null;
            MasterDetail.ShowDetail(false);
            MasterDetail.SetHasSelection(false);

            // The list reloads with no selection, matching the detail pane just closed.
            await LoadListAsync(null);
            _store?.RequestRefresh();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    /// <summary>
    /// Serializes with the source-generated JSON context; Clone reuses this text.
    /// </summary>
    private static string Signature(ActionQueueDto dto)
        => System.Text.Json.JsonSerializer.Serialize(dto, ActionQueuesJsonContext.Default.ActionQueueDto);

    /// <summary>
    /// The serialize-then-deserialize round trip gives a separate object graph, so editing _current
    /// leaves the list item unchanged until a save reloads it.
    /// </summary>
    private static ActionQueueDto Clone(ActionQueueDto dto)
        => System.Text.Json.JsonSerializer.Deserialize(Signature(dto), ActionQueuesJsonContext.Default.ActionQueueDto)!;

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    /// <summary>
    /// Looks up an application-level resource by key and casts it; a resource of a different type
    /// throws an InvalidCastException.
    /// </summary>
    private static T Res<T>(string key) => (T)Microsoft.UI.Xaml.Application.Current.Resources[key];
}
