/*
 * Code-behind for a support conversation view with three user actions: turning the conversation
 * into a ticket through a dialog, reading a picked file into attachment bytes, and capturing an
 * image or video to attach to the last sent message. Each handler reads Model into a local first
 * and returns silently when it is null or a prerequisite is missing. The capture handlers get
 * ICaptureService from ServiceLocator and need a window handle from Window.Current. Video
 * recording is a two-click toggle whose state lives in _isRecording and is shown on RecordButton.
 */
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Media.Imaging;
using Uno.Extensions.Reactive;
using Windows.Storage.Streams;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capture;

namespace Galtaro.Shell.Presentation.Support;

public sealed partial class SupportConversationView
{
    private async void ConvertButton_Click(object sender, RoutedEventArgs e)
    {
        var model = Model;
        if (model is null) return;

        var subjectBox = new TextBox { PlaceholderText = "Subject" };

        var topicArea = new ComboBox
        {
            PlaceholderText = "Topic area (optional)",
            DisplayMemberPath = nameof(Galtaro.Data.Dto.Support.SupportTargetCandidateDto.DisplayName),
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };

        // Populate the combo with the model's topic areas.
        try
        {
            var topics = await model.GetTopicAreasAsync();
            topicArea.ItemsSource = topics;
        }
        catch
        {
            // Ignore load failures — the combo will just render empty.
        }

        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(subjectBox);
        panel.Children.Add(topicArea);

        var dialog = new ContentDialog
        {
            Title = "Convert to ticket",
            Content = panel,
            PrimaryButtonText = "Convert",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
        };

        // The shared dialog style is applied only when the resource exists and is a Style;
        // otherwise the dialog keeps its default look.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var style)
            && style is Style dialogStyle)
        {
            dialog.Style = dialogStyle;
        }

        ContentDialogResult result;
        try
        {
            // If the dialog fails to show, the conversion is abandoned without feedback.
            result = await dialog.ShowAsync();
        }
        catch
        {
            return;
        }

        if (result != ContentDialogResult.Primary) return;

        var subject = subjectBox.Text;
        // A blank or whitespace-only subject cancels the conversion after the dialog closes, so
        // nothing is promoted.
        if (string.IsNullOrWhiteSpace(subject)) return;

        // With no topic selected, targetId is null and the ticket is promoted without a target.
        var targetId = (topicArea.SelectedItem as Galtaro.Data.Dto.Support.SupportTargetCandidateDto)?.Id;

        await model.PromoteTicket(subject, targetId);

        ConvertButton.Visibility = Visibility.Collapsed;
        // Only the displayed text is trimmed; PromoteTicket receives the subject as typed, so "
        // Printer jam " is sent as is but shown as "Printer jam".
        TicketSubjectText.Text = subject.Trim();
    }

    // -------------------- Capture helpers --------------------

    private async Task<(byte[] Bytes, string FileName, string ContentType)?> PickAttachmentAsync()
    {
        var picker = new Windows.Storage.Pickers.FileOpenPicker();
        picker.FileTypeFilter.Add("*");

        // The picker is tied to the window only when the view has a XamlRoot; if Window.Current is
        // then null, the exception is not caught here and reaches the caller.
        if (XamlRoot is not null)
        {
            var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(Window.Current ?? throw new System.InvalidOperationException("No active window for FileOpenPicker."));
            WinRT.Interop.InitializeWithWindow.Initialize(picker, hwnd);
        }

        var file = await picker.PickSingleFileAsync();
        if (file is null) return null;

        // The whole file is copied into memory, so the returned byte array is the full file
        // content.
        using var stream = await file.OpenStreamForReadAsync();
        using var ms = new MemoryStream();
        await stream.CopyToAsync(ms);

        // An empty content type from the file falls back to the generic binary type.
        var contentType = string.IsNullOrEmpty(file.ContentType)
            ? "application/octet-stream"
            : file.ContentType;

        return (ms.ToArray(), file.Name, contentType);
    }

    private async void CaptureAndAttachAsync()
    {
        var model = Model;
        if (model is null) return;

        // Capture is only offered once a message has been sent, since the result is attached to
        // that message.
        var lastSentId = await model.LastSentMessageId;
        if (!lastSentId.HasValue) return;

        var captureService = ServiceLocator.GetService<ICaptureService>();
        // The property pattern covers both a missing service and a service that does not support
        // image capture.
        if (captureService is not { IsImageCaptureSupported: true }) return;

        nint hwnd;
        try
        {
            hwnd = WinRT.Interop.WindowNative.GetWindowHandle(Window.Current ?? throw new System.InvalidOperationException("No active window for capture picker."));
        }
        catch
        {
            return;
        }

        var result = await captureService.CaptureImageAsync(hwnd);
        if (result is null) return;

        await model.AttachToLastSent(result.FileName, result.ContentType, result.Bytes);
    }

    private async void CaptureAndAttachVideoAsync()
    {
        var model = Model;
        if (model is null) return;

        var lastSentId = await model.LastSentMessageId;
        if (!lastSentId.HasValue) return;

        var captureService = ServiceLocator.GetService<ICaptureService>();
        if (captureService is not { IsVideoCaptureSupported: true }) return;

        // Disabling the button stops a second click from starting or stopping twice; the finally
        // block re-enables it on every path, early returns included.
        RecordButton.IsEnabled = false;
        try
        {
            // The first click starts recording and returns; the next click stops it and attaches
            // the result.
            if (!_isRecording)
            {
                nint hwnd;
                try
                {
                    hwnd = WinRT.Interop.WindowNative.GetWindowHandle(Window.Current ?? throw new System.InvalidOperationException("No active window for capture picker."));
                }
                catch
                {
                    return;
                }

                var started = await captureService.BeginVideoCaptureAsync(hwnd);
                if (!started) return;

                _isRecording = true;
                RecordButton.Content = "Stop";
                return;
            }

            var recorded = await captureService.StopVideoCaptureAsync();
            // Recording state is reset even when no recording comes back, so the next click starts
            // a new capture.
            _isRecording = false;
            RecordButton.Content = "Record";
            if (recorded is null) return;

            await model.AttachToLastSent(recorded.FileName, recorded.ContentType, recorded.Bytes);
        }
        finally
        {
            RecordButton.IsEnabled = true;
        }
    }
}
