using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.System;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

/// <summary>
/// Editor for the Email channel: the connect step is a browser sign-in
/// instead of typing a phone number.
/// </summary>
public sealed partial class EmailChannelEditor
{
    /// <summary>
    /// Starts the provider sign-in in the default browser, then asks the user to
    /// test the connection.
    /// </summary>
    private async void OnSignInClicked(object sender, RoutedEventArgs e)
    {
        // Silently does nothing until both a client and a selected channel exist.
        if (_client is null || _selected is null) return;
        try
        {
            var start = await _client.GaltaroTenant.Messaging.BeginEmailOAuthAsync(_selected.Id);
            // A blank URL is treated like an unconfigured provider, so the Uri constructor never
            // sees an empty string.
            if (!start.IsConfigured || string.IsNullOrWhiteSpace(start.AuthorizeUrl))
            {
                await ShowErrorAsync("Sign-in not available",
                    start.Message ?? "This provider is not configured on the server yet.");
                return;
            }
            // new Uri throws UriFormatException on a malformed or relative AuthorizeUrl; the catch
            // below turns that into the "failed to start" dialog.
            await Launcher.LaunchUriAsync(new Uri(start.AuthorizeUrl));
            HealthText.Text = "Finish the sign-in in your browser, then press Test connection.";
        }
        catch (Exception ex)
        {
            // This dialog also reports any failure thrown by the first dialog.
            await ShowErrorAsync("Sign-in failed to start", ex.Message);
        }
    }

    /// <summary>Shows a simple error dialog.</summary>
    private async System.Threading.Tasks.Task ShowErrorAsync(string title, string message)
    {
        // XamlRoot must be set or ShowAsync fails.
        var dialog = new ContentDialog { Title = title, Content = message, CloseButtonText = "OK", XamlRoot = XamlRoot };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }
}
