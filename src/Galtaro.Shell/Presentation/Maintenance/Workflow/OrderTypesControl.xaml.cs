/*
 * Maintains order types as a list beside an editor: it loads the role options first, then the
 * list, and selecting a row fetches that type and fills the editor. Default role rows are built as
 * controls at runtime, and the accounting and inventory source combos only offer roles that are
 * currently chosen in those rows. Unsaved changes are found by comparing a string signature of
 * every editable value with a baseline taken when the editor was filled. Saving collects the
 * controls into `_current`, checks them, upserts, and then reselects the saved row so it reloads
 * from the server. `_loading` and `_suppressSelection` stop change events raised by programmatic
 * writes from marking the editor dirty or loading a type.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Windows.UI.Text;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Workflow;

/// <summary>
/// Master/detail maintenance for order types. A type's default roles fill every new order
/// of that type, and two of them are the source rows: the accounting class role and the
/// inventory location role. Roles and role sources come from the options endpoint, which
/// hydrates both lists.
/// </summary>
public sealed partial class OrderTypesControl : UserControl, IClosableControl
{
    private readonly IGaltaroClient _client;

    /// <summary>
    /// Starts empty so role combos built before the options arrive get empty sources; a null
    /// response is also replaced by an empty instance.
    /// </summary>
    private OrderTypeMaintenanceOptionsDto _options = new();
    /// <summary>
    /// Null means no editor is open; an Id of 0 means a new, unsaved type created by the New
    /// button.
    /// </summary>
    private OrderTypeMaintenanceDto? _current;
    /// <summary>
    /// True while controls are written in code, so MarkDirty ignores the change events those writes
    /// raise.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// Set around code that changes the list's selection or items, so TypeList_SelectionChanged
    /// does not load a type for those changes.
    /// </summary>
    private bool _suppressSelection;
    private string _baselineSignature = string.Empty;

    public OrderTypesControl()
    {
        InitializeComponent();
        // Uses the navigation region's provider when there is one and the global locator
        // otherwise.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<IGaltaroClient>();

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // This clears the selection without suppression, but the selection handler returns early
        // on a null item, so nothing is reloaded.
        MasterDetail.BackToMasterRequested +=
            (_, _) => TypeList.SelectedItem = null;

        Loaded += OnLoaded;
    }

    public event EventHandler? CloseRequested;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Options first resolve the combos, then the list can select.
        try
        {
            var options = await _client.GaltaroTenant.LookupAdmin.GetOrderTypeMaintenanceOptionsAsync();
            _options = options ?? new OrderTypeMaintenanceOptionsDto();
        }
        catch (Exception ex)
        {
            // A failed options call is reported but the list still loads; the role combos then
            // have no items.
            ShowError(ex.Message);
        }

        await RefreshListAsync(selectId: null);
        // Starts on the list side with no editor shown.
        MasterDetail.ShowDetail(false);
    }

    // ------------------------------------------------------------------ list

    private async Task RefreshListAsync(int? selectId)
    {
        ListSpinner.IsActive = true;
        try
        {
            var rows = await _client.GaltaroTenant.LookupAdmin.ListOrderTypesAsync()
                       ?? new List<OrderTypeDto>();
            // Replacing ItemsSource can raise SelectionChanged, so the flag stops that from
            // loading a type.
            _suppressSelection = true;
            TypeList.ItemsSource = rows;
            _suppressSelection = false;

            // Reselects only if the id is still in the refreshed list; otherwise nothing stays
            // selected.
            if (selectId is { } id
                && rows.FirstOrDefault(t => t.Id == id) is { } match)
            {
                // Not suppressed, so this raises TypeList_SelectionChanged, which reloads the type
                // and resets the baseline.
                TypeList.SelectedItem = match;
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

    private async void TypeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection || TypeList.SelectedItem is not OrderTypeDto row)
        {
            return;
        }

        await LoadTypeAsync(row.Id);
    }

    private async Task LoadTypeAsync(int id)
    {
        MasterDetail.SetBusy(true);
        try
        {
            // A null result leaves `_current` null, so Save, Cancel and Delete do nothing until
            // another type loads.
            _current = await _client.GaltaroTenant.LookupAdmin.GetOrderTypeForMaintenanceAsync(id);
            if (_current is null)
            {
                ShowError("That order type could not be loaded.");
                return;
            }

            PopulateEditor();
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

    // ------------------------------------------------------------------ commands

    private void NewButton_Click(object sender, RoutedEventArgs e)
    {
        // The new type has no list row, so any selection is cleared without reaching the selection
        // handler.
        _suppressSelection = true;
        TypeList.SelectedItem = null;
        _suppressSelection = false;

        _current = new OrderTypeMaintenanceDto();
        PopulateEditor();
    }

    private void PopulateEditor()
    {
        if (_current is null) return;

        // Every write below fires a change handler; `_loading` keeps them from marking the editor
        // dirty.
        _loading = true;
        NameBox.Text = _current.Name;
        SortOrderBox.Value = _current.SortOrder;
        HasIncomingSwitch.IsOn = _current.HasIncoming;
        HasOutgoingSwitch.IsOn = _current.HasOutgoing;
        ZeroIncomingSwitch.IsOn = _current.ZeroIncoming;
        ZeroOutgoingSwitch.IsOn = _current.ZeroOutgoing;
        IgnoreInventorySwitch.IsOn = _current.IgnoreInventory;
        ExcludeBalanceSwitch.IsOn = _current.ExcludeFromBalance;

        // Rows must exist before the source combos are refreshed, because those combos only offer
        // roles chosen in the rows.
        BuildRoleRows();
        RefreshRoleSourceCombos(_current.AccountingClassOrderRoleId, _current.InventoryLocationOrderRoleId);

        // Delete is offered only for saved types.
        ActionBar.ShowDelete = _current.Id > 0;
        ActionBar.DeleteConfirmMessage =
            $"Delete order type \"{_current.Name}\"? Existing orders of this type are not affected.";

        // Taken after every control is filled, so the baseline matches exactly what the controls
        // now show.
        _baselineSignature = CurrentSignature();
        ActionBar.IsDirty = false;
        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
        _loading = false;
    }

    // ------------------------------------------------------------------ role rows

    private void BuildRoleRows()
    {
        RolesPanel.Children.Clear();
        foreach (var role in _current?.Roles ?? new List<OrderTypeRoleAssignmentDto>())
        {
            RolesPanel.Children.Add(BuildRoleRow(role));
        }
    }

    /// <summary>
    /// Builds a card whose Grid holds the role combo, the source combo and a remove button.
    /// RoleRowCombos depends on this layout: a Border, a Grid child and exactly two ComboBoxes,
    /// with the role combo first.
    /// </summary>
    private Border BuildRoleRow(OrderTypeRoleAssignmentDto? role)
    {
        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var card = new Border
        {
            Style = (Style)Application.Current.Resources["GaltaroListRowBorderStyle"],
            Child = grid,
        };

        var roleCombo = new ComboBox
        {
            PlaceholderText = "Role",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemsSource = _options.OrderRoles,
            DisplayMemberPath = "Name",
            SelectedValuePath = "Id",
            SelectedValue = Box(role?.OrderRoleId ?? 0),
        };
        // A role change can add or remove source options, so it uses OnRoleRowChanged; a
        // value-source change only marks the editor dirty.
        roleCombo.SelectionChanged += OnRoleRowChanged;
        Grid.SetColumn(roleCombo, 0);

        var sourceCombo = new ComboBox
        {
            PlaceholderText = "Value source",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemsSource = _options.EntityValueSources,
            DisplayMemberPath = "Name",
            SelectedValuePath = "Id",
            SelectedValue = role?.EntityValueSourceId,
        };
        sourceCombo.SelectionChanged += OnFieldChanged;
        Grid.SetColumn(sourceCombo, 1);

        var remove = new HyperlinkButton
        {
            Content = new FontIcon
            {
                Glyph = "\uE74D",
                FontSize = 12,
                FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
            },
            VerticalAlignment = VerticalAlignment.Center,
            Padding = new Thickness(4),
        };
        ToolTipService.SetToolTip(remove, "Remove role");
        // After removal the source combos are filtered again, so an accounting or inventory choice
        // that pointed at the removed role is reset to empty.
        remove.Click += (_, _) =>
        {
            RolesPanel.Children.Remove(card);
            RefreshRoleSourceCombos(SelectedRoleSourceId(AccountingRoleCombo),
                SelectedRoleSourceId(InventoryRoleCombo));
            MarkDirty();
        };
        Grid.SetColumn(remove, 2);

        grid.Children.Add(roleCombo);
        grid.Children.Add(sourceCombo);
        grid.Children.Add(remove);
        return card;
    }

    private void AddRole_Click(object sender, RoutedEventArgs e)
    {
        // An empty row adds "0:-1" to the signature, so MarkDirty turns the editor dirty at once.
        var card = BuildRoleRow(null);
        RolesPanel.Children.Add(card);
        MarkDirty();
        // Focus the new row's role picker.
        DispatcherQueue.TryEnqueue(() =>
        {
            // Deferred through the dispatcher queue so the new card is added to the panel before
            // it is scrolled into view and focused.
            card.StartBringIntoView();
            if (card.Child is Grid grid)
            {
                // The first ComboBox is the role picker because it is added to the grid first.
                grid.Children.OfType<ComboBox>().FirstOrDefault()?.Focus(FocusState.Programmatic);
            }
        });
    }

    private void OnRoleRowChanged(object sender, SelectionChangedEventArgs e)
    {
        RefreshRoleSourceCombos(SelectedRoleSourceId(AccountingRoleCombo),
            SelectedRoleSourceId(InventoryRoleCombo));
        MarkDirty();
    }

    /// <summary>
    /// The accounting/inventory source combos only offer roles that are currently in the
    /// default role rows, and restore their selection when it is still there.
    /// </summary>
    private void RefreshRoleSourceCombos(int accountingRoleId, int inventoryRoleId)
    {
        // Distinct role ids of 1 or more chosen in the rows. Example: rows with roles 3, 3, 5 and
        // one empty row give {3, 5}.
        var rowRoleIds = RoleRowCombos()
            .Select(combos => combos[0].SelectedValue as int?)
            .Where(id => id is > 0).Select(id => id!.Value)
            .Distinct()
            .ToHashSet();

        // Keeps the order from the options list, not the order of the rows.
        var rowRoles = _options.OrderRoles.Where(r => rowRoleIds.Contains(r.Id)).ToList();

        // The previous value is restored rather than set to false, because PopulateEditor calls
        // this while `_loading` is already true and must keep it true.
        var wasLoading = _loading;
        _loading = true;
        try
        {
            AccountingRoleCombo.ItemsSource = rowRoles;
            // A separate copy, so the two combos do not share one list instance.
            InventoryRoleCombo.ItemsSource = rowRoles.ToList();
            // Example: the accounting source is role 5 but no row still holds 5, so it becomes
            // Box(0), which is null, and the combo shows its placeholder.
            AccountingRoleCombo.SelectedValue = Box(rowRoleIds.Contains(accountingRoleId) ? accountingRoleId : 0);
            InventoryRoleCombo.SelectedValue = Box(rowRoleIds.Contains(inventoryRoleId) ? inventoryRoleId : 0);
        }
        finally
        {
            _loading = wasLoading;
        }
    }

    /// <summary>
    /// No selection or a non-int value gives 0.
    /// </summary>
    private static int SelectedRoleSourceId(ComboBox combo) =>
        combo.SelectedValue is int id ? id : 0;

    /// <summary>The (role, source) combo pairs, one per default role row.</summary>
    private List<List<ComboBox>> RoleRowCombos()
    {
        // Returns one list per role row, holding the role combo at index 0 and the source combo at
        // index 1; cards that do not match that layout are skipped.
        return RolesPanel.Children
            .OfType<Border>()
            .Select(b => b.Child as Grid)
            .Where(g => g is not null)
            .Select(g => g!.Children.OfType<ComboBox>().ToList())
            .Where(combos => combos.Count == 2)
            .ToList();
    }

    // ------------------------------------------------------------------ save / cancel

    private void CollectInto(OrderTypeMaintenanceDto t)
    {
        // Name is trimmed, so a name of spaces becomes empty and fails the check on save.
        t.Name = NameBox.Text.Trim();
        // A cleared NumberBox reports NaN, which becomes 0; other values are truncated, so 2.7
        // becomes 2.
        t.SortOrder = double.IsNaN(SortOrderBox.Value) ? 0 : (int)SortOrderBox.Value;
        t.HasIncoming = HasIncomingSwitch.IsOn;
        t.HasOutgoing = HasOutgoingSwitch.IsOn;
        t.ZeroIncoming = ZeroIncomingSwitch.IsOn;
        t.ZeroOutgoing = ZeroOutgoingSwitch.IsOn;
        t.IgnoreInventory = IgnoreInventorySwitch.IsOn;
        t.ExcludeFromBalance = ExcludeBalanceSwitch.IsOn;
        t.AccountingClassOrderRoleId = SelectedRoleSourceId(AccountingRoleCombo);
        t.InventoryLocationOrderRoleId = SelectedRoleSourceId(InventoryRoleCombo);
        // Rows missing either selection are dropped; OnSaveRequested detects this by comparing
        // counts.
        t.Roles = RoleRowCombos()
            .Where(combos => combos[0].SelectedValue is int && combos[1].SelectedValue is int)
            .Select(combos => new OrderTypeRoleAssignmentDto
            {
                OrderRoleId = (int)combos[0].SelectedValue!,
                EntityValueSourceId = (int)combos[1].SelectedValue!,
            })
            .ToList();
    }

    /// <summary>
    /// A snapshot of every editable field plus the default roles, so adding a row, changing
    /// one, and editing a value all show as unsaved.
    /// </summary>
    private string CurrentSignature()
    {
        // Collects into a scratch DTO so computing a signature never changes `_current`.
        var snapshot = new OrderTypeMaintenanceDto();
        CollectInto(snapshot);

        return string.Join("|",
            snapshot.Name,
            snapshot.SortOrder,
            snapshot.HasIncoming,
            snapshot.HasOutgoing,
            snapshot.ZeroIncoming,
            snapshot.ZeroOutgoing,
            snapshot.IgnoreInventory,
            snapshot.ExcludeFromBalance,
            snapshot.AccountingClassOrderRoleId,
            snapshot.InventoryLocationOrderRoleId,
            RoleRowsSignature());
    }

    private string RoleRowsSignature()
    {
        // Empty roles become 0 and empty sources -1. Ordinal sorting makes row order irrelevant;
        // for example, rows "3:2" and "0:-1" always give "0:-1,3:2".
        return string.Join(",", RoleRowCombos()
            .Select(combos =>
                $"{(combos[0].SelectedValue as int?) ?? 0}:{(combos[1].SelectedValue as int?) ?? -1}")
            .OrderBy(x => x, StringComparer.Ordinal));
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_current is null) return;

        // `_current` is overwritten even if validation then fails; Cancel reloads it from the
        // server.
        CollectInto(_current);

        if (string.IsNullOrWhiteSpace(_current.Name))
        {
            ShowError("An order type needs a name.");
            return;
        }

        // Rows with an empty combo were left out of Roles, so a count mismatch means at least one
        // row is incomplete.
        if (RoleRowCombos().Count != _current.Roles.Count)
        {
            ShowError("Every default role row needs both a role and a value source.");
            return;
        }

        // Example: two rows both using role 3 give 1 distinct id for 2 roles, so the save is
        // refused.
        if (_current.Roles.Select(r => r.OrderRoleId).Distinct().Count() != _current.Roles.Count)
        {
            ShowError("A role can only appear once in the default roles.");
            return;
        }

        MasterDetail.SetBusy(true);
        try
        {
            var saved = await _client.GaltaroTenant.LookupAdmin.UpsertOrderTypeMaintenanceAsync(_current);
            if (saved is null)
            {
                ShowError("Save did not return the order type.");
                return;
            }

            _current = saved;
            // Reselecting the saved id reloads it through the selection handler, which takes a new
            // baseline and clears the dirty flag.
            await RefreshListAsync(selectId: saved.Id);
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

    private async void OnCancelRequested(object? sender, EventArgs e)
    {
        if (_current is null) return;

        // A new type has nothing to reload, so Cancel closes the editor.
        if (_current.Id == 0)
        {
            ClearEditor();
            return;
        }

        // Reloading from the server discards every edit, including added or removed role rows.
        await LoadTypeAsync(_current.Id);
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // Deleting needs a type that has been saved.
        if (_current is null || _current.Id == 0) return;

        MasterDetail.SetBusy(true);
        try
        {
            await _client.GaltaroTenant.LookupAdmin.DeleteOrderTypeAsync(_current.Id);
            ClearEditor();
            // The list refreshes with nothing selected, since the deleted row is gone.
            await RefreshListAsync(selectId: null);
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

    private void ClearEditor()
    {
        // With `_current` null, the Save, Cancel and Delete handlers return early until another
        // type is loaded.
        _current = null;
        _suppressSelection = true;
        TypeList.SelectedItem = null;
        _suppressSelection = false;
        MasterDetail.ShowDetail(false);
        MasterDetail.SetHasSelection(false);
    }

    private void OnFieldChanged(object sender, RoutedEventArgs e) => MarkDirty();
    private void OnNumberChanged(NumberBox sender, NumberBoxValueChangedEventArgs args) => MarkDirty();

    private void MarkDirty()
    {
        if (_loading) return;
        // Compares against the baseline rather than setting a flag, so undoing an edit makes the
        // editor clean again.
        ActionBar.IsDirty = CurrentSignature() != _baselineSignature;
    }

    // ------------------------------------------------------------------ helpers

    private static object? Box(int id) => id > 0 ? id : null;

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
