using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Windows.Foundation;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Uno.Toolkit.UI;
using Uno.UI.Extensions;
using Galtaro.Api.Client;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Areas.Scheduler;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Services.Permissions;
using Galtaro.Shell.Services.Scheduler;
using Galtaro.Components.Scheduler;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Shell.Presentation.Scheduler;

public sealed partial class NativeSchedulerControl : UserControl
{
    // -----------------------------------------------------------------------------------------
    // Drag / drop / resize / delete — each gesture is confirmed, persisted, then echoed into the
    // model store and a delta sync so the rest of the page stays consistent. On failure the
    // store is refreshed from the server.
    // -----------------------------------------------------------------------------------------

    /// <summary>
    /// Drag (or resource-switch drag) a set of appointments. Confirmed once, then each is moved.
    /// One optimistic update and one persist per appointment; the store's move refreshes
    /// reconcile the rest. Items cross resources when <c>FromResourceId/ToResourceId</c> differ.
    /// </summary>
    private async void OnMoveManyRequested(object? sender, AppointmentsMoveArgs e)
    {
        if (_store is null || Scheduler is null)
        {
            return;
        }

        // Permission gate — runs before the confirm dialog. A moderately-privileged caller
        // can move appointments on their own lanes but not on another resource. Modify-Others
        // requires the earned permission (see CanModifySelection).
        if (await BlockedByPermissionAsync(
                e.Items.Select(i => i.Appointment).ToArray(),
                e.IsCopy ? "copy" : "move"))
        {
            return;
        }

        // Holding Shift during the gesture skips the confirm dialog entirely. The permission gate
        // above still runs either way.
        var confirmed = e.WithShift || await ConfirmDropAsync(
            e.IsCopy ? "Copy these appointments here?" : "Move these appointments?");
        if (!confirmed)
        {
            return;
        }

        if (e.IsCopy)
        {
            var seen = new HashSet<int>();
            try
            {
                foreach (var item in e.Items)
                {
                    // Copies are deduplicated by source id, so an appointment listed twice in one
                    // gesture is copied only once. Items with no id, or an id of zero or less,
                    // exist only on the client and are skipped.
                    if (item.Appointment.Id is int sourceId && sourceId > 0 && seen.Add(sourceId))
                    {
                        // Copies are persisted one at a time. An exception stops the loop, so
                        // copies that already succeeded stay on the server. The catch then
                        // refreshes the store so the grid shows them.
                        await PersistCopyAsync(Scheduler, sourceId, item.NewStart, item.NewEnd, item.Appointment.IsAllDay, item.FromResourceId, item.ToResourceId);
                    }
                }
                QueueDeltaSync();
            }
            catch (Exception ex)
            {
                // The server copy didn't happen; pull the authoritative list back, then report.
                await _store.RefreshAsync();
                await ShowActionErrorAsync("copy", ex);
            }
            return;
        }

        // This is the optimistic pass: every item is moved in the store before any server call.
        // The grid shows the new positions at once, and the catch below undoes them by refreshing
        // from the server.
        foreach (var item in e.Items)
        {
            if (item.Appointment.Id is int id && id > 0)
            {
                _store.ApplyMoveLocal(id, item.NewStart, item.NewEnd, item.FromResourceId, item.ToResourceId);
            }
        }

        // This is computed before persisting because only cross-lane moves go through the
        // resource-move endpoint. That decides which permission the error dialog names if the
        // server denies it.
        var crossLane = e.Items.Any(it =>
            it.FromResourceId is int from && it.ToResourceId is int to && from != to);

        try
        {
            foreach (var item in e.Items)
            {
                if (item.Appointment.Id is int id && id > 0)
                {
                    // This is awaited item by item, in order. The first failure abandons the rest,
                    // and the refresh in the catch replaces the whole optimistic state, not only
                    // the failed item.
                    await PersistMoveAsync(Scheduler, id, item.NewStart, item.NewEnd, item.Appointment.IsAllDay, item.FromResourceId, item.ToResourceId);
                }
            }

            QueueDeltaSync();
        }
        catch (Exception ex)
        {
            await _store.RefreshAsync();
            // The cross-lane permission is passed only when some item changed resource. A
            // same-lane failure falls through to the generic logged error.
            await ShowActionErrorAsync(
                "move",
                ex,
                crossLane
                    ? PermissionEnum.EventsMove
                    : (PermissionEnum?)null);
        }
    }

