using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Avatars;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Drives a PersonPicture's initials / portrait from a user id. Assigning a
/// plain/initials PersonPicture asynchronously resets to the default on Uno
/// WASM, so assign the ImageSource in the UserId changed callback instead.
/// </summary>
public static class UserAvatarLoader
{
    public static readonly DependencyProperty UserIdProperty =
        DependencyProperty.RegisterAttached(
            "UserId", typeof(int), typeof(UserAvatarLoader),
            new PropertyMetadata(0, OnUserIdChanged));

    public static int GetUserId(DependencyObject obj)
        => (int)obj.GetValue(UserIdProperty);

    public static void SetUserId(DependencyObject obj, int value)
        => obj.SetValue(UserIdProperty, value);

    /// <summary>
    /// async void callback for a DependencyProperty; all failures are caught so none reach the UI
    /// context.
    /// </summary>
    private static async void OnUserIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not PersonPicture picture)
            return;

        // Reset first so a recycled element never shows the previous user's
        // portrait while the new bitmap resolves.
        picture.ProfilePicture = null;

        // Zero or negative ids mean "no user" and leave the initials showing.
        int userId = (e.NewValue as int?) ?? 0;
        if (userId <= 0)
            return;

        try
        {
            // A missing service is tolerated silently, which leaves initials only.
            var cache = ServiceLocator.GetService<IUserAvatarCache>();
            if (cache is null)
                return;

            var bitmap = await cache.GetAsync(userId);
            if (bitmap is null)
                return; // no server portrait - keep the rendered initials

            // Guard against recycling: the element may now represent someone else
            // by the time the download resolves.
            if (GetUserId(picture) != userId)
                return;

            picture.ProfilePicture = bitmap;
        }
        catch
        {
            // keep the default rendering
        }
    }
}
