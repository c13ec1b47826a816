/*
 * Builds a master/detail editor for action queues. It loads queue summaries into a grouped,
 * filterable list and loads the chosen queue into a mutable working copy held in _current. Each
 * time a selection changes, it rebuilds the per-action and per-outcome editors in code. Every
 * editor writes straight into _current or its nested action and outcome objects and then calls
 * MarkDirty, while the _loading flag stops those writes whenever the code itself is filling
 * controls. OnSave posts the whole working copy, adopts the returned record and reloads the list.
 * Load errors, save errors and notices all share one InfoBar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Docking;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Shell.Services.CustomControl;
using ShellFactory = Galtaro.Shell.Presentation.Components.GaltaroComponentFactory;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues;

/// <summary>
/// Admin surface for action queues. The left pane lists queues grouped by
/// item type; the right pane edits the selected queue: its identity
/// (query, item type, key column, title column) and its action sequence.
///
/// Working copy with one explicit Save (Save-button pattern). Selecting
/// another queue discards unsaved edits to the current one and warns via
/// InfoBar. The Add button starts a new local queue that is stored on Save.
/// </summary>
public sealed partial class ActionQueuesAdminControl : UserControl, IClosableControl
{
    /// <summary>Selector entry: a display label bound to a stored value (possibly null).</summary>
    private sealed record Choice(string Label, object? Value);

    public static bool IsClosableControl => false;

    /// <summary>
    /// Unfiltered result of the last load; ApplyListFilter projects it into the visible rows, so
    /// filtering never refetches.
    /// </summary>
    private List<ActionQueueSummaryDto> _queues = new();
    /// <summary>
    /// Working copy being edited; null until the first load or Add. The field handlers dereference
    /// it with the null-forgiving operator, so they assume a queue has been loaded.
    /// </summary>
    private ActionQueueDto? _current;
    /// <summary>
    /// True after any user edit since the last load or save; the selection handler reads it to
    /// decide whether to show the discard notice.
    /// </summary>
    private bool _dirty;
    /// <summary>
    /// Set while code assigns control values, so the change events those assignments raise neither
    /// write back into the DTO nor mark it dirty.
    /// </summary>
    private bool _loading;

    /// <summary>
    /// Assigned in InitializeComponent; null! only silences nullable warnings until the constructor
    /// calls it.
    /// </summary>
    private Button AddQueueButton = null!;
    private TextBlock CountText = null!;
    private InfoBar ErrorBar = null!;
    private ListView QueueList = null!;
    private ProgressRing ListSpinner = null!;
    private TextBox NameBox = null!;
    private TextBox DescriptionBox = null!;
    private ComboBox QueryCombo = null!;
    private TextBlock QueryHint = null!;
    private ComboBox ItemTypeCombo = null!;
    private ComboBox KeyColumnCombo = null!;
    private ComboBox TitleColumnCombo = null!;

    public ActionQueuesAdminControl()
    {
        // Must run first: every control field is null until this builds the tree.
        this.InitializeComponent();
        this.HorizontalAlignment = HorizontalAlignment.Stretch;
        this.VerticalAlignment = VerticalAlignment.Stretch;

        AddQueueButton.Content = ShellFactory.CreateButtonContent("\uE710", "Add queue");

        // Set once here; ApplyToUi later selects among these Choice instances by value, so they
        // must exist before any queue loads.
        ItemTypeCombo.ItemsSource = ActionQueueItemTypes.All
            .Select(t => new Choice(ActionQueueItemTypes.Label(t), t)).ToList();

        this.Loaded += OnLoaded;
    }

    #region layout

    /// <summary>
    /// Handlers are attached as controls are built, so later programmatic value changes also fire
    /// them, which is why each field handler checks _loading first.
    /// </summary>
    private void InitializeComponent()
    {
        AddQueueButton = new Button();
        AutomationProperties.SetAutomationId(AddQueueButton, "ActionQueuesAdminAddQueueButton");
        AddQueueButton.Click += OnAddQueue;

        CountText = new TextBlock { Style = StyleResource("GaltaroCaptionTextStyle") };
        ErrorBar = new InfoBar();

        var filter = new StackPanel();
        filter.Children.Add(AddQueueButton);
        filter.Children.Add(CountText);
        filter.Children.Add(ErrorBar);

        QueueList = new ListView { ItemContainerStyle = StyleResource("GaltaroListViewItemStyle") };
        QueueList.SelectionChanged += OnQueueSelectionChanged;
        ListSpinner = new ProgressRing();

        var master = new Grid();
        master.Children.Add(QueueList);
        master.Children.Add(ListSpinner);

        NameBox = new TextBox { Style = StyleResource("GaltaroFieldTextBoxStyle") };
        NameBox.TextChanged += OnNameChanged;

        DescriptionBox = new TextBox { Style = StyleResource("GaltaroFieldTextBoxStyle") };
        DescriptionBox.TextChanged += OnDescriptionChanged;

        QueryCombo = new ComboBox { Style = StyleResource("GaltaroFieldComboBoxStyle") };
        QueryCombo.SelectionChanged += OnQueryChanged;

        QueryHint = new TextBlock { Style = StyleResource("GaltaroSupportingTextStyle") };

        ItemTypeCombo = new ComboBox { Style = StyleResource("GaltaroFieldComboBoxStyle") };
        ItemTypeCombo.SelectionChanged += OnItemTypeChanged;

        KeyColumnCombo = new ComboBox { Style = StyleResource("GaltaroFieldComboBoxStyle") };
        Grid.SetColumn(KeyColumnCombo, 1);
        KeyColumnCombo.SelectionChanged += OnKeyColumnChanged;

        TitleColumnCombo = new ComboBox { Style = StyleResource("GaltaroFieldComboBoxStyle") };
        Grid.SetRow(TitleColumnCombo, 1);
        TitleColumnCombo.SelectionChanged += OnTitleColumnChanged;

        var identity = new Grid();
        identity.ColumnDefinitions.Add(new ColumnDefinition());
        identity.ColumnDefinitions.Add(new ColumnDefinition());
        identity.RowDefinitions.Add(new RowDefinition());
        identity.RowDefinitions.Add(new RowDefinition());
        identity.Children.Add(ItemTypeCombo);
        identity.Children.Add(KeyColumnCombo);
        identity.Children.Add(TitleColumnCombo);

        var fields = new StackPanel();
        fields.Children.Add(new TextBlock { Style = StyleResource("GaltaroSectionHeaderTextStyle") });
        fields.Children.Add(NameBox);
        fields.Children.Add(DescriptionBox);
        fields.Children.Add(QueryCombo);
        fields.Children.Add(QueryHint);
        fields.Children.Add(identity);

        var detail = new Grid();
        detail.Children.Add(new ScrollViewer { Content = fields });

        var root = new Grid();
        root.Children.Add(new DockBlade
        {
            FilterContent = filter,
            MasterContent = master,
            DetailContent = detail,
        });
        this.Content = root;
    }

    private static Style StyleResource(string key) => (Style)Application.Current.Resources[key];

    #endregion

    /// <summary>
    /// async void because it is an event handler; LoadQueuesAsync catches its own exceptions, so
    /// none escapes here.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await LoadQueuesAsync();
    }

    private async System.Threading.Tasks.Task LoadQueuesAsync()
    {
        try
        {
            // Closes any previous message before the fetch, so a stale error does not stay open
            // over a successful reload.
            ErrorBar.IsOpen = false;
            ListSpinner.IsActive = true;
            var result = await FindSetup.GetSetupClient().GetActionQueuesListAsync();
            // Queues whose CreatedBy is exactly "Seeded" are left out; a null response or null
            // Records yields an empty list.
            _queues = result?.Records?.Where(q => q.CreatedBy != "Seeded").ToList() ?? new();
            ApplyListFilter();
        }
        catch (Exception ex)
        {
            ErrorBar.Title = "Failed to load queues";
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
        finally
        {
            // Runs on success and failure alike, so the spinner always stops.
            ListSpinner.IsActive = false;
        }
    }

    /// <summary>
    /// Case-insensitive substring match of the trimmed filter text on Name; an empty filter shows
    /// all queues, and queues with a null Name are hidden whenever a filter is typed.
    /// </summary>
    private void ApplyListFilter()
    {
        var filter = FilterBox.Text?.Trim();
        var shown = string.IsNullOrEmpty(filter)
            ? _queues
            : _queues.Where(q => q.Name != null &&
                q.Name.Contains(filter, StringComparison.OrdinalIgnoreCase)).ToList();

        // Rows sort by item-type label, then name: two queues of the same type named "Beta" and
        // "Alpha" show Alpha first. GetSelectedId reads Id back via dynamic, so the property name
        // must stay Id.
        QueueList.ItemsSource = shown
            .Select(q => new
            {
                Id = q.ActionQueueId,
                Name = q.Name,
                Group = ActionQueueItemTypes.Label(q.ItemType),
            })
            .OrderBy(x => x.Group)
            .ThenBy(x => x.Name)
            .ToList();
    }

    /// <summary>
    /// Clearing the selection makes OnQueueSelectionChanged return early, then a null id creates a
    /// fresh local queue. This path shows no discard notice even when _dirty was set.
    /// </summary>
    private async void OnAddQueue(object sender, RoutedEventArgs e)
    {
        QueueList.SelectedItem = null;
        await LoadCurrentAsync(null);
    }

    private async void OnQueueSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Deselection, including the one OnAddQueue triggers, does nothing.
        if (QueueList.SelectedItem is null)
            return;

        var id = GetSelectedId();
        // Returns only when a non-null id equals the loaded queue's id, so reselecting the open
        // queue keeps its unsaved edits.
        if (_current?.ActionQueueId == (id ?? -1) && id != null)
            return;

        // Captured before loading because LoadCurrentAsync resets the dirty flag.
        var discarded = _dirty;

        await LoadCurrentAsync(id);

        // The notice would overwrite the shared InfoBar, so it is skipped when the load has just
        // opened an error.
        if (discarded && !ErrorBar.IsOpen)
            ShowInfo("Unsaved changes to the previous queue were discarded.");
    }

    /// <summary>
    /// Reads Id from the anonymous row via dynamic; yields null when nothing is selected.
    /// </summary>
    private int? GetSelectedId() =>
        ((dynamic?)QueueList.SelectedItem)?.Id as int?;

    /// <summary>
    /// A null id builds an unsaved queue with Document as its item type; otherwise the queue is
    /// fetched by id. If the fetch returns no record, a stub with only the id and defaults is used,
    /// so the editor still opens. Actions and each action's Outcomes are normalized to non-null
    /// lists so the builders and the Add and Remove handlers can mutate them.
    /// </summary>
    private async System.Threading.Tasks.Task LoadCurrentAsync(int? id)
    {
        try
        {
            ErrorBar.IsOpen = false;
            SetLoading(true);

            if (id is null)
            {
                // New (local) queue, stored on Save.
                _current = new ActionQueueDto
                {
                    DepartmentId = 1,
                    OpenStateId = 1,
                    Actions = new List<ActionQueueActionDto>(),
                    ItemType = ActionQueueItemTypes.Document,
                    IsActive = true,
                };
            }
            else
            {
                var result = await FindSetup.GetSetupClient().GetActionQueueByIdAsync(id.Value);
                _current = result?.Records?.FirstOrDefault();
                _current ??= new ActionQueueDto { ActionQueueId = id.Value, DepartmentId = 1, OpenStateId = 1 };
                _current.Actions ??= new List<ActionQueueActionDto>();
                foreach (var a in _current.Actions) a.Outcomes ??= new List<ActionQueueOutcomeDto>();
            }

            // ApplyToUi fills the controls under _loading, then the dirty flag is cleared, so a
            // successful load always starts clean.
            ApplyToUi(_current);
            SetDirty(false);
        }
        catch (Exception ex)
        {
            ErrorBar.Title = "Failed to load queue";
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
        finally
        {
            SetLoading(false);
        }
    }

    /// <summary>Kind file name (e.g. "message-template.cs") for an action key.</summary>
    private static string KindFile(string actionKey)
    {
        // Example: "downstream:Send-Message" loses its prefix to become "Send-Message", then loses
        // hyphens and is lowercased to "sendmessage", is mapped to "message" and returns
        // "message.cs"; "Snooze" returns "delay.cs".
        var kind = actionKey.StartsWith("downstream:", StringComparison.OrdinalIgnoreCase)
            ? actionKey.Substring("downstream:".Length) : actionKey;
        kind = kind.Replace("-", "").ToLowerInvariant();
        return kind.Replace("sendmessage", "message").Replace("snooze", "delay") + ".cs";
    }

    /// <summary>
    /// Each row carries its index so ActionRowClick can map a click back to the Actions list.
    /// Rebuilding renumbers the rows, so Index always equals list position. A blank label falls
    /// back to ActionKey.
    /// </summary>
    private void BuildActionRows()
    {
        var rows = (_current!.Actions ?? new List<ActionQueueActionDto>())
            .Select((a, i) =>
            {
                var label = string.IsNullOrWhiteSpace(a.Label) ? a.ActionKey : a.Label;
                var n = (a.Outcomes ?? new List<ActionQueueOutcomeDto>()).Count;
                return new
                {
                    Index = i,
                    Action = a,
                    LabelText = $"{i + 1}. {label}",
                    Line1 = $"{i + 1}. {label}",
                    Meta = $"{a.ActionKey}   {KindFile(a.ActionKey)}   {n} outcome{(n == 1 ? "" : "s")}",
                };
            })
            .ToList();

        ActionList.ItemsSource = rows;
        // Same order as the rows, holding only the display labels.
        ActionLibraryList.ItemsSource = (_current.Actions ?? new List<ActionQueueActionDto>())
            .Select(a => string.IsNullOrWhiteSpace(a.Label) ? a.ActionKey : a.Label)
            .ToList();
    }

    /// <summary>
    /// Detail pane for the selected action: label, writes-history, its kind,
    /// an optional message template and its outcome table.
    /// </summary>
    private void SelectAction()
    {
        var index = ActionList.SelectedIndex;
        var actions = _current?.Actions;
        // An out-of-range index, such as -1 after the rows are rebuilt, clears the pane instead of
        // throwing.
        if (index < 0 || actions == null || index >= actions.Count)
        {
            ActionDetail.Children.Clear();
            return;
        }

        var action = actions[index];
        var catalog = CachedCatalogs.ActionCatalog;
        // Case-insensitive lookup; when the key is not in the catalog, descriptor is null, the
        // placeholder shows the raw key and the kind combo starts unselected.
        var descriptor = catalog.FirstOrDefault(d =>
            string.Equals(d.Key, action.ActionKey, StringComparison.OrdinalIgnoreCase));

        ActionDetail.Children.Clear();
        // Stays set until after the first ApplyKind, so the initial events of the new controls do
        // not mark the queue dirty.
        _loading = true;

        var label = new TextBox { PlaceholderText = descriptor?.Label ?? action.ActionKey, MaxWidth = 280, VerticalAlignment = VerticalAlignment.Bottom };
        label.Text = action.Label ?? string.Empty;
        label.TextChanged += (_, _) =>
        {
            if (_loading) return;
            // A blank label is stored as null, so the rows fall back to the action key.
            action.Label = string.IsNullOrWhiteSpace(label.Text) ? null : label.Text.Trim();
            MarkDirty();
        };

        var history = new CheckBox { Content = "Writes history", IsChecked = action.WritesHistory };
        // These need no _loading check: IsChecked is set in the initializer before the handlers
        // are attached.
        history.Checked += (_, _) => { action.WritesHistory = history.IsChecked.GetValueOrDefault(); MarkDirty(); };
        history.Unchecked += (_, _) => { action.WritesHistory = history.IsChecked.GetValueOrDefault(); MarkDirty(); };

        var remove = ShellFactory.CreateButton("\uE74D", icon: "11", size: "11");
        remove.Click += (_, _) =>
        {
            // Rebuilding the rows renumbers the remaining actions.
            _current!.Actions!.Remove(action);
            BuildActionRows();
            MarkDirty();
        };

        var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        head.Children.Add(label);
        head.Children.Add(history);
        head.Children.Add(remove);
        ActionDetail.Children.Add(head);

        // Action kind.
        var library = new ComboBox { MinWidth = 220, HorizontalAlignment = HorizontalAlignment.Left, DisplayMemberPath = "Label" };
        library.ItemsSource = catalog;
        library.SelectedItem = descriptor;

        // Description.
        var description = new TextBlock { TextWrapping = TextWrapping.Wrap, Opacity = 0.6, MaxWidth = 420 };

        // Template picker above the outcomes.
        var template = new ComboBox { MinWidth = 280, HorizontalAlignment = HorizontalAlignment.Left, DisplayMemberPath = "Label" };
        // "(none)" maps to a null template id and is the fallback selection.
        var templateChoices = new List<Choice> { new Choice("(none)", null) };
        if (_current?.EntityTypeId != null && _current.EntityTypeId.Value != 0)
        {
            // Chooses the send context this queue's entity type can reach. Request queues use the
            // fulfillment context only when this action's kind key equals the Fulfillment provider
            // key, and the request context otherwise. Unlisted entity types reach None.
            var reachable = _current.EntityTypeId.Value switch
            {
                (int)EntityTypeKeyEnum.Request => descriptor?.Key == ProviderKey.Fulfillment.ToString()
                    ? TemplateSendContexts.WorkflowFulfillment : TemplateSendContexts.WorkflowRequest,
                (int)EntityTypeKeyEnum.Fulfillment => TemplateSendContexts.WorkflowFulfillment,
                (int)EntityTypeKeyEnum.Document => TemplateSendContexts.ActionQueue,
                _ => TemplateSendContexts.None,
            };
            // Uses the enum member name to ask for that entity's downstream providers; only
            // templates whose provider is among them are offered.
            var entityName = Enum.GetName(typeof(EntityTypeKeyEnum), _current.EntityTypeId.Value);
            var entityProviders = entityName != null
                ? new HashSet<ProviderKey>(FindDownstream.Instance.GetProvidersForEntity(entityName).Select(p => p.ProviderKey))
                : new HashSet<ProviderKey>();
            // Bitwise flag test: with None the mask is 0, the test fails, and only "(none)" and
            // any stored template remain. Otherwise only active templates with an SMS version are
            // listed.
            if (FindMessageTemplates.Instance.Providers.Any(p => (p.SupportedContexts & reachable) != 0))
            {
                templateChoices.AddRange(FindMessageTemplates.Instance.Templates
                    .Where(t => t.IsActive && t.HasSmsVersion && entityProviders.Contains(t.ProviderKey))
                    .Select(t => new Choice(t.Name ?? string.Empty, t.MessageTemplateId)));
            }
        }

        // A stored template that is no longer offered stays selectable.
        if (action.MessageTemplateId is int savedId && templateChoices.All(c => !Equals(c.Value, savedId)))
            templateChoices.Add(new Choice($"Template {savedId}", savedId));

        template.ItemsSource = templateChoices;
        // Equals compares the boxed values, so a null stored id matches "(none)".
        template.SelectedItem = templateChoices.FirstOrDefault(c => Equals(c.Value, action.MessageTemplateId)) ?? templateChoices[0];
        template.SelectionChanged += (_, e) =>
        {
            // The AddedItems check ignores pure deselection events.
            if (_loading || e.AddedItems.Count == 0 || template.SelectedItem is not Choice choice) return;
            // as int? turns the "(none)" choice into a null id.
            action.MessageTemplateId = choice.Value as int?;
            MarkDirty();
        };

        var outcomesHost = new StackPanel { Spacing = 4 };

        // Shared by the first render and kind changes: refreshes the description, shows the
        // template picker only for kinds that support templates, and redraws the outcome rows.
        void ApplyKind()
        {
            var kind = library.SelectedItem as ActionQueueActionDescriptorDto;
            description.Text = kind?.Description ?? string.Empty;
            template.Visibility = kind?.SupportsTemplate == true ? Visibility.Visible : Visibility.Collapsed;
            BuildOutcomeRows(outcomesHost, action, kind);
        }

        // Reselecting the same key is ignored. A kind without outcomes clears the existing
        // outcomes, and a kind without templates clears the template id, before ApplyKind redraws.
        library.SelectionChanged += (_, _) =>
        {
            if (library.SelectedItem is not ActionQueueActionDescriptorDto kind ||
                string.Equals(kind.Key, action.ActionKey, StringComparison.OrdinalIgnoreCase))
                return;

            action.ActionKey = kind.Key;
            if (!kind.SupportsOutcomes)
                action.Outcomes!.Clear();
            if (!kind.SupportsTemplate)
            {
                action.MessageTemplateId = null;
                // Resetting the picker raises its SelectionChanged with "(none)", which writes the
                // same null again.
                template.SelectedItem = templateChoices[0];
            }
            ApplyKind();
            MarkDirty();
        };

        ActionDetail.Children.Add(library);
        ActionDetail.Children.Add(description);
        ActionDetail.Children.Add(template);
        ActionDetail.Children.Add(outcomesHost);

        // First render; _loading is still true, so the outcome editors' initial events are
        // ignored.
        ApplyKind();
        _loading = false;
    }

    private void ActionRowClick(object? sender, RoutedEventArgs e)
    {
        // The clicked element's Tag holds the anonymous row; Index is read through dynamic.
        var row = (dynamic?)((FrameworkElement)sender!).Tag;
        if (row?.Index is int i)
        {
            // Makes change handlers guarded by _loading ignore the programmatic selection;
            // SelectAction then builds the pane once.
            _loading = true;

            ActionList.SelectedIndex = i;
            _loading = false;
            SelectAction();
        }
    }

    /// <summary>
    /// Clears the host and draws one row per outcome plus a trailing Add button. Add and remove
    /// both change action.Outcomes and call this again with the same host, so the rows always
    /// mirror the list. The loop walks a snapshot of the list.
    /// </summary>
    private void BuildOutcomeRows(StackPanel host, ActionQueueActionDto action, ActionQueueActionDescriptorDto? descriptor)
    {
        host.Children.Clear();
        var outcomes = action.Outcomes ?? new List<ActionQueueOutcomeDto>();
        // Written back so the Add and remove handlers can use Outcomes with the null-forgiving
        // operator.
        action.Outcomes = outcomes;

        foreach (var outcome in outcomes.ToList())
        {
            var name = new TextBox { Text = outcome.Name ?? string.Empty, PlaceholderText = "Outcome name", MinWidth = 160 };
            name.TextChanged += (_, _) => { if (_loading) return; outcome.Name = name.Text.Trim(); MarkDirty(); };

            var status = new ComboBox { MinWidth = 140 };
            // Label is the status Code, or its Name when Code is blank; the value is the status
            // id.
            status.ItemsSource = CachedCatalogs.FulfillmentStatus
                .Select(r => new Choice(string.IsNullOrWhiteSpace(r.Code) ? r.Name : r.Code!, r.FulfillmentStatusId)).ToList();
            // No match leaves the status unselected rather than picking a default.
            status.SelectedItem = ((List<Choice>)status.ItemsSource).FirstOrDefault(c => Equals(c.Value, outcome.FulfillmentStatusId));
            status.SelectionChanged += (_, _) =>
            {
                var c = status.SelectedItem as Choice;
                if (!_loading && c != null) { outcome.FulfillmentStatusId = c.Value as int?; MarkDirty(); }
            };

            var reason = new ComboBox { MinWidth = 180 };
            // Declared reasons, then any stored reason no longer declared (kept selectable, never stripped).
            var own = outcome.ProviderCancelReason;
            var reasons = new List<Choice> { new Choice("(none)", null) };
            reasons.AddRange(CachedCatalogs.ServiceProviderCancelReasons.Select(r => new Choice(r, r)));
            // A stored reason missing from the catalog is appended, so the combo shows it instead
            // of falling back to "(none)".
            if (own != null && !reasons.Any(c => Equals(c.Value, own)))
                reasons.Add(new Choice(own, own));
            reason.ItemsSource = reasons;
            reason.SelectedItem = reasons.FirstOrDefault(c => Equals(c.Value, outcome.ProviderCancelReason))
                ?? reasons[0];
            reason.SelectionChanged += (_, _) =>
            {
                var c = reason.SelectedItem as Choice;
                if (!_loading && c != null) { outcome.ProviderCancelReason = c.Value as string; MarkDirty(); }
            };

            var attempt = new CheckBox { Content = "Attempt", IsChecked = outcome.CountsAsContactAttempt, VerticalAlignment = VerticalAlignment.Center };
            attempt.Checked += (_, _) => { if (!_loading) { outcome.CountsAsContactAttempt = attempt.IsChecked.GetValueOrDefault(); MarkDirty(); } };
            attempt.Unchecked += (_, _) => { if (!_loading) { outcome.CountsAsContactAttempt = attempt.IsChecked.GetValueOrDefault(); MarkDirty(); } };

            // NaN is the NumberBox's empty value and stands for a null SnoozeMinutes. On change,
            // NaN maps back to null and other values are cast to int, which truncates: 30.7
            // becomes 30.
            var snooze = new NumberBox { Value = outcome.SnoozeMinutes ?? double.NaN, Minimum = 0, PlaceholderText = "min", MaxWidth = 90 };
            snooze.ValueChanged += (_, _) =>
            {
                if (!_loading) { outcome.SnoozeMinutes = double.IsNaN(snooze.Value) ? (int?)null : (int)snooze.Value; MarkDirty(); }
            };

            var effect = new ComboBox { MinWidth = 160 };
            // The "Advance Queue" label stores the End effect.
            effect.ItemsSource = new List<Choice>
            {
                new Choice("None", ActionQueueEffectEnum.None),
                new Choice("Advance Queue", ActionQueueEffectEnum.End),
                new Choice("Snooze (wait)", ActionQueueEffectEnum.Snooze),
            };
            // First() requires the stored Effect to be one of these three values.
            effect.SelectedItem = ((List<Choice>)effect.ItemsSource).First(c => Equals(c.Value, outcome.Effect));
            effect.SelectionChanged += (_, _) =>
            {
                var c = effect.SelectedItem as Choice;
                if (!_loading && c != null)
                {
                    outcome.Effect = (ActionQueueEffectEnum)c.Value!;
                    snooze.Visibility = outcome.Effect == ActionQueueEffectEnum.Snooze ? Visibility.Visible : Visibility.Collapsed;
                    // Choosing Snooze with no minutes stored puts 1440 in both the DTO and the
                    // box; the box assignment raises ValueChanged, which writes the same 1440.
                    if (outcome.Effect == ActionQueueEffectEnum.Snooze && outcome.SnoozeMinutes == null)
                    {
                        outcome.SnoozeMinutes = 1440;
                        snooze.Value = 1440;
                    }
                    MarkDirty();
                }
            };

            var remove = ShellFactory.CreateButton("\uE74D", icon: "11", size: "11");
            remove.Click += (_, _) =>
            {
                action.Outcomes!.Remove(outcome);
                BuildOutcomeRows(host, action, descriptor);
                MarkDirty();
            };

            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            row.Children.Add(name);
            row.Children.Add(status);
            row.Children.Add(reason);
            row.Children.Add(attempt);
            row.Children.Add(effect);
            row.Children.Add(snooze);
            row.Children.Add(remove);
            host.Children.Add(row);
        }

        var add = ShellFactory.CreateButton("\uE710", "Add outcome");
        add.Click += (_, _) =>
        {
            // New outcomes start with no status, reason or snooze and the None effect.
            action.Outcomes!.Add(new ActionQueueOutcomeDto
            {
                Name = "New outcome",
                Effect = ActionQueueEffectEnum.None,
            });
            BuildOutcomeRows(host, action, descriptor);
            MarkDirty();
        };
        host.Children.Add(add);
    }

    /// <summary>
    /// Posts the whole working copy, nested actions and outcomes included. Only a returned record
    /// replaces _current and clears the dirty flag; a null response leaves the edits in place and
    /// dirty.
    /// </summary>
    private async void OnSave(object sender, RoutedEventArgs e)
    {
        if (_current is null)
            return;

        try
        {
            ErrorBar.IsOpen = false;
            var res = await FindSetup.GetSetupClient().PostActionQueueAsync(_current);

            var saved = res?.Records?.FirstOrDefault();
            if (ErrorBar.IsOpen == false && saved != null)
            {
                _current = saved;
                ApplyToUi(_current);
                // Reloads the list so a renamed or new queue appears; the dirty flag is cleared
                // only after the reload.
                await LoadQueuesAsync();
                SetDirty(false);
                ShowInfo("Queue saved.");
            }
        }
        catch (Exception ex)
        {
            ErrorBar.Title = "Failed to save queue";
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen = true;
        }
    }

    /// <summary>
    /// Pushes a DTO into the identity fields under _loading. The query is matched
    /// case-insensitively against each ComboBoxItem's Tag, falling back to the default query, and
    /// the item type falls back to the Document choice.
    /// </summary>
    private void ApplyToUi(ActionQueueDto dto)
    {
        _loading = true;

        NameBox.Text = dto.Name ?? string.Empty;
        DescriptionBox.Text = dto.Description ?? string.Empty;

        var queryMatch = QueryCombo.Items.Select(i => i as ComboBoxItem).FirstOrDefault(c => string.Equals((string?)c?.Tag, dto.Query, StringComparison.OrdinalIgnoreCase));
        QueryCombo.SelectedItem = queryMatch ?? CachedCatalogs.DefaultQuery;
        ApplyQuerySelection();

        ItemTypeCombo.SelectedItem = ItemTypeCombo.Items.Cast<Choice>()
            .FirstOrDefault(c => Equals(c.Value, dto.ItemType))
            ?? ItemTypeCombo.Items.Cast<Choice>()
                .FirstOrDefault(c => Equals(c.Value, ActionQueueItemTypes.Document));

        BuildActionRows();

        _loading = false;
    }

    #region field handlers

    private void OnNameChanged(object sender, TextChangedEventArgs e)
    {
        if (_loading) return;
        // Trimmed, and kept as an empty string when blank, unlike the description.
        _current!.Name = NameBox.Text.Trim();
        MarkDirty();
    }

    private void OnDescriptionChanged(object sender, TextChangedEventArgs e)
    {
        if (_loading) return;
        // A blank description is stored as null.
        _current!.Description = string.IsNullOrWhiteSpace(DescriptionBox.Text) ? null : DescriptionBox.Text.Trim();
        MarkDirty();
    }

    private void OnQueryChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_loading) return;
        // The query value is the selected item's Tag string; ApplyQuerySelection then refreshes
        // the controls that depend on it.
        _current!.Query = (QueryCombo.SelectedItem as ComboBoxItem)?.Tag as string;
        ApplyQuerySelection();
        MarkDirty();
    }

    private void OnItemTypeChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_loading) return;
        // Falls back to Document when nothing is selected.
        _current!.ItemType = ((Choice?)ItemTypeCombo.SelectedItem)?.Value as string ?? ActionQueueItemTypes.Document;
        MarkDirty();
    }

    private void OnKeyColumnChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_loading) return;
        _current!.KeyColumn = (KeyColumnCombo.SelectedItem as Choice)?.Value as string;
        MarkDirty();
    }

    private void OnTitleColumnChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_loading) return;
        _current!.TitleColumn = (TitleColumnCombo.SelectedItem as Choice)?.Value as string;
        MarkDirty();
    }

    /// <summary>
    /// Re-filters the in-memory list on every keystroke.
    /// </summary>
    private void OnFilterChanged(object sender, TextChangedEventArgs e) => ApplyListFilter();

    #endregion

    #region dirty / info

    private void MarkDirty()
    {
        // Guard that keeps code-driven updates from marking the queue dirty.
        if (_loading) return;
        SetDirty(true);
    }

    private void SetDirty(bool value)
    {
        _dirty = value;
        // Save is enabled only while there are edits and a queue is loaded.
        SaveButton.IsEnabled = value && _current != null;
        // CountText doubles as the unsaved-changes marker.
        CountText.Text = value ? "● Unsaved changes" : string.Empty;
    }

    /// <summary>
    /// Reuses the error InfoBar with a Notice title; the next load or save closes it before it
    /// starts.
    /// </summary>
    private void ShowInfo(string message)
    {
        ErrorBar.Title = "Notice";
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    #endregion
}