    /// <summary>
    /// Resize a set of appointments. Confirmed once, then each is updated.
    /// </summary>
    private async void OnResizeManyRequested(object? sender, AppointmentsResizeArgs e)
    {
        if (_store is null || Scheduler is null)
        {
            return;
        }

        // Permission gate — runs before the confirm dialog. Resizing reschedules the
        // appointment, so the caller must be allowed to modify each appointment they move.
        if (await BlockedByPermissionAsync(
                e.Items.Select(i => i.Appointment).ToArray(),
                "resize"))
        {
            return;
        }

        var confirmed = e.WithShift || await ConfirmDropAsync("Resize these appointments?");
        if (!confirmed)
        {
            return;
        }

        foreach (var item in e.Items)
        {
            if (item.Appointment.Id is int id && id > 0)
            {
                // This is the optimistic time change, applied to every item before any persist.
                // The persisted result below then overwrites it with the server's version.
                _store.ApplyTimeLocal(id, item.NewStart, item.NewEnd);
            }
        }

        try
        {
            foreach (var item in e.Items)
            {
                if (item.Appointment.Id is int id && id > 0)
                {
                    if (await PersistTimeAsync(Scheduler, id, item.NewStart, item.NewEnd, item.Appointment.IsAllDay) is { } applied)
                    {
                        _store.Upsert(applied);
                    }
                }
            }
            QueueDeltaSync();
        }
        catch
        {
            await _store.RefreshAsync();
        }
    }

    /// <summary>
    /// Delete a set of appointments. Confirmed once, then each is deleted.
    /// </summary>
    private async void OnDeleteRequested(object? sender, AppointmentsDeleteArgs e)
    {
        if (_store is null || Scheduler is null)
        {
            return;
        }

        var deletable = e.Appointments
            .Where(a => a.Id is int id && id > 0)
            .ToArray();
        if (deletable.Length == 0)
        {
            return;
        }

        // Ids are made distinct, so an appointment that appears twice in the selection is removed
        // and deleted only once. The cast is valid because the filter above kept only positive int
        // ids.
        var ids = deletable.Select(a => (int)a.Id!).Distinct().ToArray();

        // Permission gate — runs before the confirm dialog. If the selection includes
        // anything the caller may not modify, show the dedicated message instead.
        if (await BlockedByPermissionAsync(deletable, "delete"))
        {
            return;
        }

        var confirmed = e.WithShift || await ConfirmDeleteAsync(deletable);
        if (!confirmed)
        {
            // Cancelled — restore the selection.
            _store.SetSelectedAppointmentsAsync(ids);
            return;
        }

        // Appointments are removed locally before the server delete, so they disappear at once. If
        // any delete throws, the refresh in the catch restores whatever the server still holds.
        foreach (var id in ids)
        {
            _store.Remove(id);
        }

        try
        {
            foreach (var id in ids)
            {
                await Scheduler.DeleteAppointmentAsync(id);
            }

            QueueDeltaSync();
        }
        catch (Exception ex)
        {
            await _store.RefreshAsync();
            await ShowActionErrorAsync("delete", ex);
        }
    }

    /// <summary>
    /// An item dragged in from a surface outside the grid was dropped on the grid. A new
    /// appointment is created at the drop time on the current calendar, attached to the lane
    /// the drop resolved to, and spliced into the store like any other create.
    /// </summary>
    private async void OnExternalDropped(object? sender, ExternalDropArgs e)
    {
        // A calendar id of zero or less means no calendar is current. A create would have nowhere
        // to go, so the drop is ignored.
        if (_store is null || Scheduler is null || CurrentCalendarId <= 0)
        {
            return;
        }

        try
        {
            // Drops are always creates.
            var dto = await Scheduler.CreateAppointmentAsync(new SchedulerAppointmentSaveDto
            {
                CalendarId = CurrentCalendarId,
                Subject = e.Item.Subject,
                StartTime = e.Start,
                EndTime = e.End,
                IsAllDay = false,
                ResourceIds = e.ResourceId is int rid ? new[] { rid } : Array.Empty<int>()
            });

            if (dto is not null)
            {
                _store.Upsert(dto);
            }

            QueueDeltaSync();
        }
        catch (Exception ex)
        {
            await ShowActionErrorAsync("create", ex);
        }
    }

