using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

// Pieces AdornmentsControl.xaml.cs calls whose only copies sit in left-out files: the image row of
// AdornmentsControl.2.xaml.cs, and the image upload that it asked of a ScheduledEventsControl that
// exists nowhere (the pick-and-upload steps of AdornmentsControl.cs).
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
