/*
 * Attaches an image to the page being edited. The user picks a file, its bytes are uploaded under
 * the page's slug, the returned image list replaces _images and is redisplayed, and a Markdown
 * image reference is inserted at the caret. Failures are reported through ShowError instead of
 * being thrown.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Windows.Storage.Pickers;
using WinRT.Interop;
using Galtaro.Data.Dto.KnowledgeBase;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capabilities;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Edits a Knowledge Base page.
/// </summary>
public sealed partial class KnowledgeBaseEditorDialog : ContentDialog
{
    private async void OnAddImage(object sender, RoutedEventArgs e)
    {
        // Images are stored against the page's existing slug, so nothing happens until the page
        // has one.
        if (_originalSlug is null) return;

        try
        {
            var picker = new FileOpenPicker();
            foreach (var filter in new[] { ".png", ".jpg", ".jpeg", ".gif", ".webp" })
                picker.FileTypeFilter.Add(filter);

            // The picker is tied to the dialog's window only once the dialog has a XamlRoot.
            if (XamlRoot is not null)
                InitializeWithWindow.Initialize(picker, BladeWindows.HandleFor(this));

            var file = await picker.PickSingleFileAsync();
            // Null means the user cancelled the picker.
            if (file is null) return;

            var name = SafeImageName(file.Name);
            string contentType;
            byte[] bytes;
            using (var stream = await file.OpenStreamForReadAsync())
            using (var memory = new MemoryStream())
            {
                await stream.CopyToAsync(memory);
                bytes = memory.ToArray();
                contentType = string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType;
            }

            // The reply is the page's full image list, so it replaces the local list rather than
            // adding to it.
            _images = await Client.GaltaroTenant.KnowledgeBase.PutImageAsync(_originalSlug, name, bytes, contentType);
            ShowImages();

            // The clamp keeps Insert from throwing when SelectionStart lies outside the current
            // text.
            var cursor = Math.Clamp(MarkdownBox.SelectionStart, 0, MarkdownBox.Text.Length);
            // An empty line on each side makes the image its own Markdown paragraph rather than
            // a continuation of the line it was dropped into.
            var image = $"\n\n![{Path.GetFileNameWithoutExtension(name).Replace('-', ' ')}]({name})\n\n";
            // A stored name of team-photo.png inserts ![team photo](team-photo.png) with blank
            // lines around it.
            MarkdownBox.Text = MarkdownBox.Text.Insert(cursor, image);
            // Moves the caret past the inserted block, so typing continues after the image.
            MarkdownBox.SelectionStart = cursor + image.Length;
        }
        catch (Exception ex)
        {
            ShowError("The image couldn't be added: " + ex.Message);
        }
    }
}
