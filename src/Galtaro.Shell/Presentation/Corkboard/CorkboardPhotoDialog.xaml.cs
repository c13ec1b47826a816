using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage.Pickers;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// Picks one image, shows it, takes an optional caption, and pins
/// it to the board as a photo card.
/// </summary>
public sealed partial class CorkboardPhotoDialog : ContentDialog
{
    private const long MaxBytes = 25 * 1024 * 1024;

    private readonly ICorkboardApi _api;
    private readonly int _folderId;
    private readonly int _x;
    private readonly int _y;
    private byte[] _bytes;
    private string _fileName = "photo.jpg";
    private string _contentType = "image/jpeg";

    private CorkboardPhotoDialog(ICorkboardApi api, int folderId, int x, int y)
    {
        InitializeComponent();
        _api = api;
        _folderId = folderId;
        _x = x;
        _y = y;

        // Taking a photo is the mobile path: it writes a temporary file
        // and hands back its reference, which reads the same way as a
        // chosen file. The desktop has no camera dialog worth the name.
        TakeButton.Visibility = OperatingSystem.IsAndroid() || OperatingSystem.IsIOS()
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    /// <summary>The pinned card, once the image has been uploaded.</summary>
    public CorkboardCardDto Pinned { get; private set; }

    /// <summary>Asks for a photo and pins it at the card's position.</summary>
    public static async Task<CorkboardCardDto> ShowAsync(
        XamlRoot xamlRoot, ICorkboardApi api, int folderId, int x, int y)
    {
        // Pinned stays null when the dialog is cancelled or closed without a successful upload, so
        // callers get null in that case.
        var dialog = new CorkboardPhotoDialog(api, folderId, x, y) { XamlRoot = xamlRoot };
        await dialog.ShowAsync();
        return dialog.Pinned;
    }

    // ------------------------------------------------------------------
    // Getting an image: a chosen file, or a fresh photo
    // ------------------------------------------------------------------

    private async void Choose_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var picker = new FileOpenPicker
            {
                SuggestedStartLocation = PickerLocationId.PicturesLibrary,
            };
            foreach (var type in new[] { ".jpg", ".jpeg", ".png", ".heic", ".heif", ".gif", ".bmp", ".webp" })
            {
                picker.FileTypeFilter.Add(type);
            }
            // The handle is only looked up once the dialog has a XamlRoot. Without one, the picker
            // is shown without a parent window.
            if (XamlRoot != null)
            {
                WinRT.Interop.InitializeWithWindow.Initialize(picker, BladeWindows.HandleFor(this));
            }

            var file = await picker.PickSingleFileAsync();
            if (file != null)
            {
                await TakeFileAsync(file);
            }
        }
        catch (Exception ex)
        {
            ShowError("The photo could not be opened: " + ex.Message);
        }
    }

    private async void Take_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var file = await new Windows.Media.Capture.CameraCaptureUI()
                .CaptureFileAsync(Windows.Media.Capture.CameraCaptureUIMode.Photo);
            if (file != null)
            {
                await TakeFileAsync(file);
            }
        }
        catch (Exception ex)
        {
            ShowError("The camera could not take a photo: " + ex.Message);
        }
    }

    /// <summary>Reads one image file into memory, chosen or taken alike.</summary>
    private async Task TakeFileAsync(Windows.Storage.StorageFile file)
    {
        using var stream = await file.OpenStreamForReadAsync();
        using var buffer = new MemoryStream();
        await stream.CopyToAsync(buffer);

        // The whole file is read into memory before this check, so the limit rejects oversized
        // photos but does not bound what is read. 25 * 1024 * 1024 is 26,214,400 bytes.
        if (buffer.Length > MaxBytes)
        {
            ShowError("That photo is too big to pin (25 MB at most).");
            return;
        }

        // An empty content type falls back to image/jpeg, the same default the fields start with.
        await TakeBytesAsync(buffer.ToArray(), file.Name, string.IsNullOrEmpty(file.ContentType)
            ? "image/jpeg"
            : file.ContentType);
    }

    /// <summary>The tail of both routes: show it, and arm the button.</summary>
    private async Task TakeBytesAsync(byte[] bytes, string fileName, string contentType)
    {
        // A new image clears any error left from an earlier failed pick or pin.
        ErrorBar.IsOpen = false;
        _bytes = bytes;
        _fileName = fileName;
        _contentType = contentType;

        ChooseLabel.Text = "Choose another";
        PreviewFrame.Visibility = Visibility.Visible;
        PreviewImage.Source = await AvatarImageHelper.ToBitmapImageAsync(bytes);
        IsPrimaryButtonEnabled = true;

        // The caption is the point of the dialog once there is a photo:
        // put the cursor in it, so typing a caption needs no click.
        DispatcherQueue.TryEnqueue(() => CaptionBox.Focus(FocusState.Programmatic));
    }

    // ------------------------------------------------------------------
    // Pinning it
    // ------------------------------------------------------------------

    private async void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The button starts disabled and is only enabled after an image is read, so this is a
        // guard: an empty dialog stays open instead of closing with nothing pinned.
        if (_bytes == null)
        {
            args.Cancel = true;
            return;
        }

        // The deferral keeps the dialog open until the upload ends. It is completed in finally, so
        // a failed upload cannot leave the dialog stuck.
        var deferral = args.GetDeferral();
        // Disabled during the upload so a second click cannot send the same photo twice.
        IsPrimaryButtonEnabled = false;
        ErrorBar.IsOpen = false;
        try
        {
            Pinned = await _api.CreatePhotoCardAsync(
                _bytes, _fileName, _contentType, CaptionBox.Text.Trim(),
                null, _folderId, _x, _y);
        }
        catch (Exception ex)
        {
            // A failure keeps the dialog open with the photo and caption still in place, and
            // re-enables the button so the user can try again.
            args.Cancel = true;
            ShowError("The photo could not be pinned: " + ex.Message);
            IsPrimaryButtonEnabled = true;
        }
        finally
        {
            deferral.Complete();
        }
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
