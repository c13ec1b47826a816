/*
 * Drives an admin screen for action queues, reading everything through an optional queue service
 * and writing back only new subscriptions. When the control loads, it fetches the query catalogue
 * and offers only ungrouped queries. Selecting a query rebuilds the option combos, loads that
 * query's items and selects the first one, which in turn loads its ordered actions, fills the
 * detail form and loads its subscriptions. The selected query and item are shared by all handlers,
 * and a suppress flag stops programmatic selection from re-entering the selection handlers. A
 * snapshot taken after the form is filled is the baseline that later edits are compared against to
 * show or hide the save bar.
 */
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Models;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services.Api;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues;

/// <summary>
/// Admin maintenance tab for action queues: items, actions and subscriptions.
/// </summary>
public sealed partial class ActionQueuesAdminControl : UserControl, IClosableControl
{
    /// <summary>
    /// Marks that no item is loaded yet; PopulateDetails replaces it with the loaded item's Id.
    /// </summary>
    private const int NewId = 0;

    /// <summary>
    /// Resolved once from App.Services and may be null; every loader and handler here returns early
    /// in that case, so the control stays empty rather than failing.
    /// </summary>
    private readonly IActionQueuesService? _service;
    private readonly ObservableCollection<ActionQueueItemDto> _items = [];
    private readonly ObservableCollection<ActionQueueActionDto> _actions = [];
    private readonly ObservableCollection<ActionQueueSubscriptionDto> _subscriptions = [];

    private ActionQueueQueryInfoDto? _selectedQuery;
    private ActionQueueItemDto? _selectedItem;
    private int _currentId = NewId;
    /// <summary>
    /// Raised only while selection is set in code, so the selection-changed handlers ignore that
    /// change instead of loading the same item again.
    /// </summary>
    private bool _suppressChange;
    private bool _disposed;

    public ActionQueuesAdminControl()
    {
        this.InitializeComponent();

        // Each list is bound once to its collection; later loads clear and refill the collections
        // rather than replacing them, so the bindings stay valid.
        QueueList.ItemsSource = _items;
        ActionList.ItemsSource = _actions;
        SubscriptionList.ItemsSource = _subscriptions;

        _service = App.Services?.GetService(typeof(IActionQueuesService)) as IActionQueuesService;

        // The edit bar and delete button stay off until a query with items is chosen and an item's
        // detail has loaded.
        EditActionBar.Visibility = Visibility.Collapsed;
        SetDetailEnabled(false);

        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        await LoadQueriesAsync();
    }

    // ----- catalogue -----

    private async System.Threading.Tasks.Task LoadQueriesAsync()
    {
        if (_service is null)
        {
            return;
        }

        var queries = await _service.GetQueryInfoListAsync();
        // Setting index 0 raises QueryCombo_SelectionChanged, which is what starts item loading
        // after the first load.
        var ungrouped = queries.Where(q => !q.IsGrouped).ToList();
        QueryCombo.ItemsSource = ungrouped;
        if (ungrouped.Count > 0)
        {
            QueryCombo.SelectedIndex = 0;
        }
    }

    private async void QueryCombo_SelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
        if (_suppressChange || QueryCombo.SelectedItem is not ActionQueueQueryInfoDto query)
        {
            return;
        }

        _selectedQuery = query;
        PopulateDynamicCombos(query);
        // This enables delete early when the query has any Items; LoadDetailAsync enables it again
        // after a detail load.
        SetDetailEnabled(query.Items.Count > 0);
        EditActionBar.Visibility = Visibility.Collapsed;
        PanelHeading.Text = $"{query.ItemTypeName} Details";

