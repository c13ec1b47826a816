/*
 * Lets the user create and edit action queues in a master-detail layout. The list comes from the
 * tenant client's catalogue, and selecting an entry puts `Clone(queue)` into `_current`.
 * `Populate` then copies `_current` into the form while `_loading` silences the change handlers.
 * Each edit goes through `MarkDirty`, which calls `Collect` to write the form back into `_current`
 * and compares `Signature(_current)` with the baseline taken at populate time to set the action
 * bar's dirty state. The selected query's columns fill the key, title and subtitle pickers, whose
 * entries are `Choice` values matched by `SelectChoice`.
 */
namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Shell.Services.ActionQueues;
using Galtaro.Shell.Services.CustomControl;

/// <summary>
/// Maintenance ▸ Action Queues. Creates and edits action queues: each queue is driven by a query and
/// lists the actions its items can be driven through.
/// </summary>
public sealed partial class ActionQueuesAdminControl : UserControl, IClosableControl
{
    private readonly IGaltaroClient _client;
    private readonly IActionQueueStore _store;

    /// <summary>
    /// The queue being edited, written by `Collect`. It is null until a list selection or Add, and
    /// `Populate`, `Collect`, `MarkDirty` and `AddAction_Click` return early while it is null.
    /// </summary>
    private ActionQueueDto? _current;
    /// <summary>
    /// True while `Populate` writes the controls, so the change handlers ignore those programmatic
    /// changes instead of marking the form dirty.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// Set around programmatic changes to `QueueList` so `QueueList_SelectionChanged` does not
    /// replace `_current` or repopulate the form.
    /// </summary>
    private bool _suppressSelection;
    private bool _hosted;

    /// <summary>
    /// `OnLoaded` checks whether this is empty, and `Populate` searches it for the queue's query
    /// key.
    /// </summary>
    private List<Galtaro.Data.Dto.ActionQueues.ActionQueueQueryInfoDto> _queries = [];
    /// <summary>
    /// `AddAction_Click` picks the action for a new row from this list.
    /// </summary>
    private List<Galtaro.Data.Dto.ActionQueues.ActionQueueActionDescriptorDto> _library = [];
    private List<Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusDto> _fulfillmentStatuses = [];
    private List<Galtaro.Data.Dto.MessageTemplates.MessageTemplateSummaryDto> _smsTemplates = [];
    private List<Galtaro.Data.Dto.Security.UserSummaryDto> _users = [];
    private List<Galtaro.Data.Dto.Security.RoleSummaryDto> _roles = [];

    // Unsaved-changes detection: the signature of the queue as it was loaded.
    private string _baseline = string.Empty;

    /// <summary>
    /// Raised when the master-detail header asks to close.
    /// </summary>
    public event EventHandler? CloseRequested;

    /// <summary>
    /// True when this editor is hosted by the shell, which supplies its own title and Close; the
    /// master-detail header then shows neither.
    /// </summary>
    public bool Hosted
    {
        get => _hosted;
        set
        {
            _hosted = value;
            // A null title lets the host's own title show instead.
            MasterDetail.Title = value ? null : "Action Queues";
            MasterDetail.IsClosable = !value;
        }
    }

    public ActionQueuesAdminControl()
    {
        InitializeComponent();

        // Uses the service provider of the navigation region containing this control, or the
        // global locator when the region yields none.
        var services = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? Shell.Services.ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
        _store = services.GetService<IActionQueueStore>()!;

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection leaves `_current` untouched, because the selection handler
        // returns early when the selected item is not a queue.
        MasterDetail.BackToMasterRequested += (_, _) => QueueList.SelectedItem = null;

        // `Unknown` is never offered, `Generic` gets a descriptive label, and other values show
        // their enum name.
        ItemTypeCombo.ItemsSource = Enum.GetValues<ActionQueueItemTypeEnum>()
            .Where(v => v != ActionQueueItemTypeEnum.Unknown)
            .Select(v => new Choice(v == ActionQueueItemTypeEnum.Generic ? "Generic (columns only)" : v.ToString(), v))
            .ToList();
        ModeCombo.ItemsSource = new List<Choice>
        {
            new("Assigned list — each user sees their whole list", ActionQueueDistributionModeEnum.AssignedList),
            new("Round-robin — one item at a time, shared pool", ActionQueueDistributionModeEnum.RoundRobin)
        };
        // The null-valued first entry stands for no gate. The remaining entries are sorted by name
        // and boxed as int, so `object.Equals` in `SelectChoice` matches them against the int?
        // `CapabilityId`.
        CapabilityCombo.ItemsSource = new[] { new Choice("(no gate)", null) }
            .Concat(Enum.GetValues<Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum>().OrderBy(c => c.ToString())
                .Select(c => new Choice(c.ToString(), (int)c)))
            .ToList();

        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The query catalogue is fetched only while `_queries` is empty, so a repeated Loaded
        // event does not refetch it.
        if (_queries.Count > 0) return;
        await LoadQueryCatalogAsync();
    }

