using Microsoft.UI.Xaml.Media.Imaging;

namespace Galtaro.Shell.Services.Avatars;

/// <summary>User avatar images, fetched once per user and session.</summary>
public interface IUserAvatarCache
{
    Task<BitmapImage?> GetAsync(int userId);
}
