/*
 * Handles the editor's delete, cancel and save buttons and its status and priority pickers. Each
 * handler acts only when the DataContext is an EventEditorViewModel. It runs the model operation,
 * refreshes the error banner, then reads the model's ErrorMessage to decide whether to raise Saved
 * or CloseRequested. The shared _suppressDirty flag is set by save while it re-syncs the combos,
 * so the selection handlers skip marking the form dirty.
 */
using System;
using System.Threading;
using Windows.Foundation;
using CommunityToolkit.WinUI.Controls;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Presentation.Events;

/// <summary>
/// Embeddable create/edit form for events.
/// </summary>
public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    private async void OnDeleteClick(object sender, RoutedEventArgs e)
    {
        if (DataContext is not EventEditorViewModel vm)
            return;

        var info = await vm.Model.Event;
        if (info == null)
            return;

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "Delete event?",
            Content = $"Delete \"{info.EventName}\"? This can be undone by an admin.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        var result = await dialog.ShowAsync();
        if (result != ContentDialogResult.Primary)
            return;

        await vm.Model.DeleteAsync(CancellationToken.None);
        await UpdateErrorBanner(vm);
        var errorMessage = await vm.Model.ErrorMessage;
        // A null or empty error message after the delete counts as success; a failed delete leaves
        // the form open with the banner shown.
        if (string.IsNullOrEmpty(errorMessage))
            CloseRequested?.Invoke(this, EventArgs.Empty);
    }

    private async void OnCancelClick(object sender, RoutedEventArgs e)
    {
        if (DataContext is EventEditorViewModel vm)
        {
            await vm.Model.CancelAsync(CancellationToken.None);
            await UpdateErrorBanner(vm);
            var info = await vm.Model.Event;
            // Reloads the fields from whatever event the model holds once the cancel has finished.
            LoadEvent(info);
        }
    }

    private async void OnSaveClick(object sender, RoutedEventArgs e)
    {
        if (DataContext is EventEditorViewModel vm)
        {
            await vm.Model.SaveAsync(CancellationToken.None);
            await UpdateErrorBanner(vm);
            var info = await vm.Model.Event;

            if (info != null)
            {
                // Setting the flag makes the SelectionChanged handlers return early during the
                // re-sync. Without it, the saved event would be marked dirty again. It is cleared
                // afterward so later picks by the user still register.
                _suppressDirty = true;
                SyncTypeSelection(info.EventType?.Id);
                SyncStatusSelection(info.EventStatus?.Id);
                SyncPrioritySelection(info.Priority?.Id);
                _suppressDirty = false;
            }

            var errorMessage = await vm.Model.ErrorMessage;
            if (string.IsNullOrEmpty(errorMessage) && info != null)
                ApplyLockedState(info.IsLocked);

            if (string.IsNullOrEmpty(errorMessage))
                Saved?.Invoke(this, EventArgs.Empty);

            // In the narrow layout a successful save also closes the editor; otherwise the form
            // stays open after Saved.
            if (_isNarrow && string.IsNullOrEmpty(errorMessage))
                CloseRequested?.Invoke(this, EventArgs.Empty);
        }
    }

    private async void OnStatusSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty)
            return;
        if (DataContext is not EventEditorViewModel vm)
            return;

        // A cleared selection, or an item that is not an EventStatusDto, is ignored and leaves the
        // status unchanged.
        if (EventStatusCombo.SelectedItem is EventStatusDto status)
        {
            var info = await vm.Model.Event;
            if (info == null)
                return;

            info.EventStatus = status;
            MarkDirtyOnVm();
        }
    }

    private async void OnPrioritySelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty)
            return;
        if (DataContext is not EventEditorViewModel vm)
            return;

        var info = await vm.Model.Event;
        if (info == null)
            return;

        // A cleared selection sets Priority to null, unlike the status handler, which ignores it.
        info.Priority = PriorityCombo.SelectedItem as PriorityDto;
        MarkDirtyOnVm();
    }
}
