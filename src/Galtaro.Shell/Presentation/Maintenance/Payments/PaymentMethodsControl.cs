/*
 * Lists payment methods from the tenant lookup-admin API in a table filtered from its column
 * headers, edits one method at a time in a lookup editor dialog, and lets active switches be
 * changed inline and saved or cancelled as a batch. The _stagedOriginals map is the state shared
 * by the toggle handler, the row flag decorator, the staged action bar and BindRows, which carries
 * unsaved switches across each reload. Clicking a cell opens the editor on a clone of that row;
 * clicking the toggle column only clears the selection. Editor saves upsert and reload at once,
 * while staged rows are upserted one by one with no reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using WinUI.TableView;

using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Components.TableView;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Maintenance.Lookups;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Payments;

/// <summary>
/// Payments > Maintenance > Payment Methods. Filter-from-column-header editing and active toggle staging
/// with its own save bar. Editor is LookupEditorDialog.
/// </summary>
public sealed partial class PaymentMethodsControl : UserControl
{
    /// <summary>Filter state lives in each column's header drop-down, not in a separate search box.</summary>
    private readonly GridColumnFilters _columnFilters;

    /// <summary>
    /// Resolved from the service locator on each access; being static lets the picker lambdas in
    /// BuildFields use it.
    /// </summary>
    private static IGaltaroClient Client => ServiceLocator.GetRequiredService<IGaltaroClient>();

    /// <summary>
    /// Active toggles staged but not yet saved, keyed by row id: the original DTO for Cancel.
    /// </summary>
    private readonly Dictionary<int, PaymentMethodAdminDto> _stagedOriginals = new();

    public PaymentMethodsControl()
    {
        // Must run first: the filter setup and Column lookups below read ItemsTable, which it
        // creates.
        InitializeComponent();

        // Each accessor casts the row to PaymentMethodRowVm, so every item handed to the filters
        // must be of that type.
        _columnFilters = new GridColumnFilters(ItemsTable);
        _columnFilters.Add(Column("Name"), "Name", GridFilterKind.Text, r => ((PaymentMethodRowVm)r).Name);
        _columnFilters.Add(Column("Payment Type"), "Payment Type", GridFilterKind.Choice,
            r => ((PaymentMethodRowVm)r).PaymentTypeName);
        _columnFilters.Add(Column("Active"), "Active", GridFilterKind.Bool, r => ((PaymentMethodRowVm)r).IsActive);
        _columnFilters.Add(Column("Sort Order"), "Sort Order", GridFilterKind.Text, r => ((PaymentMethodRowVm)r).SortOrder);
        _columnFilters.Add(Column("Deposit Group"), "Deposit Group", GridFilterKind.Choice,
            r => ((PaymentMethodRowVm)r).DepositGroupName);
        _columnFilters.Add(Column("Send to Accounting"), "Send to Accounting", GridFilterKind.Bool,
            r => ((PaymentMethodRowVm)r).Dto.SendToAccounting);
        _columnFilters.Add(Column("Description"), "Description", GridFilterKind.Text, r => ((PaymentMethodRowVm)r).Description);

        // The flag is decided per row from _stagedOriginals, and UpdateStagedBar calls Refresh so
        // flags follow each stage, save or cancel; unstaged rows get null, meaning no flag.
        RowFlagDecorator.Attach(ItemsTable, item =>
            item is PaymentMethodRowVm r && _stagedOriginals.ContainsKey(r.Id)
                ? new RowFlag("CHANGED", "GaltaroSelectionAccentBrush", "Not saved yet: Save or Cancel below")
                : null);

        Loaded += OnLoaded;
    }

    /// <summary>
    /// Matches the header text exactly; First throws if no column has that header, so renaming a
    /// header without changing the constructor breaks construction.
    /// </summary>
    private TableViewColumn Column(string header) => ItemsTable.Columns.First(c => c.Header as string == header);

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing makes the initial load happen once even if the control is loaded into the
        // tree again.
        Loaded -= OnLoaded;
        await ReloadAsync();
    }

    private async Task ReloadAsync()
    {
        // On failure the previous rows stay bound and only the message appears.
        SetBusy(true);
        try
        {
            BindRows(await Client.GaltaroTenant.LookupAdmin.ListPaymentMethodsAsync());
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Load failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void BindRows(List<PaymentMethodAdminDto> methods)
    {
        // Refresh rebuilds the rows, so the staged active toggle would be lost: carry it over before swap
        var intended = _columnFilters.AllItems.Cast<PaymentMethodRowVm>()
            .Where(r => _stagedOriginals.ContainsKey(r.Id))
            .ToDictionary(r => r.Id, r => r.IsActive);

        // Each reload builds new row objects, so staging is rebuilt against them below.
        var rows = methods.Select(m => new PaymentMethodRowVm(m)).ToList();
        _columnFilters.SetItems(rows);

        // Re-stage only the toggles that still differ from the saved state
        _stagedOriginals.Clear();
        foreach (var row in rows)
        {
            // Example: row 7 is saved active and was switched off; if the server still reports it
            // active, intended false differs from true and it is staged again; if it now reports
            // inactive, the change is treated as saved and dropped.
            if (intended.TryGetValue(row.Id, out var isActive) && row.IsActive != isActive)
            {
                // Two separate clones keep the stored original unaffected by the staged copy
                // handed to the row.
                _stagedOriginals[row.Id] = Clone(row.Dto);
                var staged = Clone(row.Dto);
                staged.IsInactive = !isActive;
                row.Replace(staged);
            }
        }

        UpdateStagedBar();
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        var dto = new PaymentMethodAdminDto();
        // A blank DTO with IsNewItem set; cancelling the dialog returns before any server call.
        var editor = new LookupEditorDialog("Add Payment Method", BuildFields(), dto)
        {
            XamlRoot = XamlRoot,
            IsNewItem = true
        };
        if (await editor.ShowAsync() != ContentDialogResult.Primary)
            return;

        await SaveAsync((PaymentMethodAdminDto)editor.ApplyTo());
    }

    private async void CurrentCellChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (e.NewValue is not TableViewCellSlot cell || sender is not TableView table)
            return;

        // The cell's column index counts visible columns only
        var columns = table.Columns.Where(c => c.Visibility == Visibility.Visible).ToList();
        // An index outside the visible columns gives a null column, which still allows the row
        // editor with no field to focus.
        var column = cell.Column >= 0 && cell.Column < columns.Count ? columns[cell.Column] : null;
        // The toggle column is edited in place by Active_Toggled, so selecting it only clears the
        // selection and opens no dialog.
        if ((column?.Tag as string) == "ToggleColumn")
        {
            table.DeselectAll();
            return;
        }

        if (cell.Row < 0 || cell.Row >= table.Items.Count || table.Items[cell.Row] is not PaymentMethodRowVm row)
            return;

        // The editor works on a clone, so cancelling the dialog leaves the bound row untouched.
        var dto = Clone(row.Dto);
        var editor = new LookupEditorDialog("Edit Payment Method", BuildFields(), dto)
        {
            XamlRoot = XamlRoot,
            FocusFieldLabel = GridColumnFilters.HeaderText(column)
        };
        if (await editor.ShowAsync() == ContentDialogResult.Primary)
            await SaveAsync((PaymentMethodAdminDto)editor.ApplyTo());

        // Selection is cleared whatever the dialog returns.
        table.DeselectAll();
    }

    private async Task SaveAsync(PaymentMethodAdminDto dto)
    {
        // Assigned before the reload, so if the upsert succeeds but the reload fails, both the
        // error and the restore notice can show.
        PaymentMethodAdminDto? saved = null;
        SetBusy(true);
        try
        {
            saved = await Client.GaltaroTenant.LookupAdmin.UpsertPaymentMethodAsync(dto);
            // A full reload follows the upsert; BindRows keeps any staged switches that still
            // differ.
            BindRows(await Client.GaltaroTenant.LookupAdmin.ListPaymentMethodsAsync());
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Save failed", ex.Message);
        }
        finally
        {
            SetBusy(false);
        }

        // Checked after the busy state is cleared, so the notice shows over the visible table.
        if (saved is { WasRestored: true })
            await ShowMessageAsync("Saved",
                $"\"{saved.Name}\" had been deleted, so it was brought back instead of added again. " +
                "Payments recorded with it before are attached to it again.");
    }

    private void Active_Toggled(object sender, RoutedEventArgs e)
    {
        if (sender is not ToggleSwitch toggle || toggle.DataContext is not PaymentMethodRowVm row)
            return;

        // A switch already agreeing with the row stages nothing.
        if (toggle.IsOn == row.IsActive)
            return;

        // Only the first original is kept, so repeated toggling never replaces the saved baseline
        // that Cancel restores.
        if (!_stagedOriginals.ContainsKey(row.Id))
            _stagedOriginals[row.Id] = Clone(row.Dto);

        var staged = Clone(row.Dto);
        staged.IsInactive = !toggle.IsOn;
        row.Replace(staged);

        // Toggled back to what is already saved: nothing left to save or cancel
        if (staged.IsInactive == _stagedOriginals[row.Id].IsInactive)
            _stagedOriginals.Remove(row.Id);

        UpdateStagedBar();
    }

    private void UpdateStagedBar()
    {
        var count = _stagedOriginals.Count;
        // Count drives visibility, the dirty flag and the singular or plural text, e.g. 1 gives "1
        // payment method changed", 3 gives "3 payment methods changed".
        StagedActionBar.Visibility = count > 0 ? Visibility.Visible : Visibility.Collapsed;
        StagedActionBar.IsDirty = count > 0;
        StagedCountText.Text = count == 1 ? "1 payment method changed" : $"{count} payment methods changed";
        RowFlagDecorator.Refresh(ItemsTable);
    }

    /// <summary>
    /// Rows are taken from the filter's AllItems list and materialised, so callers can remove
    /// staged ids while iterating.
    /// </summary>
    private List<PaymentMethodRowVm> StagedRows() =>
        _columnFilters.AllItems.Cast<PaymentMethodRowVm>().Where(r => _stagedOriginals.ContainsKey(r.Id)).ToList();

    private async void StagedActionBar_SaveRequested(object sender, EventArgs e) => await SaveStagedAsync();

    private void StagedActionBar_CancelRequested(object sender, EventArgs e) => DiscardStaged();

    /// <summary>
    /// Each staged row is upserted separately; a failure is recorded and the loop continues,
    /// leaving that row staged and flagged for another Save or Cancel.
    /// </summary>
    private async Task SaveStagedAsync()
    {
        var failures = new List<string>();
        SetBusy(true);
        try
        {
            foreach (var row in StagedRows())
            {
                try
                {
                    await Client.GaltaroTenant.LookupAdmin.UpsertPaymentMethodAsync(row.Dto);
                    // Removed only after its own upsert succeeds; the list is not reloaded, so the
                    // row keeps its staged DTO as the shown state.
                    _stagedOriginals.Remove(row.Id);
                }
                catch (Exception ex)
                {
                    failures.Add($"{row.Name}: {ex.Message}");
                }
            }
        }
        finally
        {
            SetBusy(false);
            // Inside finally so the bar and flags reflect partial success even if the loop throws.
            UpdateStagedBar();
        }

        if (failures.Count > 0)
            await ShowMessageAsync("Save failed",
                "These payment methods were not saved and still show your change:\n" + string.Join("\n", failures));
    }

    private void DiscardStaged()
    {
        // Puts the stored original clone back on each staged row before the map is emptied.
        foreach (var row in StagedRows())
            row.Replace(_stagedOriginals[row.Id]);
        _stagedOriginals.Clear();
        UpdateStagedBar();
    }

    /// <summary>
    /// A new field list is built per dialog; every getter and setter casts the edited object to
    /// PaymentMethodAdminDto.
    /// </summary>
    private static List<LookupField> BuildFields() =>
    [
        new LookupField
        {
            Label = "Name", Required = true, MaxLength = 50,
            HelpText = o => ((PaymentMethodAdminDto)o).Id != 0
                ? "QuickBooks matches payment methods by name. After a rename, payments sent to QuickBooks use a " +
                  "method with the new name (added there if it's missing); ones already sent keep the old name."
                : null,
            GetValue = o => ((PaymentMethodAdminDto)o).Name,
            SetValue = (o, v) => ((PaymentMethodAdminDto)o).Name = v as string
        },
        new LookupField
        {
            Label = "Description", Kind = LookupFieldKind.MultilineText, MaxLength = 500,
            GetValue = o => ((PaymentMethodAdminDto)o).Description,
            SetValue = (o, v) => ((PaymentMethodAdminDto)o).Description = v as string
        },
        new LookupField
        {
            Label = "Payment Type", Kind = LookupFieldKind.Picker, Required = true,
            PickerItemsAsync = async () => (await Client.GaltaroTenant.LookupAdmin.ListPaymentTypesAsync())
                .Select(t => new LookupPickerItem(t.Id, t.Name)).ToList(),
            HelpText = _ => "Payment entry offers Cash, Check, Credit Card and Other methods. Other " +
                            "records like cash (use it for Venmo, Financing, ACH). Voucher, Promotion " +
                            "and Bank Account methods don't appear there.",
            GetValue = o => ((PaymentMethodAdminDto)o).PaymentTypeId,
            SetValue = (o, v) => ((PaymentMethodAdminDto)o).PaymentTypeId = (v as int?) ?? 0
        },
        new LookupField
        {
            Label = "Sort Order", Kind = LookupFieldKind.Number,
            GetValue = o => ((PaymentMethodAdminDto)o).SortOrder,
            SetValue = (o, v) => ((PaymentMethodAdminDto)o).SortOrder = v is int n ? n : 0
        },
        new LookupField
        {
            Label = "Deposit Group", Kind = LookupFieldKind.Picker, AllowEmptyPick = true,
            PickerItemsAsync = async () => (await Client.GaltaroTenant.LookupAdmin.ListDepositGroupsAsync())
                .Select(g => new LookupPickerItem(g.Id, g.Name)).ToList(),
            GetValue = o => ((PaymentMethodAdminDto)o).DepositGroupId,
            SetValue = (o, v) => ((PaymentMethodAdminDto)o).DepositGroupId = (v as int?) ?? 0
        },
        new LookupField
        {
            Label = "Send to Accounting", Kind = LookupFieldKind.Toggle,
            GetValue = o => ((PaymentMethodAdminDto)o).SendToAccounting,
            SetValue = (o, v) => ((PaymentMethodAdminDto)o).SendToAccounting = v is true
        },
        new LookupField
        {
            Label = "Active", Kind = LookupFieldKind.Toggle,
            HelpText = _ => "Turn off to stop offering this method for new payments. Payments already " +
                            "recorded with it keep it.",
            GetValue = o => !((PaymentMethodAdminDto)o).IsInactive,
            SetValue = (o, v) => ((PaymentMethodAdminDto)o).IsInactive = !(v is true)
        }
    ];

    /// <summary>
    /// Copies only the listed fields; WasRestored is not among them, so clones never carry the
    /// restore result.
    /// </summary>
    private static PaymentMethodAdminDto Clone(PaymentMethodAdminDto s) => new()
    {
        Id = s.Id,
        Name = s.Name,
        Description = s.Description,
        PaymentTypeId = s.PaymentTypeId,
        PaymentTypeName = s.PaymentTypeName,
        SortOrder = s.SortOrder,
        DepositGroupId = s.DepositGroupId,
        DepositGroupName = s.DepositGroupName,
        SendToAccounting = s.SendToAccounting,
        IsInactive = s.IsInactive
    };

    /// <summary>
    /// The table is hidden while busy, so no cell can be clicked or toggled during a load or save.
    /// </summary>
    private void SetBusy(bool busy)
    {
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        ItemsTable.Visibility = busy ? Visibility.Collapsed : Visibility.Visible;
    }

    private async Task ShowMessageAsync(string title, string message)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot
        };
        // The dialog uses this control's XamlRoot, so it can only show once the control is in the
        // visual tree.
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }
}
