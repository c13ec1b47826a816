/*
 * A modal dialog that gathers one document for a parent record and sends it through the tenant
 * document API. The document can be a picked file, a camera photo or a named link. Picking reads
 * the whole file into memory and holds it as a pending upload. The primary button is enabled only
 * when the current mode has what it needs. Clicking it uploads the file or creates the link while
 * the dialog waits, and a failure keeps the dialog open with the error shown. Callers should go
 * through the static ShowAsync, because it is what sets the client and parent fields.
 */
namespace Galtaro.Shell.Presentation.Documents;

using System;
using System.IO;
using System.Threading.Tasks;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Windows.Media.Capture;
using Windows.Storage;
using Windows.Storage.Pickers;

using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Documents;

/// <summary>
/// Pick a file, take a photo or enter a link, then saves it to the record's documents.
///
/// Files larger than <see cref="MaxUploadBytes"/> are refused.
/// </summary>
public sealed partial class DocumentUploadDialog : ContentDialog
{
    /// <summary>
    /// 50 × 1024 × 1024 = 52,428,800 bytes, which is the "50 MB" in the error text.
    /// </summary>
    private const long MaxUploadBytes = 50L * 1024 * 1024;

    /// <summary>
    /// Assigned only by the initializer in ShowAsync, so a dialog built with the bare constructor
    /// has no client when the primary button is clicked.
    /// </summary>
    private IGaltaroClient _client = null!;
    private DocumentParentType _parentType;
    private int _parentId;
    /// <summary>
    /// These three are set together after a successful pick and are never cleared, so switching to
    /// Link and back keeps the earlier pick.
    /// </summary>
    private byte[]? _pendingBytes;
    private string? _pendingName;
    private string? _pendingContentType;

    public DocumentUploadDialog()
    {
        this.InitializeComponent();
        this.PrimaryButtonClick += this.OnPrimaryButtonClick;
        // With nothing picked yet, this starts the dialog with its primary button disabled.
        UpdatePrimaryEnabled();
    }

    /// <summary>
    /// Shows the dialog. Returns true if a document was added.
    /// </summary>
    public static async Task<bool> ShowAsync(XamlRoot xamlRoot, IGaltaroClient client, DocumentParentType parentType, int parentId)
    {
        var dialog = new DocumentUploadDialog
        {
            XamlRoot = xamlRoot,
            _client = client,
            _parentType = parentType,
            _parentId = parentId,
        };
        // A failed upload sets args.Cancel and keeps the dialog open, so a Primary result means
        // the API call finished without throwing.
        return await dialog.ShowAsync() == ContentDialogResult.Primary;
    }

    private bool IsLinkMode => this.LinkMode.IsChecked == true;

    private void Mode_Changed(object sender, RoutedEventArgs e)
    {
        // Guard: radio Checked can fire during InitializeComponent, before these exist.
        if (this.FilePanel == null || this.LinkPanel == null)
        {
            return;
        }
        this.FilePanel.Visibility = this.IsLinkMode ? Visibility.Collapsed : Visibility.Visible;
        this.LinkPanel.Visibility = this.IsLinkMode ? Visibility.Visible : Visibility.Collapsed;
        // File and Photo share one panel and button, and only the label differs.
        this.PickButton.Content = this.PhotoMode.IsChecked == true ? "Take photo…" : "Choose file…";
        ClearError();
        UpdatePrimaryEnabled();
    }

    private async void Pick_Click(object sender, RoutedEventArgs e)
    {
        ClearError();
        try
        {
            (byte[] Bytes, string Name, string ContentType)? picked =
                this.PhotoMode.IsChecked == true
                    ? await CapturePhotoAsync()
                    : await PickFileAsync();

            // Null means the user cancelled the picker or camera, and any earlier pending
            // selection stays as it was.
            if (picked is null)
            {
                return;
            }

            // The check runs only after the whole file is in memory. For example, a 60 MB file is
            // rejected here and a previously accepted file remains pending.
            if (picked.Value.Bytes.Length > MaxUploadBytes)
            {
                this.ShowError("File too large (50 MB limit).");
                return;
            }

            this._pendingBytes = picked.Value.Bytes;
            this._pendingName = picked.Value.Name;
            this._pendingContentType = picked.Value.ContentType;
            this.PickedName.Text = picked.Value.Name;
        }
        catch (Exception ex)
        {
            // In Photo mode every exception gets the camera message, whatever its cause.
            this.ShowError(this.PhotoMode.IsChecked == true
                ? "Camera capture isn't available here — use File instead."
                : "Couldn't read the file: " + ex.Message);
        }
        finally
        {
            // This runs after a success, a cancel or an error, so the button state always matches
            // the pending bytes.
            UpdatePrimaryEnabled();
        }
    }