    // -----------------------------------------------------------------------------------------
    // Confirmations
    // -----------------------------------------------------------------------------------------

    /// <summary>
    /// Confirm a drag drop, naming the move. The dialog's default focus is explicitly the
    /// *cancel* button, so an accidental Enter must not run the move. Skipping the
    /// confirmation with Shift is handled by the callers, which check <c>e.WithShift</c>
    /// before confirming.
    /// </summary>
    private async Task<bool> ConfirmDropAsync(string message)
    {
        // With no XamlRoot there is nothing to show the dialog on, so this returns true and the
        // gesture goes ahead unconfirmed.
        if (Content.XamlRoot is not { } xr)
        {
            // No host to anchor a dialog to — err toward the drop completing rather than
            // leaving it stuck in limbo.
            return true;
        }

        // No default button, so Enter does not confirm. Only an explicit Yes runs the
        // action.
        var dlg = new ContentDialog { Content = message, PrimaryButtonText = "Yes", SecondaryButtonText = "No", DefaultButton = ContentDialogButton.None, XamlRoot = xr };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
        return await dlg.ShowAsync() == ContentDialogResult.Primary;
    }

    // -----------------------------------------------------------------------------------------
    // Permission gating
    // -----------------------------------------------------------------------------------------

    /// <summary>
    /// Whether the signed-in caller may move / copy / resize / delete the appointments in
    /// the selection.
    ///
    /// Returns true when the operation is allowed (either because the permission
    /// service isn't wired, the caller holds the Modify-Others permission, the caller
    /// is not signed in, or every appointment in the selection is assigned to them).
    /// </summary>
    private bool CanModifySelection(IReadOnlyList<Galtaro.Components.Scheduler.Models.AppointmentModel> appts)
    {
        if (_permissionService is null)
        {
            return true;
        }

        // Modify-Others is earned, not default — a caller who holds it may modify
        // any appointment and the selection is not policed.
        if (_permissionService.HasPermission(PermissionEnum.EventsEditOther))
        {
            return true;
        }

        // EntityId <= 0 means anonymous / not-logged-in. Don't block — the action handler will
        // surface its normal auth failure if a server-side gate disagrees.
        var self = _permissionService.EntityId;
        if (self <= 0)
        {
            return true;
        }

        // Require every selected appointment to be assigned to the caller. The DTO carries the
        // ResourceIds list and is reached through Tag.
        return appts.All(a =>
        {
            // An appointment whose Tag is not a SchedulerAppointmentDto counts as not owned, so
            // one such item blocks the whole selection. An empty selection passes, because All is
            // true on no items.
            if (a.Tag is SchedulerAppointmentDto dto)
            {
                var ids = dto.ResourceIds;
                // The lookup uses the caller's EntityId as a resource id. A null ResourceIds list
                // counts as not assigned.
                return ids is not null && ids.Contains(self);
            }
            return false;
        });
    }

    /// <summary>
    /// Run the permission gate, popping the dialog when it blocks. Returns
    /// true when the operation must NOT be applied (caller should
    /// short-circuit / return).
    /// </summary>
    private async Task<bool> BlockedByPermissionAsync(
        IReadOnlyList<Galtaro.Components.Scheduler.Models.AppointmentModel> appts,
        string action)
    {
        if (CanModifySelection(appts))
        {
            return false;
        }
        await ShowPermissionRequiredAsync(action);
        return true;
    }

    /// <summary>
    /// Show the canned "no cross-resource modify" dialog. Tells the user
    /// exactly which permission unlocks the action so an admin knows what
    /// to hand out.
    /// </summary>
    private async Task ShowPermissionRequiredAsync(string action)
    {
        var permName = PermissionEnum.EventsEditOther.GetDisplayName();
        var body = $"You don't have permission to {action} an appointment on another resource. " +
                   $"This requires the “{permName}” permission — " +
                   $"ask an administrator to grant it to your role.";
        await ShowNoticeDialogAsync("Permission required", body);
    }

