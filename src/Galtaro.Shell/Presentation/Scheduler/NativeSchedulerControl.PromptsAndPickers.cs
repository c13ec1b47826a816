using System.Collections.Concurrent;
using System.Collections.Immutable;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Models;
using Windows.Foundation;
using Windows.UI;
using Galtaro.Shell.Presentation.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

public sealed partial class NativeSchedulerControl : UserControl
{
    /// <summary>
    /// When the loaded event has unsaved edits, ask whether to save or abandon them.
    /// Returns true when it is fine to continue, false when the user cancelled or
    /// the save reported an error.
    /// </summary>
    private async Task<bool> PromptSaveUnsavedChangesAsync()
    {
        // No editor or no loaded event means there is nothing that could be dirty, so continuing
        // is allowed.
        if (_editorVm is null || _loadedEventId is null) return true;

        if (!await _editorVm.Model.IsDirty) return true;

        var dlg = new ContentDialog
        {
            Title = "Unsaved changes",
            Content = "This event has unsaved changes. Save them before continuing?",
            PrimaryButtonText = "Save",
            SecondaryButtonText = "Abandon",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);

        switch (await dlg.ShowAsync())
        {
            case ContentDialogResult.Primary:
                // The save result is read from the model's ErrorMessage afterwards, so a failed
                // save keeps the user here (false) with the editor's error banner refreshed.
                await _editorVm.Model.SaveAsync(CancellationToken.None);
                if (!string.IsNullOrEmpty(await _editorVm.Model.ErrorMessage))
                {
                    await EventEditor.RefreshErrorBannerAsync();
                    return false;
                }
                return true;
            // Abandon continues without saving; the edits are left in the model for the caller to
            // discard or replace.
            case ContentDialogResult.Secondary:
                return true;
            // Cancel, or closing the dialog any other way, blocks the pending action.
            default:
                return false;
        }
    }

    private async Task PopulateCalendarComboAsync()
    {
        if (_calendarsPopulated || Model is not { } vm) return;
        // The flag is set before the await so a second call made while the first is still loading
        // returns at once instead of filling the combo twice.
        _calendarsPopulated = true;

        var calendars = await vm.Calendars;
        // A null calendar source gives an empty list; the combo is then left with no selection.
        var list = calendars?.ToList() ?? [];
        CalendarCombo.ItemsSource = list;

        // Restore the last-used calendar if it's still available; otherwise the
        // first one.
        var restored = _restoredCalendarId is int id
            ? list.FirstOrDefault(c => c.Id == id)
            : null;
        var chosen = restored ?? list.FirstOrDefault();
        if (chosen is not null)
        {
            CalendarCombo.SelectedItem = chosen;
        }
    }

    /// <summary>
    /// Fill the company list, preselecting the current entity's companies, and
    /// push that selection to the store.
    /// </summary>
    private async Task PopulateCompanyListAsync()
    {
        if (_companiesPopulated || _store is null) return;
        // Set before awaiting, as with the calendar combo, so overlapping calls populate only
        // once.
        _companiesPopulated = true;

        var companies = _cacheService is null ? null : await _cacheService.Companies;
        // Without a cache service, or when it returns no companies, the list is empty, the panel
        // is collapsed and an empty selection is pushed to the store.
        var all = companies ?? [];

        var entity = await TryGetCurrentEntityAsync();
        _currentEntity = entity;

        // Companies of the current entity start selected; with no entity, none are.
        var defaults = entity?.CompanyIds?.ToHashSet() ?? [];
        _companyList = all
            .OrderBy(c => c.Name)
            .Select(c => new SelectableCompany { Id = c.Id, Name = c.Name, IsSelected = defaults.Contains(c.Id) })
            .ToList();

        CompanyList.ItemsSource = _companyList;

        // Only surface the disclosure when there's more than one company to choose from.
        CompanyPanel.Visibility = _companyList.Count > 1 ? Visibility.Visible : Visibility.Collapsed;

        // The store receives the preselected set even when the panel is hidden, so filtering
        // matches the defaults.
        await _store.SetSelectedCompaniesAsync(
            _companyList.Where(c => c.IsSelected).Select(c => c.Id));
    }

    private async Task ShowNoticeDialogAsync(string title, string message)
    {
        var dlg = new ContentDialog
        {
            Title = title,
            Content = message,
            PrimaryButtonText = "OK",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
        // ShowAsync is guarded because the dialog may fail to open once its window is gone; the
        // notice is then dropped silently.
        try
        {
            await dlg.ShowAsync();
        }
        catch
        {
            // Window/XamlRoot may already be gone (opener closed); nothing to show.
        }
    }

    /// <summary>
    /// Explain a rejected appointment change in meaningful terms. A 403 is almost
    /// always "can't make/edit an appointment to a different resource" → say so using
    /// the permission catalog's display name so the user sees the exact permission
    /// to request.
    /// </summary>
    private async Task ShowPermissionErrorAsync(string action, Exception ex, PermissionEnum? requiredPermission)
    {
        var raw = ex.Message ?? string.Empty;
        // Treated as denied when the client exception carries status 403, or when the message text
        // mentions "Forbidden" or "403", so the text checks can also catch exceptions of other
        // types.
        var denied = (ex is GaltaroClientException
                      {
                          StatusCode: 403
                      })
                     || raw.Contains("Forbidden", StringComparison.OrdinalIgnoreCase)
                     || raw.Contains("403");

        string body;
        // The specific wording names the permission only when the caller supplied one; without it
        // the generic denial text is used instead.
        if (denied && requiredPermission is { } perm)
        {
            body = $"You don't have permission to {action} an appointment to a different resource. " +
                   $"This requires the “{perm.GetDisplayName()}” permission — ask an administrator to grant it to your role.";
        }
        else if (denied)
        {
            body = $"You don't have permission to {action} this appointment. Ask an administrator to grant the required permission to your role.";
        }
        else
        {
            // Errors other than denials show the exception message itself, falling back to a fixed
            // sentence when that message is empty or whitespace.
            body = string.IsNullOrWhiteSpace(raw) ? "The change could not be saved." : raw;
        }

        var title = denied ? "Permission required" : $"Couldn't {action} appointment";
        await ShowNoticeDialogAsync(title, body);
    }
}
