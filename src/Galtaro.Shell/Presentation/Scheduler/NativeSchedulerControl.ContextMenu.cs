using Uno.Foundation.Logging;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Controls;
using Galtaro.Components.Scheduler.Models;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Windows.Foundation;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Api.Client.Areas.Event;
using Galtaro.Api.Client.Areas.Scheduler;
using Galtaro.Api.Client.Areas.User;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

public sealed partial class NativeSchedulerControl : UserControl
{
    /// Framework "MenuFlyoutItem look, clickable anywhere" row for the
    /// appointment context menu. Uses a transparent background so the item
    /// highlights like a menu item; destructive rows get the framework
    /// critical-red tint. A null <paramref name="onClick"/> leaves the row inert.
    private Button MenuActionRow(string text, Action? onClick, bool enabled = true, bool destructive = false,
        string? tooltip = null)
    {
        var label = new TextBlock { Text = text };
        // The red tint applies only when the theme provides the brush. Otherwise the label keeps
        // its default colour.
        if (destructive && Application.Current.Resources.TryGetValue("SystemFillColorCriticalBrush", out var crit) && crit is Brush b)
        {
            label.Foreground = b;
        }
        var row = new Button()
        {
            Content = label,
            Background = TransparentBrush,
            BorderThickness = new Thickness(0),
            Padding = new Thickness(12, 8, 12, 8),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            IsEnabled = enabled
        };
        if (tooltip is not null) ToolTipService.SetToolTip(row, tooltip);
        if (onClick is not null)
        {
            row.Click += (_, _) =>
            {
                // The context flyout closes before the action runs, so dialogs opened by the
                // action do not appear under or inside the open menu.
                _appointmentContextFlyout?.Hide(); // close the parent menu first
                onClick();
            };
        }
        return row;
    }