        // Items are awaited first, but LoadLookups is async void, so its combos may fill after
        // this handler has returned.
        await LoadItemsAsync(query.Id);
        LoadLookups();
    }

    /// <summary>
    /// Loads the lookup data the combos render: active users, billable message templates
    /// and roles.
    /// </summary>
    private async void LoadLookups()
    {
        if (_service is null || _selectedQuery is null)
        {
            return;
        }

        var userSummaries = await _service.GetUserSummariesAsync();
        TaskUserCombo.ItemsSource = userSummaries.Where(u => u.IsActive).OrderBy(u => u.EntityName).ToList();

        var billable = await _service.GetMessageTemplatesAsync(true);
        var providers = await _service.GetMessageTemplateProvidersAsync();
        // Provider keys must be unique, or ToDictionary throws before any template is shown.
        var providersById = providers.ToDictionary(p => p.Key);
        // Templates whose ProviderKey has no provider sort under an empty name, ahead of all named
        // providers, then by Name. For example, with providers "Alpha" and "Beta", an orphan
        // template comes first, then Alpha's, then Beta's.
        MessageTemplateCombo.ItemsSource = billable
            .OrderBy(t => providersById.TryGetValue(t.ProviderKey, out var provider) ? provider.EntityName : string.Empty)
            .ThenBy(t => t.Name)
            .ToList();

        var roles = await _service.GetRoleSummariesAsync();
        // Only names are offered, so AddRoleSubscription_Click must map the chosen name back to a
        // role Id.
        RoleCombo.ItemsSource = roles.Select(r => r.Name).OrderBy(n => n).ToList();
    }

    private async System.Threading.Tasks.Task LoadItemsAsync(int queryId)
    {
        if (_service is null)
        {
            return;
        }

        // Cleared before the await, so the list is empty while the service call runs.
        _items.Clear();
        var items = await _service.GetItemsAsync(queryId);
        foreach (var item in items)
        {
            _items.Add(item);
        }

        if (_items.Count > 0)
        {
            await SelectItemAsync(_items[0]);
        }
        else
        {
            // With no items, LoadDetailAsync never runs, so the previous item's actions and
            // subscriptions are cleared here.
            _actions.Clear();
            _subscriptions.Clear();
            SubscriptionCount.Text = "No subscriptions";
        }
    }

    private void PopulateDynamicCombos(ActionQueueQueryInfoDto query)
    {
        // NONE is left out, and one list instance feeds both the editor and the filter combo.
        var priorities = Enum.GetValues<ActionQueueItemTypeEnum>()
            .Where(p => p != ActionQueueItemTypeEnum.NONE)
            .Select(p => new Choice(p.ToString(), (object)p))
            .ToList();
        PriorityCombo.ItemsSource = priorities;
        FilterPriorityCombo.ItemsSource = priorities;

        // Sorted by name text, not by numeric enum value.
        var capabilities = Enum.GetValues<CapabilityEnum>()
            .OrderBy(c => c.ToString())
            .Select(c => new Choice(c.ToString(), (object)c))
            .ToList();
        CapabilityCombo.ItemsSource = capabilities;
        FilterCapabilityCombo.ItemsSource = capabilities;

        FilterStatusCombo.ItemsSource = query.OrderStatductonOptions
            .Select(s => new Choice(s.Name, s.Id))
            .ToList();
    }

    // ----- items -----

    private async void QueueList_SelectionChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
    {
        if (_suppressChange || QueueList.SelectedItem is not ActionQueueItemDto item)
        {
            return;
        }

        await SelectItemAsync(item);
    }

    /// <summary>
    /// The flag is set only around the SelectedItem assignment; without it the assignment would
    /// raise QueueList_SelectionChanged and call this method again.
    /// </summary>
    private async System.Threading.Tasks.Task SelectItemAsync(ActionQueueItemDto item)
    {
        _selectedItem = item;
        _suppressChange = true;
        QueueList.SelectedItem = item;
        _suppressChange = false;

        await LoadDetailAsync(item.Id);
    }

    private async System.Threading.Tasks.Task LoadDetailAsync(int itemId)
    {
        if (_service is null)
        {
            return;
        }

        var item = await _service.GetItemAsync(itemId);

        _actions.Clear();
        // Actions are shown in ascending Order, and the first one is preselected.
        foreach (var action in item.Actions.OrderBy(a => a.Order))
        {
            _actions.Add(action);
        }

        if (_actions.Count > 0)
        {
            ActionList.SelectedIndex = 0;
        }

        // The form is filled before subscriptions load, and delete is enabled only after both have
        // finished.
        PopulateDetails(item);
        await LoadSubscriptionsAsync(item.Id);

        SetDetailEnabled(true);
    }

    /// <summary>
    /// Fill the detail form from the supplied item and capture a snapshot of the fields
    /// for change tracking.
    /// </summary>
    private void PopulateDetails(ActionQueueItemDto item)
    {
        // The Id is recorded even when no query is selected, before the early return.
        _currentId = item.Id;

        if (_selectedQuery is null)
        {
            return;
        }

        PanelMetadata.Text = $"Id: {item.Id}";
        
        var fields = active_form.Children.OfType<StackPanel>().ToList();
        foreach (var row in fields)
        {
            var combo = row.Children.OfType<ComboBox>().FirstOrDefault();
            if (combo?.ItemsSource is null)
            {
                continue;
            }

            // Each row's Tag must be a string, or this cast throws. Rows whose tag matches a query
            // Item Id select the Choice whose Value text equals ReasonId; for example, ReasonId 7
            // selects the Choice with Value 7, or nothing if none matches.
            var id = (string)row.Tag;
            if (_selectedQuery.Items.Any(v => v.Id == id))
            {
                combo.SelectedItem = combo.ItemsSource.OfType<Choice>()
                                                      .Where(c => c.Value?.ToString() == $"{item.ReasonId}")
                                                      .FirstOrDefault();
            }
            else if (combo.Name == "StatusCombo")
            {
                combo.SelectedValue = item.Status;
            }
        }
        
        var switchables = StackPanelSnapshot.GetSwitchableElements(fields);
        // The checkbox mirrors whether the item has a due date, and the picker is editable only
        // while it is checked.
        CheckBox_DueDate.IsChecked = item.DueDate is not null;
        DatePicker_DueDate.IsEnabled = CheckBox_DueDate.IsChecked == true;
        DatePicker_DueDate.Date = item.DueDate;

        // Taken after every field is set, so the loaded values form the clean baseline; capturing
        // earlier would make them look like edits.
        snapshot = StackPanelSnapshot.Capture(fields, switchables);
    }

    /// <summary>
    /// Compare the user's edits against the captured snapshot and enable the Save/Cancel
    /// bar only if anything actually differs.
    /// </summary>
    private void OnValueChange()
    {
        if (snapshot is null)
        {
            return;
        }

        // Switchable elements and items sources are compared along with the values, and the bar
        // appears only when something differs from the baseline.
        EditActionBar.Visibility = snapshot.HasChanges(
            SnapshotFields(),
            new (
                Switchables: true,
                ItemsSources: true
            )
        )
            ? Visibility.Visible
            : Visibility.Collapsed;
    }
    
    /// <summary>
    /// Build the field snapshot from the current form so a later
    /// <see cref="OnValueChange"/> call can detect dirty state. Combo items-sources are
    /// compared too, since the dynamic options are rebuilt per query selection.
    /// </summary>
    private StackPanelSnapshot SnapshotFields() =>
        StackPanelSnapshot.Capture(
            PanelForm.Children.OfType<StackPanel>().ToList(), 
            StackPanelSnapshot.GetSwitchableElements(
                PanelForm.Children.OfType<StackPanel>().ToList()
            )
        );

    // ----- subscriptions -----

    private async System.Threading.Tasks.Task LoadSubscriptionsAsync(int itemId)
    {
        if (_service is null)
        {
            return;
        }

        var subs = await _service.GetSubscriptionsAsync(itemId);

        _subscriptions.Clear();
        foreach (var sub in subs)
        {
            _subscriptions.Add(sub);
        }

        // Only User and Role kinds are itemised; any other kind counts only in the total. For
        // example, two users and one role give "3 subscriber(s)  |  2 user(s), 1 role(s)".
        var users = subs.Count(s => s.SubscriberKind == ActionQueueSubscriberKindEnum.User);
        var roles = subs.Count(s => s.SubscriberKind == ActionQueueSubscriberKindEnum.Role);
        SubscriptionCount.Text = $"{subs.Count} subscriber(s)  |  {users} user(s), {roles} role(s)";
    }

    private async void AddUserSubscription_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_service is null || _selectedItem is null || UserCombo.SelectedItem is not UserSummaryDto user)
        {
            return;
        }

        // A user subscription passes the user Id with a null role; the role handler does the
        // reverse.
        await _service.CreateSubscriptionAsync(_selectedItem.Id, user.Id, null);
        // The pick is cleared and the list is reloaded from the service rather than appended
        // locally.
        UserCombo.SelectedIndex = -1;
        await LoadSubscriptionsAsync(_selectedItem.Id);
    }

    private async void AddRoleSubscription_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_service is null
            || _selectedItem is null
            || RoleCombo.SelectedItem is not string roleName
            || string.IsNullOrWhiteSpace(roleName))
        {
            return;
        }

        // Roles are fetched again to turn the name into an Id; if the name no longer exists,
        // nothing is created.
        var roles = await _service.GetRoleSummariesAsync();
        var role = roles.FirstOrDefault(r => r.Name == roleName);
        if (role is null)
        {
            return;
        }

        await _service.CreateSubscriptionAsync(_selectedItem.Id, null, role.Id);
        RoleCombo.SelectedIndex = -1;
        await LoadSubscriptionsAsync(_selectedItem.Id);
    }

    // ----- persistence helpers -----

    private void SetDetailEnabled(bool enabled)
    {
        // Only the delete button is toggled here.
        ButtonDelete.IsEnabled = enabled;
    }
}