    private void LinkUrl_Changed(object sender, TextChangedEventArgs e)
    {
        ClearError();
        UpdatePrimaryEnabled();
    }

    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Keep the dialog open if the upload fails (the user can fix it or press Cancel).
        var deferral = args.GetDeferral();
        // The deferral makes the dialog wait for the async call, and completing it in finally
        // means the dialog is never left waiting.
        try
        {
            if (this.IsLinkMode)
            {
                // The button's enabled state required both boxes to be non-blank, and the values
                // are trimmed before they are sent.
                await this._client.GaltaroTenant!.Document.CreateExternalAsync(
                    this._parentType,
                    this._parentId,
                    new CreateExternalDocumentRequest
                    {
                        Name = this.LinkNameBox.Text?.Trim() ?? string.Empty,
                        Url = this.LinkUrlBox.Text?.Trim() ?? string.Empty,
                    });
            }
            else
            {
                // In this branch the primary button could only be enabled once _pendingBytes was
                // set by a pick.
                await this._client.GaltaroTenant!.Document.UploadAsync(
                    this._parentType,
                    this._parentId,
                    this._pendingName,
                    this._pendingContentType ?? "application/octet-stream",
                    this._pendingBytes,
                    null);
            }
        }
        catch (Exception ex)
        {
            args.Cancel = true;
            this.ShowError("Upload failed: " + ex.Message);
        }
        finally
        {
            deferral.Complete();
        }
    }

    private void UpdatePrimaryEnabled()
    {
        // For example, in Link mode with a URL but a blank name the button stays disabled, while
        // in file mode any accepted pick enables it.
        this.IsPrimaryButtonEnabled = this.IsLinkMode
            ? !string.IsNullOrWhiteSpace(this.LinkUrlBox?.Text) && !string.IsNullOrWhiteSpace(this.LinkNameBox?.Text)
            : this._pendingBytes != null;
    }

    private async Task<(byte[] Bytes, string Name, string ContentType)?> PickFileAsync()
    {
        var picker = new FileOpenPicker();
        // The single "*" filter lets the picker show files of any type.
        picker.FileTypeFilter.Add("*");

        if (this.XamlRoot != null)
        {
            // The picker is tied to the window handle so that it opens from a desktop window.
            var hwnd = WinRT.Interop.WindowNative.GetWindowHandle(
                Microsoft.UI.Xaml.Window.Current ?? throw new InvalidOperationException("No active window"));
            WinRT.Interop.InitializeWithWindow.Initialize(picker, hwnd);
        }

        var file = await picker.PickSingleFileAsync();
        return file == null ? null : await ReadAsync(file);
    }

    private async Task<(byte[] Bytes, string Name, string ContentType)?> CapturePhotoAsync()
    {
        var camera = new CameraCaptureUI();
        var file = await camera.CaptureFileAsync(CameraCaptureUIMode.Photo);
        return file == null ? null : await ReadAsync(file);
    }

    private static async Task<(byte[] Bytes, string Name, string ContentType)> ReadAsync(StorageFile file)
    {
        using var stream = await file.OpenStreamForReadAsync();
        using var ms = new MemoryStream();
        await stream.CopyToAsync(ms);
        // Storage files can report an empty content type, so generic binary is used instead.
        var contentType = string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType;
        return (ms.ToArray(), file.Name, contentType);
    }

    private void ShowError(string message)
    {
        this.ErrorText.Text = message;
        this.ErrorText.Visibility = Visibility.Visible;
    }

    private void ClearError()
    {
        this.ErrorText.Text = string.Empty;
        this.ErrorText.Visibility = Visibility.Collapsed;
    }
}