    /// <summary>Loads the queue catalogue and reselects the given queue when it is present.</summary>
    private async Task LoadListAsync(int? selectId)
    {
        ListSpinner.IsActive = true;
        try
        {
            // A null response is treated as an empty catalogue.
            var list = await _client.GaltaroTenant.ActionQueues.ListCatalogAsync() ?? [];
            // Replacing `ItemsSource` can change the selection, and the flag keeps that from
            // reloading the form.
            _suppressSelection = true;
            QueueList.ItemsSource = list;
            _suppressSelection = false;

            CountText.Text = $"{list.Count} queue(s)";

            // This runs after the flag is cleared, so selecting the match does go through the
            // selection handler and refills the form.
            if (selectId is int id)
            {
                var match = list.FirstOrDefault(q => q.Id == id);
                if (match is not null) QueueList.SelectedItem = match;
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            ListSpinner.IsActive = false;
        }
    }

    private void QueueList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection || QueueList.SelectedItem is not ActionQueueDto queue) return;

        _current = Clone(queue);
        Populate();
    }

    private void Add_Click(object sender, RoutedEventArgs e)
    {
        // Clears the list selection without letting the selection handler touch the new
        // `_current`.
        _suppressSelection = true;
        QueueList.SelectedItem = null;
        _suppressSelection = false;

        // `Id` is left at its default, which `Populate` (Id > 0) and `MarkDirty` (Id == 0) treat
        // as a new queue.
        _current = new ActionQueueDto { Name = string.Empty, IsActive = true, DistributionMode = ActionQueueDistributionModeEnum.AssignedList };
        Populate();
        NameBox.Focus(FocusState.Programmatic);
    }

    // ---- Populate / collect ----

    private void Populate()
    {
        if (_current is null) return;
        _loading = true;
        try
        {
            NameBox.Text = _current.Name;
            DescriptionBox.Text = _current.Description ?? string.Empty;

            // Keys are matched case-insensitively. With no match, `SelectedQuery` is null and the
            // column pickers hold only their placeholder entry.
            QueryCombo.SelectedItem = _queries.FirstOrDefault(q => string.Equals(q.Key, _current.QueryKey, StringComparison.OrdinalIgnoreCase));
            // This must come before the column selections below, since it replaces the column
            // combos' item sources.
            RefreshColumnCombos();

            SelectChoice(ItemTypeCombo, _current.ItemType);
            SelectChoice(KeyColumnCombo, _current.KeyColumn);
            SelectChoice(TitleColumnCombo, _current.TitleColumn);
            SelectChoice(SubtitleColumnCombo, _current.SubtitleColumn);
            SelectChoice(ModeCombo, _current.DistributionMode);
            SelectChoice(CapabilityCombo, _current.CapabilityId);

            ActiveCheck.IsChecked = _current.IsActive;
            ToastCheck.IsChecked = _current.NotifyToast;
            PushCheck.IsChecked = _current.NotifyPush;
            SortBox.Value = _current.SortOrder;

            UpdateModeHint();
            BuildActionRows();
            BuildSubscriptionRows();
        }
        finally
        {
            _loading = false;
        }

        // The baseline is taken after filling the form, so later edits are compared with the state
        // as loaded.
        var existing = _current.Id > 0;
        _baseline = Signature(_current);
        ActionBar.IsDirty = false;
        ActionBar.AlwaysEnableCancel = !existing;   // "Cancel" doubles as the close affordance for a brand-new queue
        ActionBar.IsDeleteEnabled = existing;
        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
    }

    private void Collect()
    {
        if (_current is null) return;
        _current.Name = NameBox.Text?.Trim() ?? string.Empty;
        // A blank or whitespace-only description is stored as null.
        _current.Description = string.IsNullOrWhiteSpace(DescriptionBox.Text) ? null : DescriptionBox.Text.Trim();
        _current.QueryKey = (QueryCombo.SelectedItem as ActionQueueQueryInfoDto)?.Key ?? string.Empty;
        // When nothing is selected, the item type falls back to `Generic`.
        _current.ItemType = (ItemTypeCombo.SelectedItem as Choice)?.Value as ActionQueueItemTypeEnum? ?? ActionQueueItemTypeEnum.Generic;
        _current.KeyColumn = (KeyColumnCombo.SelectedItem as Choice)?.Value as string;
        _current.TitleColumn = (TitleColumnCombo.SelectedItem as Choice)?.Value as string;
        _current.SubtitleColumn = (SubtitleColumnCombo.SelectedItem as Choice)?.Value as string;
        _current.DistributionMode = (ModeCombo.SelectedItem as Choice)?.Value as ActionQueueDistributionModeEnum? ?? ActionQueueDistributionModeEnum.AssignedList;
        // The "(no gate)" entry yields a null `CapabilityId`.
        _current.CapabilityId = (CapabilityCombo.SelectedItem as Choice)?.Value as int?;
        _current.IsActive = ActiveCheck.IsChecked ?? false;
        _current.NotifyToast = ToastCheck.IsChecked ?? false;
        _current.NotifyPush = PushCheck.IsChecked ?? false;
        // A cleared number box reports NaN, which is stored as 0. Fractions are truncated, so 2.7
        // becomes 2.
        _current.SortOrder = double.IsNaN(SortBox.Value) ? 0 : (int)SortBox.Value;
    }

    private ActionQueueQueryInfoDto? SelectedQuery => QueryCombo.SelectedItem as ActionQueueQueryInfoDto;

    private void QueryCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_loading) return;
        RefreshColumnCombos();
        // Subscription rows are rebuilt together with the column pickers whenever the query
        // changes.
        BuildSubscriptionRows();
        MarkDirty();
    }

    /// <summary>
    /// Refreshes the key / title / subtitle pickers from the selected query's output columns, preserving
    /// the current selection when that column still exists.
    /// </summary>
    private void RefreshColumnCombos()
    {
        // With no query selected, each picker offers only its placeholder.
        var fields = SelectedQuery?.Columns ?? [];

        var key = new List<Choice> { new("(root primary key)", null) };
        var display = new List<Choice> { new("(automatic)", null) };
        foreach (var field in fields)
        {
            key.Add(new Choice($"{field.Label} ({field.Name})", field.Name));
            display.Add(new Choice($"{field.Label} ({field.Name})", field.Name));
        }

        // The picker's current choice wins. When the picker is empty or on its null placeholder,
        // the value falls back to `_current`'s column. On the first populate the combos have no
        // items yet, so the value comes from `_current`.
        var keyValue = (KeyColumnCombo.SelectedItem as Choice)?.Value as string ?? _current?.KeyColumn;
        var titleValue = (TitleColumnCombo.SelectedItem as Choice)?.Value as string ?? _current?.TitleColumn;
        var subtitleValue = (SubtitleColumnCombo.SelectedItem as Choice)?.Value as string ?? _current?.SubtitleColumn;

        KeyColumnCombo.ItemsSource = key;
        TitleColumnCombo.ItemsSource = display;
        // The subtitle combo gets its own list instance rather than sharing the title combo's.
        SubtitleColumnCombo.ItemsSource = display.Select(c => c).ToList();

        // A column that the new query lacks falls back to the first entry, the placeholder.
        SelectChoice(KeyColumnCombo, keyValue);
        SelectChoice(TitleColumnCombo, titleValue);
        SelectChoice(SubtitleColumnCombo, subtitleValue);
    }

    /// <summary>
    /// Selects the combo entry whose <see cref="Choice.Value"/> matches, falling back to the first entry.
    /// String values compare case-insensitively.
    /// </summary>
    private static void SelectChoice(ComboBox combo, object? value)
    {
        var choices = combo.ItemsSource as IEnumerable<Choice>;
        // `object.Equals` covers null placeholders, boxed enums and ints. The string branch lets a
        // stored "orderid" select the entry whose value is "OrderId".
        var match = choices?.FirstOrDefault(c =>
            object.Equals(c.Value, value) || (c.Value is string s && value is string v && string.Equals(s, v, StringComparison.OrdinalIgnoreCase)));
        // Without a match the first entry is chosen. If the item source is not a `Choice`
        // sequence, the selection becomes null.
        combo.SelectedItem = match ?? choices?.FirstOrDefault();
    }

    private void UpdateModeHint()
    {
        // Reads the combo rather than `_current`, so the hint follows an unsaved mode change.
        var mode = (ModeCombo.SelectedItem as Choice)?.Value as ActionQueueDistributionModeEnum? ?? ActionQueueDistributionModeEnum.AssignedList;
        ModeHint.Text = mode == ActionQueueDistributionModeEnum.RoundRobin
            ? "Round-robin: a user sees only their current item and is served the next one when they finish or release it. Items are served in the query's sort order."
            : "Assigned list: each subscriber sees everything the query returns for their parameters (e.g. their own territory or pipeline).";
    }

    /// <summary>
    /// The object-typed argument lets this one handler serve events of different controls.
    /// </summary>
    private void OnFieldChanged(object sender, object e)
    {
        if (_loading) return;
        UpdateModeHint();
        MarkDirty();
    }

    private void MarkDirty()
    {
        if (_loading || _current is null) return;
        Collect();
        // Saving needs a name and a query key. A new queue (Id 0) is dirty as soon as both are
        // filled. An existing queue is dirty only when its signature differs from the baseline, so
        // reverting an edit clears the flag.
        ActionBar.IsDirty = !string.IsNullOrWhiteSpace(_current.Name)
            && !string.IsNullOrWhiteSpace(_current.QueryKey)
            && (_current.Id == 0 || Signature(_current) != _baseline);
    }

    private void AddAction_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null || _library.Count == 0) return;

        // Keys already used in the queue are compared case-insensitively.
        var used = _current.Actions.Select(a => a.ActionKey).ToHashSet(StringComparer.OrdinalIgnoreCase);
        // Prefers the first library action not yet used. Once every action is used, the first
        // library action is added again.
        var next = _library.FirstOrDefault(d => !used.Contains(d.Key)) ?? _library[0];
        // New action rows start with `WritesHistory` turned off.
        _current.Actions.Add(new ActionQueueActionDto { ActionKey = next.Key, WritesHistory = false });

        BuildActionRows();
        MarkDirty();
    }
}