    /// <summary>
    /// Show an error dialog for a failed action. When the failure was a permission denial and
    /// the permission the action needs is known, name that permission rather than the raw,
    /// opaque server message — so the
    /// wording matches the "requires the “…” permission" phrasing used elsewhere on this surface.
    /// </summary>
    private async Task ShowActionErrorAsync(string action, Exception? ex, PermissionEnum? requiredPermission = null)
    {
        var title = $"Couldn't {action} appointment";

        // The specific-permission message is shown only when the caller passed a permission and
        // the exception is a permission denial. Every other failure is logged and shown with the
        // client error message.
        if (requiredPermission is { } permission && ex is GaltaroClientException { StatusCode: 403 })
        {
            // A permission denial: say exactly which permission turns this on, instead of the
            // server's opaque message.
            var name = permission.GetDisplayName();
            await ShowNoticeDialogAsync(title + " — permission required", $"Couldn't {action} this appointment. This requires the “{name}” permission.");
            return;
        }

        Galtaro.Shell.Services.ServiceLocator.GetService<ILoggerFactory>()?.CreateLogger<NativeSchedulerControl>().LogCritical(ex, "Failed to {Action} appointment.", action);
        await ShowNoticeDialogAsync(title, ex?.Message ?? string.Empty);
    }

    // -----------------------------------------------------------------------------------------
    // Persistence helpers — a move between two different resource lanes goes through
    // MoveAppointmentResourceAsync; other changes go through UpdateAppointmentAsync.
    // -----------------------------------------------------------------------------------------

    private async Task PersistMoveAsync(SchedulerArea sched, int id, DateTime start, DateTime end, bool allDay, object? from, object? to)
    {
        // Only a change between two known, different lane ids uses the resource-move endpoint. A
        // missing id on either side, or the same lane on both, is treated as a time-only update.
        if (from is int fromId && to is int toId && fromId != toId)
        {
            var moved = await sched.MoveAppointmentResourceAsync(id,
                new SchedulerAppointmentMoveDto
                {
                    FromResourceId = fromId,
                    ToResourceId = toId,
                    StartTime = start,
                    EndTime = end,
                    IsAllDay = allDay
                });
            if (moved is not null)
            {
                _store?.Upsert(moved);
            }
            return;
        }
        if (await PersistTimeAsync(sched, id, start, end, allDay) is { } applied)
        {
            _store?.Upsert(applied);
        }
    }

    private async Task PersistCopyAsync(SchedulerArea sched, int sourceId, DateTime start, DateTime end, bool allDay, object? from, object? to)
    {
        var copy = await sched.CopyAppointmentAsync(sourceId, new SchedulerAppointmentMoveDto
        {
            FromResourceId = from as int? ?? 0,
            ToResourceId = to as int? ?? 0,
            StartTime = start,
            EndTime = end,
            IsAllDay = allDay
        });

        if (copy is not null)
        {
            _store?.Upsert(copy);
        }
    }

    private async Task<SchedulerAppointmentDto?> PersistTimeAsync(SchedulerArea sched, int id, DateTime start, DateTime end, bool allDay)
    {
        // Subject, description and resources are taken from the store's current copy, because the
        // save DTO replaces the whole appointment. If the item is missing, the update sends an
        // empty subject and no resources.
        var existing = _store?.Find(id);
        return await sched.UpdateAppointmentAsync(id, new SchedulerAppointmentSaveDto
        {
            Id = id,
            CalendarId = CurrentCalendarId,
            Subject = existing?.Subject ?? string.Empty,
            StartTime = start,
            EndTime = end,
            IsAllDay = allDay,
            Description = existing?.Description,
            ResourceIds = existing?.ResourceIds ?? Array.Empty<int>()
        });
    }

    private void OnAppointmentEditRequested(object? sender, AppointmentEditRequestedArgs e)
    {
        // Marked handled so the native control doesn't also open its own built-in editor
        // underneath ours.
        e.Handled = true;

        if (e.Appointment.Id is int id && id > 0)
        {
            // This is fire-and-forget because the event handler is synchronous.
            // LoadEventIntoEditorAsync catches its own load failures.
            LoadEventIntoEditorAsync(id);
        }
    }