    /// A related-entity row: name (or a placeholder) + the shared JumpToButton.
    /// Role name becomes the button caption.
    private FrameworkElement ParticipantRow(SchedulerAppointmentRoleDto role)
    {
        var grid = new Grid { Padding = new Thickness(12, 2, 8, 2) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var name = new TextBlock
        {
            Text = string.IsNullOrWhiteSpace(role.EntityName) ? $"Entity {role.EntityId}" : role.EntityName!,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis
        };
        Grid.SetColumn(name, 0);
        grid.Children.Add(name);

        var jump = new JumpToButton
        {
            EntityId = role.EntityId,
            Caption = string.IsNullOrWhiteSpace(role.RoleName) ? "Go to entity" : $"Go to {role.RoleName}",
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(jump, 1);
        grid.Children.Add(jump);

        return grid;
    }

    /// Event-report tags submenu; shows a disabled notice while none are configured.
    private FrameworkElement ReportsRow()
    {
        // A regular MenuFlyout — the framework flyout style (padding, shadow,
        // static placement) applies automatically, like every other menu.
        var flyout = new MenuFlyout { Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.Right };
        flyout.Items.Add(new MenuFlyoutItem { Text = "No report tags configured yet", IsEnabled = false });

        var content = new Grid();
        content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var label = new TextBlock { Text = "Reports", VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(label, 0);
        content.Children.Add(label);
        var chevron = new FontIcon
        {
            Glyph = "\uE76C",
            FontSize = 12,                      // ChevronRight
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(chevron, 1);
        content.Children.Add(chevron);

        // A Button (not an inert row) so the pointer shows a hand and PressedBackground flashes on click
        return new Button
        {
            Content = content,
            Background = TransparentBrush,
            BorderThickness = new Thickness(0),
            Padding = new Thickness(12, 8, 12, 8),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Flyout = flyout
        };
    }

    /// Section header inside a context flyout: small, semibold, dimmed.
    private FrameworkElement MenuSectionHeader(string text) => new TextBlock
    {
        Text = text,
        FontSize = 11,
        FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
        Opacity = 0.6,
        Margin = new Thickness(12, 6, 12, 2)
    };

    private FrameworkElement MenuSeparator()
    {
        var brush = Application.Current.Resources.TryGetValue("DividerStrokeColorDefaultBrush", out var b)
            && b is Brush divider ? divider : new SolidColorBrush(Microsoft.UI.Colors.Gray);
        return new Border { Height = 1, Background = brush, Margin = new Thickness(8, 4, 8, 4), Opacity = 0.6 };
    }

    /// A status flag as a checkbox next to its name, not a generic menu row.
    /// Wired to EventArea.SetStatusAsync; the scheduler refreshes this event's
    /// cached block too. A rejected change reverts the box.
    private FrameworkElement StatusCheck(AppointmentModel appt, string label, bool isSet,
        Func<bool, Galtaro.Data.Dto.Events.EventStatusUpdateDto> build)
    {
        var cb = new CheckBox
        {
            Content = label,
            IsChecked = isSet,
            IsEnabled = !appt.IsLocked && (appt.Id is int),
            MinHeight = 0,
            Margin = new Thickness(10, 0, 8, 0)
        };
        cb.Click += (_, _) =>
        {
            // Ids of zero or less are treated as not yet persisted and ignored, although the box
            // still toggles visually.
            if (appt.Id is int eventId && eventId > 0)
                _ = ApplyStatusAsync(eventId, build(cb.IsChecked ?? false), cb, isSet);
        };
        return cb;
    }

    private async Task ApplyStatusAsync(int eventId, Galtaro.Data.Dto.Events.EventStatusUpdateDto dto,
        CheckBox source, bool previous)
    {
        var area = _client?.GaltaroTenant?.Event;
        if (area is null) return;
        try
        {
            await area.SetStatusAsync(eventId, dto);
            // Updates the card even when no other editor is open to hear the change.
            if (_store is not null) await _store.RefreshEventAsync(eventId);
        }
        catch (Exception)
        {
            // Every failure, not only a rejection, reverts the checkbox. No message is shown.
            source.IsChecked = previous;
        }
    }

    /// Move-to-date row: a flyout calendar (CalendarDatePicker) applying
    /// on pick then closing the menu.
    private FrameworkElement MoveRow(AppointmentModel appt)
    {
        var grid = new Grid { Padding = new Thickness(12, 4, 12, 4) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        var label = new TextBlock
        {
            Text = "Move to date:",
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0, 0, 8, 0)
        };
        Grid.SetColumn(label, 0);
        grid.Children.Add(label);

        var picker = new CalendarDatePicker
        {
            Date = new DateTimeOffset(DateTime.SpecifyKind(appt.Start.Date, DateTimeKind.Local)),
            IsEnabled = !appt.IsLocked && (appt.Id is int),
            MinWidth = 128,
            VerticalAlignment = VerticalAlignment.Center
        };
        picker.DateChanged += (s, e) =>
        {
            // Picking the date already set does nothing, so reopening the picker and confirming
            // the same day causes no move.
            if (e.NewDate is { } d && d.Date != appt.Start.Date)
            {
                // The menu closes before the async move starts, so the move never runs while the
                // menu is still open.
                _appointmentContextFlyout?.Hide();
                _ = ContextMoveToDateAsync(appt, d.Date);
            }
        };
        Grid.SetColumn(picker, 1);
        grid.Children.Add(picker);
        return grid;
    }

    /// Copy at the same time (the appointment copy route); the new block lands through the store and then
    /// rides the next delta pass.
    private async Task ContextCopyAsync(AppointmentModel appt)
    {
        // Ids of zero or less belong to unsaved blocks and cannot be copied on the server.
        if (_store is null || this.Scheduler is not SchedulerArea sched || appt.Id is not int eventId || eventId <= 0) return;
        try
        {
            var created = await sched.CopyAppointmentAsync(eventId, new SchedulerAppointmentMoveDto { StartTime = appt.Start, EndTime = appt.End, IsAllDay = appt.IsAllDay });
            // The copy is inserted straight away so it appears before the delta pass confirms it.
            _store.Upsert(created);
            QueueDeltaSync();
        }
        catch (Exception ex)
        {
            await ShowActionErrorAsync("copy", ex, null);
        }
    }

    /// Date-only move (time of day preserved), optimistic like a drag: block jumps
    /// now, persists on the next delta pass; server rejection snaps it back.
    private async Task ContextMoveToDateAsync(AppointmentModel appt, DateTime newDate)
    {
        if (_store is null || this.Scheduler is not SchedulerArea sched || appt.Id is not int eventId || eventId <= 0) return;
        // Only the date changes; time of day and duration carry over. For example, 14:30–16:00 on
        // the 3rd moved to the 10th becomes 14:30–16:00 on the 10th, even across a daylight-saving
        // change.
        var newStart = newDate.Date + appt.Start.TimeOfDay;
        var newEnd = newStart + (appt.End - appt.Start);
        // The block jumps before the server is asked. The refresh in the catch is the only thing
        // that snaps it back.
        _store.ApplyTimeLocal(eventId, newStart, newEnd);
        try
        {
            if (await PersistTimeAsync(sched, eventId, newStart, newEnd, appt.IsAllDay) is { } current)
                _store.Upsert(current);
            QueueDeltaSync();
        }
        catch (Exception e)
        {
            // The exception is discarded on purpose. The refresh alone restores the prior
            // position, and no error dialog is shown.
            _ = e;
            await _store.RefreshAsync();
        }
    }

    private void ContextDelete(AppointmentModel appt)
    {
        if (appt.Id is not int eventId || eventId <= 0) return;
        // Shift held at the time of the menu click is passed on to DeleteSelected. This deletes
        // the whole current selection, not only this appointment; the id check merely gates it.
        var shift = (InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift) & Windows.UI.Core.CoreVirtualKeyStates.Down) == Windows.UI.Core.CoreVirtualKeyStates.Down;
        NativeScheduler.DeleteSelected(shift);
    }

    private async Task<bool> ConfirmDeleteAsync(IReadOnlyList<AppointmentModel> appts)
    {
        try
        {
            var message = appts.Count == 1
                ? $"Delete \"{appts[0].Subject}\" from {appts[0].Start:ddd, MMM d} {appts[0].Start:h:mm tt}?"
                : $"Delete {appts.Count} selected appointments?";
            var dialog = new ContentDialog
            {
                Title = appts.Count == 1 ? "Delete appointment" : "Delete appointments",
                Content = message,
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot
            };
            var result = await dialog.ShowAsync();
            return result == ContentDialogResult.Primary;
        }
        catch (Exception)
        {
            // If the dialog cannot be shown, for example because another ContentDialog is already
            // open, this counts as declined. As a result, nothing is deleted.
            return false; // dialog unavailable: don't trap the caller
        }
    }

    /// Anchor a flyout at a root-relative point, falling back to target placement.
    private void ShowFlyoutAt(Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase flyout, Point? rootPosition)
    {
        // The point is relative to the XAML root, so it is mapped into NativeScheduler coordinates
        // before anchoring. Without a point or a root element, the flyout falls back to default
        // placement on the control.
        if (rootPosition is Point root && (this.NativeScheduler.XamlRoot?.Content is UIElement r))
        {
            var local = r.TransformToVisual(this.NativeScheduler).TransformPoint(root);
            flyout.ShowAt(this.NativeScheduler, new Microsoft.UI.Xaml.Controls.Primitives.FlyoutShowOptions { Position = local, Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.Right });
        }
        else flyout.ShowAt(this.NativeScheduler);
    }

    /// Quick create through the scheduler area. When the calendar has QuickAdd
    /// off, the new event is selected and opened straight into the editor.
    private async Task QuickCreateAsync(SchedulerArea sched, AppointmentCreateArgs e, int eventTypeId)
    {
        try
        {
            var created = await sched.QuickCreateAsync(new CalendarQuickCreateDto
            {
                CalendarId = CurrentCalendarId,
                StartTime = e.Start,
                EndTime = e.End,
                IsAllDay = e.IsAllDay,
                EventTypeId = eventTypeId,
                CurrentEntityId = _currentEntity?.Id ?? 0,
                // Resource click carries its entity id; otherwise use the pinned resource.
                SelectedResourceEntityId = (e.ResourceId as int?) ?? _selectedResourceEntityId ?? 0,
                IncludedRoleIds = IncludedRoleIds()
            });
            if (created is not null)
            {
                _store.Upsert(created);
                // With QuickAdd off on the calendar, a successfully saved event is selected and
                // loaded into the editor at once. With QuickAdd on, it just appears on the grid.
                if (this._currentCalendar is { QuickAdd: false } && created.Id > 0)
                {
                    await _store.SetSelectedAppointmentsAsync([created.Id]);
                    await LoadEventIntoEditorAsync(created.Id);
                }
            }
            // The delta pass is queued even when the server returned nothing, so the grid still
            // reconciles.
            QueueDeltaSync();
        }
        catch (Exception ex)
        {
            await ShowActionErrorAsync("create", ex, null);
        }
    }

    private async Task LoadCurrentUserNameAsync()
    {
        try
        {
            if (_client?.GaltaroTenant?.User is UserArea area)
            {
                var me = await area.GetMeDetailAsync();
                // A failure leaves the name null, so source 1 rows resolve to an empty string.
                _currentUserName = me?.EntityName;
            }
        }
        catch (Exception)
        {
            // Best-effort: the User role source just resolves empty.
        }
    }

    /// The requested-by panel: one checkbox + editable name per configured
    /// event role. Source 2 follows the current entity, source 3 the pinned
    /// resource, source 1 the signed-in user; the checked selection rides the
    /// quick-create as IncludedRoleIds.
    private void BuildNewEventPanel()
    {
        var roles = this._store?.DefaultEventRoles ?? [];
        // Every role starts checked, and names are resolved from whatever entity, resource or user
        // is known at build time. Changes afterwards are applied by ApplyCurrentEntity and
        // SetSelectedResource.
        _newEventRoles = [.. roles.Select(r => new NewEventRole
        {
            RoleId = r.Id,
            RoleName = r.EventRoleName,
            SourceId = r.EntityValueSourceId,
            IsChecked = true,
            ResolvedName = ResolveRoleEntityName(r.EntityValueSourceId)
        })];
        this.NewEventRolesList.ItemsSource = _newEventRoles;
        // The panel is hidden when the store has no default roles or no store exists.
        this.NewEventPanel.Visibility = _newEventRoles.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// Default name for a role source (other sources are left empty).
    private string ResolveRoleEntityName(int sourceId) => sourceId switch
    {
        SourceActiveEntity => this._currentEntity?.FileAs ?? string.Empty,
        SourceSelectedResource => this._selectedResourceName ?? string.Empty,
        SourceCurrentUser => this._currentUserName ?? string.Empty,
        _ => string.Empty
    };

    /// Follow the new current entity so the scheduler re-reads the selectable
    /// companies from entity membership.
    private void OnCurrentEntityChanged(object? sender, CurrentEntityDto? entity)
    {
        // The change may arrive off the UI thread. Applying it through the dispatcher keeps
        // updates to the role list and the company list on the UI thread.
        DispatcherQueue.TryEnqueue(() => ApplyCurrentEntity(entity));
    }

    private void ApplyCurrentEntity(CurrentEntityDto? entity)
    {
        _currentEntity = entity;
        var fileAs = entity?.FileAs ?? string.Empty;
        // Followers track the live current entity…
        foreach (var role in _newEventRoles!.Where(r => r.SourceId == SourceActiveEntity)) role.ResolvedName = fileAs;
        // …and the company list is reseeded to the new entity.
        _ = ReseedCompaniesForCurrentEntityAsync(entity);
    }

    /// Re-read the current entity and apply it when it differs from the one
    /// this control holds.
    private async Task SyncCurrentEntityAsync()
    {
        var current = await TryGetCurrentEntityAsync();
        // Entities are compared by id, with null treated as 0. A change in name alone with the
        // same id is therefore not applied.
        if ((current?.Id ?? 0) == (_currentEntity?.Id ?? 0)) return;
        ApplyCurrentEntity(current);
    }

    /// Select exactly the current entity's own companies and drop any other
    /// selections.
    private async Task ReseedCompaniesForCurrentEntityAsync(CurrentEntityDto? entity)
    {
        // Nothing is reseeded until the company list has been loaded at least once.
        if (_store is null || _companyList!.Count == 0) return;
        // A null entity or an entity without companies clears every selection.
        var defaults = entity?.CompanyIds?.ToHashSet() ?? [];
        // The list is rebuilt with record copies and rebound, so the view picks up the new
        // IsSelected values.
        _companyList = [.. _companyList.Select(c => c with { IsSelected = defaults.Contains(c.Id) })];
        CompanyList.ItemsSource = _companyList;
        await _store.SetSelectedCompaniesAsync(_companyList.Where(c => c.IsSelected).Select(c => c.Id));
    }

    private void OnEmptySlotSelected(object? sender, EmptySlotSelectedArgs e)
    {
        // Clicking an empty lane cell picks the resource for the new-event panel.
        SetSelectedResource(e.ResourceId);
    }

    /// Pin a resource by entity id (idempotent).
    private void SetSelectedResource(object? resourceId)
    {
        // A non-int id, such as an empty click outside any lane, or the already pinned resource
        // leaves everything as it is.
        if (resourceId is not int rid || _selectedResourceEntityId == rid) return;
        _selectedResourceEntityId = rid;
        // If the id is not among the scheduler resources, the name becomes null and source 3 rows
        // show empty.
        _selectedResourceName = (this.NativeScheduler.SchedulerResources ?? [])
            .FirstOrDefault(r => r.Id is int i && i == rid)?.Name;
        foreach (var role in _newEventRoles!.Where(r => r.SourceId == SourceSelectedResource))
            role.ResolvedName = _selectedResourceName ?? string.Empty;
    }

    /// Checked event roles for the next quick-create. No roles → null →
    /// the server assigns the calendar default resource itself.
    private IReadOnlyList<int>? IncludedRoleIds() =>
        _newEventRoles!.Count != 0
            ? [.. _newEventRoles.Where(r => r.IsChecked).Select(r => r.RoleId)]
            : null;

    // Gesture persistence: the model already reflects the gesture, we just
    // persist and let the next delta reconcile.

    private async void OnMoveRequested(object? sender, AppointmentMoveArgs e)
    {
        if (_store is null || this.Scheduler is not SchedulerArea sched || e.Appointment.Id is not int id || id <= 0) return;
        // Permission gate BEFORE ConfirmDropAsync: a denied drop should never
        // ask "Move this appointment?" it can't honor.
        if (await BlockedByPermissionAsync([e.Appointment], e.IsCopy ? "copy" : "move")) return;
        if (!e.WithShift && !(await ConfirmDropAsync(e.IsCopy ? "Copy this appointment here?" : "Move this appointment?"))) return;
        // A copy is not applied to the local model first. The server creates the clone and it
        // appears only after the delta pass. On failure a full refresh is still run before the
        // error is shown.
        if (e.IsCopy)
        {
            // The clone arrives with the next delta pass.
            try
            {
                await PersistCopyAsync(sched, id, e.NewStart, e.NewEnd, e.Appointment.IsAllDay, (e.FromResourceId), (e.ToResourceId));
                QueueDeltaSync();
            }
            catch (Exception ex)
            {
                await _store.RefreshAsync();
                await ShowActionErrorAsync("copy", ex, null);
            }
            return;
        }
        // Optimistic move: the block is repositioned locally before the server call, so the
        // refresh in the catch is what undoes it on rejection.
        _store.ApplyMoveLocal(id, e.NewStart, e.NewEnd, (e.FromResourceId), (e.ToResourceId));
        // A change of lane is captured here because the error path then names the assignment
        // permission as the likely cause. A same-lane move or a missing resource id passes no
        // permission.
        var crossLane = e.FromResourceId is int f && e.ToResourceId is int t && f != t;
        try
        {
            await PersistMoveAsync(sched, id, e.NewStart, e.NewEnd, e.Appointment.IsAllDay, (e.FromResourceId), (e.ToResourceId));
            QueueDeltaSync();
        }
        catch (Exception ex)
        {
            // Any failure, including a permission denial from the server, reloads the whole store
            // rather than reverting just this block.
            await _store.RefreshAsync(); // snap back the moved-to-failed-position block
            await ShowActionErrorAsync("move", ex, crossLane ? PermissionEnum.EventsMove : null);
        }
    }

    private async void OnResizeRequested(object? sender, AppointmentResizeArgs e)
    {
        if (_store is null || this.Scheduler is not SchedulerArea sched || e.Appointment.Id is not int id || id <= 0) return;
        // See OnMoveRequested: deny before the "Resize this appointment?" ask.
        if (await BlockedByPermissionAsync([e.Appointment], "resize")) return;
        if (!e.WithShift && !(await ConfirmDropAsync("Resize this appointment?"))) return;
        // Same optimistic pattern as a move: local time change first, server confirmation second,
        // full refresh on failure. Unlike a move, a failed resize shows no error message.
        _store.ApplyTimeLocal(id, e.NewStart, e.NewEnd);
        try
        {
            // When the server returns the stored event, it replaces the local block so any
            // server-side adjustment to the times wins. A null result leaves the optimistic values
            // in place until the delta pass.
            if (await PersistTimeAsync(sched, id, e.NewStart, e.NewEnd, e.Appointment.IsAllDay) is { } current)
                _store.Upsert(current);
            QueueDeltaSync();
        }
        catch (Exception ex)
        {
            _ = ex;
            await _store.RefreshAsync();
        }
    }
}
