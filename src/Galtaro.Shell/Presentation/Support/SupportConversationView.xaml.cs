/*
 * A WinUI control that shows a support conversation. It lets the user send replies, attach a
 * picked file and, when the platform capture service supports it, attach a screenshot or screen
 * recording. In agent context it also offers claim, resolve, close and convert actions. Its
 * DataContext may be a view model wrapping a model or the model itself, and every action reaches
 * the model through the Model property. The ticket held in _currentTicket decides whether replies
 * can be sent and which agent buttons show.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.Logging;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capture;

namespace Galtaro.Shell.Presentation.Support;

public sealed partial class SupportConversationView : UserControl
{
    private bool _isRecording;
    /// <summary>
    /// Ticket that replies and agent-button visibility refer to. While it is null, Send does
    /// nothing and a role change leaves the agent buttons untouched.
    /// </summary>
    private SupportTicketDto? _currentTicket;

    public SupportConversationView()
    {
        this.InitializeComponent();
        this.Loaded += this.OnLoaded;

        var captureService = ServiceLocator.GetService<ICaptureService>();
        // The null pattern hides each button both when no capture service is registered and when
        // the service reports no support, so a button stays visible only on an explicit true.
        if (captureService is null or { IsImageCaptureSupported: false })
        {
            this.CaptureButton.Visibility = Visibility.Collapsed;
        }

        if (captureService is null or { IsVideoCaptureSupported: false })
        {
            this.RecordButton.Visibility = Visibility.Collapsed;
        }
    }

    public bool IsAgentContext
    {
        get => (bool)this.GetValue(IsAgentContextProperty);
        set => this.SetValue(IsAgentContextProperty, value);
    }

    private static void OnIsAgentContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SupportConversationView view)
        {
            // The selector is updated first so message templates match the new role. Buttons are
            // re-evaluated only when a ticket is known, because visibility depends on its fields.
            view.ApplyViewerRole();
            if (view._currentTicket is { } ticket)
            {
                view.UpdateAgentActions(ticket);
            }
        }
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing makes this setup run once. A later reload cannot replace a DataContext
        // that was assigned or changed after the first load.
        this.Loaded -= this.OnLoaded;

        // Only resolve the model from DI if none was already set as DataContext.
        if (this.DataContext is not (SupportConversationViewModel or SupportConversationModel))
        {
            this.DataContext = ServiceLocator.GetRequiredService<SupportConversationViewModel>();
        }

        this.ApplyViewerRole();
    }

    /// <summary>
    /// Unwraps either DataContext form and yields null for anything else. Every handler checks for
    /// null, so clicks before load do nothing.
    /// </summary>
    private SupportConversationModel? Model => this.DataContext switch
    {
        SupportConversationViewModel vm => vm.Model,
        SupportConversationModel m => m,
        _ => null,
    };

    public async void ShowTicket(SupportTicketDto ticket)
    {
        // The header updates synchronously, before the await, so it changes at once even if
        // resetting the attach target takes time.
        this.RefreshHeader(ticket);

        if (this.Model is { } model)
        {
            await model.ResetAttachTarget();
        }
    }

    private void UpdateAgentActions(SupportTicketDto ticket)
    {
        var isAgent = this.IsAgentContext;
        // Each button needs agent context plus one ticket condition. For example, an agent viewing
        // a Resolved ticket sees Close but not Resolve, and Claim shows only while no agent is
        // assigned.
        this.ConvertButton.Visibility = isAgent && ticket.IsDirect ? Visibility.Visible : Visibility.Collapsed;
        this.ClaimButton.Visibility = isAgent && ticket.AssignedAgentUserDirectoryId is null
            ? Visibility.Visible : Visibility.Collapsed;
        this.ResolveButton.Visibility = isAgent && ticket.Status != SupportTicketStatusEnum.Resolved
            ? Visibility.Visible : Visibility.Collapsed;
        this.CloseButton.Visibility = isAgent && ticket.Status != SupportTicketStatusEnum.Closed
            ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ApplyViewerRole()
    {
        // If the key is missing or holds another type, the selector keeps its previous setting.
        if (this.Resources.TryGetValue("SupportMessageTemplateSelector", out var selObj) &&
            selObj is SupportMessageTemplateSelector selector)
        {
            selector.IsAgentViewer = this.IsAgentContext;
        }
    }

    private async void OnSendClicked(object sender, RoutedEventArgs e)
    {
        if (this.Model is not { } model || this._currentTicket is null)
        {
            return;
        }

        var text = this.ReplyBox.Text;
        if (string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        // The box is cleared before awaiting, so a second click during the send finds empty text
        // and returns instead of sending a duplicate.
        this.ReplyBox.Text = string.Empty;
        await model.SendReply(this._currentTicket.Id, text);
    }

    private async void OnAttachClicked(object sender, RoutedEventArgs e)
    {
        if (this.Model is not { } model)
        {
            return;
        }

        // Null means the user cancelled the picker.
        ValueTuple<byte[], string, string>? file;
        try
        {
            file = await this.PickFileAsync();
        }
        catch (Exception ex)
        {
            // The error is logged only when a logger factory is registered and is not rethrown, so
            // a failed pick ends quietly.
            ServiceLocator.GetService<ILoggerFactory>()?.CreateLogger<SupportConversationView>().LogError(ex, "Picking an attachment failed.");
            return;
        }

        if (file is not { } value)
        {
            return;
        }

        var (bytes, fileName, contentType) = value;
        await model.AttachToLastSent(fileName, contentType, bytes);
    }

    // Capture and record go through the helpers in SupportConversationView.cs, which use the
    // current ICaptureService (window handle, CapturedImage/CapturedVideo).
    private void OnCaptureClicked(object sender, RoutedEventArgs e) => this.CaptureAndAttachAsync();

    private void OnRecordClicked(object sender, RoutedEventArgs e) => this.CaptureAndAttachVideoAsync();

    private void OnClaimClicked(object sender, RoutedEventArgs e) =>
        SafeUi.FireAndForget(async () =>
        {
            // Model is read when the lambda runs, not when the click happens.
            if (this.Model is { } model)
            {
                await model.Claim();
            }
        });

    private void OnResolveClicked(object sender, RoutedEventArgs e) =>
        SafeUi.FireAndForget(async () =>
        {
            if (this.Model is { } model)
            {
                await model.Resolve();
            }
        });

    private void OnCloseClicked(object sender, RoutedEventArgs e) =>
        SafeUi.FireAndForget(async () =>
        {
            if (this.Model is { } model)
            {
                await model.Close();
            }
        });

    // Converting asks for a subject and topic area first: ConvertButton_Click in SupportConversationView.cs.
    private void OnConvertClicked(object sender, RoutedEventArgs e) => this.ConvertButton_Click(sender, e);

    private async Task<(byte[] Data, string FileName, string ContentType)?> PickFileAsync()
    {
        var picker = new FileOpenPicker();
        // The single "*" filter allows any file type to be chosen.
        picker.FileTypeFilter.Add("*");

        var window = Window.Current;
        var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(window);
        // In desktop WinUI a picker must be tied to a window handle before it is shown.
        WinRT.Interop.InitializeWithWindow.Initialize(picker, hwnd);

        var file = await picker.PickSingleFileAsync();
        if (file is null)
        {
            return null;
        }

        using var stream = await file.OpenReadAsync();
        // The buffer is sized to the whole stream, so the entire file is held in memory.
        var bytes = new byte[stream.Size];
        await stream.ReadAsync(bytes.AsBuffer(), (uint)bytes.Length, InputStreamOptions.None);

        var contentType = file.ContentType;
        // The extension is used only when the system reports no content type. For example,
        // "Photo.JPG" lowercases to ".jpg" and maps to image/jpeg, while an unlisted extension
        // maps to application/octet-stream.
        if (string.IsNullOrEmpty(contentType))
        {
            contentType = Path.GetExtension(file.Name).ToLowerInvariant() switch
            {
                ".png" => "image/png",
                ".jpg" or ".jpeg" => "image/jpeg",
                ".gif" => "image/gif",
                ".webp" => "image/webp",
                ".bmp" => "image/bmp",
                ".pdf" => "application/pdf",
                ".mp4" => "video/mp4",
                ".mp3" => "audio/mpeg",
                _ => "application/octet-stream",
            };
        }

        return (bytes, file.Name, contentType);
    }
}
