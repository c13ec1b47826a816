/*
 * Decides whether the timeline may leave the open event editor by asking what to do with unsaved
 * edits, returning true when navigation can proceed and false to keep it blocked.
 */
namespace Galtaro.Shell.Presentation.Entity.Timeline;

public sealed partial class EntityTimelineControl
{
    private async Task<bool> ResolvePendingChangesAsync()
    {
        // With no editor view model or a hidden editor there are no edits to protect.
        if (_editorVm == null || EventEditor.Visibility != Visibility.Visible)
            return true;

        if (!await _editorVm.Model.IsDirty)
            return true;

        // Yes = Save, No = Abandon, Cancel = abort navigation
        var dialog = new ContentDialog
        {
            Title = "Unsaved changes",
            Content = "This event has unsaved changes. Save them before continuing?",
            PrimaryButtonText = "Save",
            SecondaryButtonText = "Abandon",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        var result = await dialog.ShowAsync();

        switch (result)
        {
            case ContentDialogResult.Primary:
                await _editorVm.Model.SaveAsync();
                // If the save failed, keep navigation blocked.
                if (string.IsNullOrEmpty(await _editorVm.Model.ErrorMessage))
                    return true;
                // Navigation stays on the event, so the banner must show the save error.
                await EventEditor.RefreshErrorBannerAsync();
                return false;
            case ContentDialogResult.Secondary:
                // Clearing the flag drops the edits without saving them.
                await _editorVm.Model.IsDirty.SetAsync(false);
                return true;
            // Cancel, or any other way of closing the dialog, blocks navigation.
            default:
                return false;
        }
    }
}
