/*
 * Handles the editing side of the event editor: saving, cancelling, adding, editing and removing
 * participants through a dialog, loading images, and keeping the end time in step with the start.
 * The shared _suppressDirty flag is set while the code itself writes fields or selections, so
 * change handlers that check it, such as OnStartFieldChanged, do not mark the editor dirty. After
 * saving, the error banner is refreshed and the selections are resynced before the success event
 * is considered.
 */
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Events;

public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    private enum LoadOrCreate { Cancel, LoadExisting, CreateNew }

    /// <summary>
    /// Returns true and raises Saved only when the model reports no error message after saving. On
    /// failure the banner already shows the message.
    /// </summary>
    private async Task<bool> SaveAsync()
    {
        if (DataContext is not EventEditorViewModel vm) return false;
        await vm.Model.SaveAsync();
        await UpdateErrorBanner(vm);

        var snapshot = await vm.Model.Event;
        if (snapshot != null)
        {
            // Resyncing the type, status and priority selections from the saved snapshot would
            // otherwise fire selection handlers that mark the freshly saved editor dirty again.
            _suppressDirty = true;
            SyncTypeSelection(snapshot.EventType?.Id);
            SyncStatusSelection(snapshot.EventStatus?.Id);
            SyncPrioritySelection(snapshot.Priority?.Id);
            _suppressDirty = false;
        }

        var error = await vm.Model.ErrorMessage;
        if (!string.IsNullOrEmpty(error)) return false;

        Saved?.Invoke(this, EventArgs.Empty);
        return true;
    }

    /// <summary>
    /// Releases the model's lock and repopulates the editor from the model's current event
    /// snapshot, which may be null.
    /// </summary>
    private async void OnCancel(object sender, RoutedEventArgs e)
    {
        if (DataContext is not EventEditorViewModel vm) return;
        await vm.Model.UnlockAsync();
        await UpdateErrorBanner(vm);

        var snapshot = await vm.Model.Event;
        LoadEvent(snapshot);
    }

    private async Task EditOrAddParticipantAsync(EventEntityDto? editing)
    {
        if (DataContext is not EventEditorViewModel vm) return;

        // Falls back to the global service locator when no region provider is attached to this
        // control.
        var provider = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        var client   = provider.GetRequiredService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();

        // Ensure roles are loaded before opening dialog
        var roles = await vm.Model.EventRoles;
        // No role list (an empty state reads as null) or an empty one is taken to mean not yet loaded, so roles are fetched once more
        // before the dialog opens.
        if (roles is null || roles.Count == 0)
        {
            await vm.Model.LoadEventRolesAsync();
            roles = await vm.Model.EventRoles;
        }

        // A dismissed dialog yields no snapshot and no remove flag, so neither branch below runs
        // and nothing changes.
        var (updatedSnapshot, shouldRemove) = await EventParticipantDialog.ShowAsync(
            XamlRoot, client, roles, editing);

        // Remove: delete only, no upsert
        if (shouldRemove && editing != null)
        {
            // Removal takes precedence over any returned snapshot, and it only applies when an
            // existing participant was being edited.
            await vm.Model.RemoveParticipantAsync(editing, CancellationToken.None);
            RefreshParticipantsBinding();
            return;
        }

        // Add / Update: upsert the participant into the event
        if (updatedSnapshot != null)
        {
            await vm.Model.UpsertParticipantAsync(updatedSnapshot, CancellationToken.None);
            RefreshParticipantsBinding();
        }
    }

    /// <summary>
    /// Any decode or stream failure is swallowed, so the target keeps whatever source it already
    /// had.
    /// </summary>
    public async Task LoadImage(byte[] bytes, Image target)
    {
        try
        {
            var bitmap = new BitmapImage();
            using var stream = new MemoryStream(bytes);
            await bitmap.SetSourceAsync(stream.AsRandomAccessStream());
            target.Source = bitmap;
        }
        catch { }
    }

    private async Task ShowMessageAsync(string title, string message)
    {
        var dialog = new ContentDialog
        {
            XamlRoot        = XamlRoot,
            Title           = title,
            Content         = message,
            CloseButtonText = "OK",
            DefaultButton   = ContentDialogButton.Close
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }

    /// <summary>
    /// Copies the start field into the snapshot. Until the user has set an end, it also derives the
    /// end from the start.
    /// </summary>
    private async void OnStartFieldChanged(object sender, EventArgs e)
    {
        if (_suppressDirty) return;
        if (DataContext is EventEditorViewModel vm)
        {
            var snapshot = await vm.Model.Event;
            if (snapshot != null)
            {
                // Always keep the snapshot start in sync
                if (StartField.Date is { } newStartDate)
                {
                    snapshot.StartDate    = newStartDate;
                    snapshot.StartDateSet = true;
                }
                if (StartField.Time is { } newStartTime)
                    snapshot.StartTime = newStartTime;

                // Apply the default-duration auto-end only when the end was never user-set
                if (!snapshot.EndDateSet && StartField.Date is { } startDate
                                        && StartField.Time is { } startTime)
                {
                    // For example, a 23:00 start with a 90-minute default duration gives 00:30 on
                    // the next day, because both date and time are taken from the shifted
                    // DateTime. With no event type, the end is 60 minutes after the start.
                    var startDt = startDate.ToDateTime(startTime);
                    var endDt   = startDt.AddMinutes(snapshot.EventType?.DefaultDurationMinutes ?? 60);
                    snapshot.EndDate = DateOnly.FromDateTime(endDt);
                    snapshot.EndTime = TimeOnly.FromDateTime(endDt);

                    // The end fields are written programmatically here. The flag stops handlers
                    // that check it from treating this as a user edit, and finally clears it even
                    // if a setter throws.
                    _suppressDirty = true;
                    try
                    {
                        EndField.Date = snapshot.EndDate;
                        EndField.Time = snapshot.EndTime;
                    }
                    finally { _suppressDirty = false; }
                }
                MarkDirtyOnVm();
            }
        }
    }

    /// <summary>
    /// The banner is closed and emptied when the message is null or empty.
    /// </summary>
    private async Task UpdateErrorBanner(EventEditorViewModel vm)
    {
        var msg = await vm.Model.ErrorMessage;
        ErrorBanner.Message = msg ?? string.Empty;
        ErrorBanner.IsOpen  = !string.IsNullOrEmpty(msg);
    }
}
