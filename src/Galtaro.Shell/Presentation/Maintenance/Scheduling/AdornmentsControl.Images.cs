using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

// The image combo's row and the image pick-and-upload that AdornmentsControl.xaml.cs calls.
public sealed partial class AdornmentsControl
{
    /// <summary>An entry of the image combo; the item template binds Name and Source.</summary>
    private sealed class AdornmentImageVM
    {
        public int Id { get; init; }
        public string Name { get; init; } = string.Empty;
        public ImageSource? Source { get; init; }
    }

    /// <summary>
    /// Lets the user pick an image file and uploads it as a new adornment image, named after the file
    /// without its extension. Returns the saved image, or null when nothing was picked.
    /// </summary>
    private async Task<AdornmentImageDto?> PickAndImportImageAsync()
    {
        var picker = new Windows.Storage.Pickers.FileOpenPicker
        {
            FileTypeFilter = { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }
        };
        var file = await picker.PickSingleFileAsync();
        if (file is null)
        {
            return null;
        }

        byte[] bytes;
        using (var stream = await file.OpenStreamForReadAsync())
        using (var ms = new MemoryStream())
        {
            await stream.CopyToAsync(ms);
            bytes = ms.ToArray();
        }

        return await _client.GaltaroTenant.Scheduler.CreateAdornmentImageAsync(new AdornmentImageDto
        {
            Name = Path.GetFileNameWithoutExtension(file.Name),
            ImageData = bytes,
        });
    }
}
