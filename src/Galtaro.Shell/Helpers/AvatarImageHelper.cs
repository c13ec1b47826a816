using Microsoft.UI.Xaml.Media.Imaging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Shell.Helpers;

/// <summary>Downloads a user's avatar from its signed URL and turns image bytes into a BitmapImage.</summary>
public static class AvatarImageHelper
{
    private static readonly HttpClient Http = new();

    /// <summary>The thumbnail (or else the full image) of the user's avatar; null when the user has none.</summary>
    public static async Task<byte[]?> FetchBytesAsync(IGaltaroClient client, UserDetailDto user)
    {
        var url = !string.IsNullOrEmpty(user.SignedAvatarThumbUrl) ? user.SignedAvatarThumbUrl : user.SignedAvatarUrl;
        if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out var uri))
            return null;

        using var response = await Http.GetAsync(uri);
        return response.IsSuccessStatusCode ? await response.Content.ReadAsByteArrayAsync() : null;
    }

    /// <summary>Decodes image bytes; must run on the UI thread.</summary>
    public static async Task<BitmapImage?> ToBitmapImageAsync(byte[]? bytes)
    {
        if (bytes is null || bytes.Length == 0)
            return null;

        using var stream = new MemoryStream(bytes);
        var bitmap = new BitmapImage();
        await bitmap.SetSourceAsync(stream.AsRandomAccessStream());
        return bitmap;
    }
}