    private async System.Threading.Tasks.Task LoadEventIntoEditorAsync(int eventId)
    {
        if (_client?.GaltaroTenant?.Event is not { } ev || _editorVm is null)
        {
            return;
        }

        // Re-selecting the event that is already open in a visible pane does nothing. This avoids
        // reloading, and avoids running the dirty gate against itself.
        if (_loadedEventId == eventId && InnerMasterDetail.IsPaneOpen)
        {
            return;
        }

        // Active-editor leave gate — if a loaded event has unsaved edits and the dirty dialog
        // fires, only proceed once the gate clears. Restore the prior selection on Cancel.
        if (_loadedEventId is { } current && current != eventId)
        {
            if (!await EnsureCanLeaveCurrentEventAsync())
            {
                RestoreSelectionTo(current);
                return;
            }
        }

        InnerMasterDetail.SetPaneOpen(true);
        InnerMasterDetail.SetBusy(true);
        if (_store is not null)
        {
            // Store refreshes are suspended while the editor holds an event. CloseEditorPane
            // always clears this again, including the failure path through the catch.
            _store.SuspendRefresh = true;
        }
        try
        {
            var eventDto = await ev.GetEventInformationAsync(eventId);

            // Hydrate the view model first, then let the editor control load the event on
            // its own dispatcher.
            await _editorVm.Model.SetEventAsync(eventDto);
            // Controls loads on the editor's own dispatcher queue. _loadedEventId is set right
            // away, before that queued load has run.
            EventEditor.DispatcherQueue.TryEnqueue(() => EventEditor.LoadEvent(eventDto));
            _loadedEventId = eventId;
        }
        catch (Exception)
        {
            // Selection points to a now-missing or access-restricted event —
            // collapse the pane rather than show a stale form.
            CloseEditorPane();
        }
        finally
        {
            InnerMasterDetail.SetBusy(false);
        }
    }

    private async void OnEditorCloseRequested(object? sender, System.EventArgs e)
    {
        if (await EnsureCanLeaveCurrentEventAsync())
        {
            CloseEditor();
        }
    }

    private async void OnEditorDismissRequested(object? sender, System.ComponentModel.CancelEventArgs e)
    {
        // Always cancel the built-in dismissal; the editor only closes once the leave
        // gate clears.
        e.Cancel = true;
        if (await EnsureCanLeaveCurrentEventAsync())
        {
            CloseEditor();
        }
    }

    private void OnEditorSaved(object? sender, System.EventArgs e)
    {
        // Pull the freshly saved event back into the store so the grid sees the
        // updated subject / times, and close the editor pane unless the user has
        // pinned it open.
        if (_store is not null && _loadedEventId is { } eventId)
        {
            // This is not awaited, so the pane can close before the refreshed event reaches the
            // store. The event id is read here, before CloseEditor clears it.
            _ = _store.RefreshEventAsync(eventId);
        }

        if (!InnerMasterDetail.IsPinned)
        {
            CloseEditor();
        }
    }

    private void CloseEditor()
    {
        CloseEditorPane();
        // Clearing the grid selection together with the pane keeps the selection from pointing at
        // an event the editor no longer shows.
        NativeScheduler.SelectedAppointment = null;
    }

    private void CloseEditorPane()
    {
        InnerMasterDetail.SetPaneOpen(false);
        _loadedEventId = null;
        if (_store is not null)
        {
            _store.SuspendRefresh = false;
        }
    }

    /// <summary>
    /// If the loaded event is no longer among the grid's appointments, close the editor
    /// pane (through the dirty gate if there are pending edits).
    /// </summary>
    private void CloseEditorIfLoadedEventOutOfRange()
    {
        if (_loadedEventId is not { } eventId || !InnerMasterDetail.IsPaneOpen)
        {
            return;
        }

        var present = (NativeScheduler.Appointments ?? Array.Empty<AppointmentModel>())
            .Any(a => a.Id is int id && id == eventId);
        if (!present)
        {
            _ = CloseEditorWithGateAsync();
        }
    }

    private async System.Threading.Tasks.Task CloseEditorWithGateAsync()
    {
        if (await EnsureCanLeaveCurrentEventAsync())
        {
            CloseEditor();
        }
    }

    private void RestoreSelectionTo(int eventId)
    {
        NativeScheduler.SelectedAppointment =
            (NativeScheduler.Appointments ?? Array.Empty<AppointmentModel>())
                .FirstOrDefault(a => a.Id is int id && id == eventId);
    }

    /// <summary>
    /// Asks about the loaded event's unsaved edits (save or abandon) when it is dirty.
    /// Returns true only when the action is safe to proceed.
    /// </summary>
    private async System.Threading.Tasks.Task<bool> EnsureCanLeaveCurrentEventAsync()
    {
        // With no XamlRoot no guard dialog can be shown, so leaving is allowed without checking
        // for unsaved edits.
        if (Content.XamlRoot is not { } xr)
        {
            return true;
        }

        return await PromptSaveUnsavedChangesAsync();
    }
}
