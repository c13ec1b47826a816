/*
 * Lets a user choose which commission plans an employee is enrolled in, then saves that choice.
 * The static ShowAsync loads every plan and the employee's current enrollments. It builds the
 * dialog with the enrolled commission ids as a baseline and, after a primary-button close, sends
 * the selected ids as one assignment. Each checkbox toggle updates its row and compares the
 * selection with the baseline to enable or disable Save. Load and save errors appear in a plain
 * message dialog.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class EmployeeCommissionsDialog : ContentDialog
{
    // One checkbox row per plan; mutable view state.
    private sealed class PlanRow
    {
        public required int Id { get; init; }
        public required string Name { get; init; }
        public required string Detail { get; init; }
        public bool IsSelected { get; set; }
    }

    private readonly List<PlanRow> _rows = new();
    /// <summary>
    /// Ids enrolled when the dialog opened; the dirty check compares the live selection against
    /// this set.
    /// </summary>
    private readonly HashSet<int> _baseline;

    private EmployeeCommissionsDialog(
        List<Galtaro.Data.Dto.Orders.CommissionDto> plans,
        HashSet<int> enrolled)
    {
        this.InitializeComponent();
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(this);
        _baseline = enrolled;
        
        foreach (var p in plans.OrderBy(p => p.Name))
        {
            // Keeps only the non-blank type and role names, so a plan with just a type name shows
            // that name alone, with no separator.
            var detail = string.Join(" · ",
                new[] { p.CommissionTypeName, p.OrderRoleName }
                    .Where(x => !string.IsNullOrWhiteSpace(x)));

            _rows.Add(new PlanRow
            {
                Id = p.Id,
                Name = p.Name ?? $"Commission {p.Id}",
                Detail = detail,
                IsSelected = enrolled.Contains(p.Id)
            });
        }

        PlansList.ItemsSource = _rows;
        // Save starts disabled when every enrolled id has a row; an enrolled id with no matching
        // plan keeps the sets unequal.
        UpdateDirty();
    }

    /// <summary>
    /// Rebuilt on each read from the rows' checkbox state; ShowAsync reads it after the dialog
    /// closes.
    /// </summary>
    private HashSet<int> Selected =>
        _rows.Where(r => r.IsSelected).Select(r => r.Id).ToHashSet();

    private void UpdateDirty()
    {
        // Save is enabled only when the selection differs from the enrolled set.
        IsPrimaryButtonEnabled = !Selected.SetEquals(_baseline);
    }

    private void OnToggled(object sender, RoutedEventArgs e)
    {
        if (sender is CheckBox cb && cb.DataContext is PlanRow row)
        {
            // An indeterminate (null) check state counts as unselected.
            row.IsSelected = cb.IsChecked == true;
            UpdateDirty();
        }
    }

    /// <summary>Returns null if loading failed, the dialog was cancelled or the save failed.</summary>
    public static async Task<List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto>?> ShowAsync(
        XamlRoot xamlRoot, int employeeId)
    {
        var apiClient = Galtaro.Shell.Services.ServiceLocator.GetRequiredService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();

        List<Galtaro.Data.Dto.Orders.CommissionDto> plans;
        List<Galtaro.Data.Dto.Orders.EmployeeCommissionDto> currentRows;
        try
        {
            plans = await apiClient.GaltaroTenant.LookupAdmin.ListCommissionPlansAsync();
            currentRows = await apiClient.GaltaroTenant.LookupAdmin
                .ListEmployeeCommissionsForEmployeeAsync(employeeId);
        }
        catch (Exception ex)
        {
            await ShowMessageAsync(xamlRoot, "Couldn't load commission plans", ex.Message);
            return null;
        }

        var dialog = new EmployeeCommissionsDialog(plans, currentRows.Select(e => e.CommissionId).ToHashSet())
        { XamlRoot = xamlRoot };

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            return null;

        try
        {
            // Sends the whole selection rather than a difference, and returns the service's
            // resulting list.
            return await apiClient.GaltaroTenant.LookupAdmin.AssignEmployeeCommissionsAsync(
                new Galtaro.Data.Dto.Orders.EmployeeCommissionAssignmentDto
                {
                    EmployeeId = employeeId,
                    CommissionIds = dialog.Selected.ToList()
                });
        }
        catch (Exception ex)
        {
            await ShowMessageAsync(xamlRoot, "Save failed", ex.Message);
            return null;
        }
    }

    private static async Task ShowMessageAsync(XamlRoot xamlRoot, string title, string message)
    {
        var dlg = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = xamlRoot
        };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
        await dlg.ShowAsync();
    }
}
