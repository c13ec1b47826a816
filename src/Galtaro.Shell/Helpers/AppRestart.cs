using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Helpers;

internal static class AppRestart
{
    /// <summary>Asks to restart and, on confirm, relaunches. Returns true when a
    /// restart was initiated (the process then exits), false when deferred.</summary>
    internal static async Task<bool> PromptAndRestartAsync(XamlRoot xamlRoot, string message)
    {
        var dialog = new ContentDialog
        {
            Title = "Restart required",
            Content = message,
            PrimaryButtonText = "Restart now",
            CloseButtonText = "Later",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = xamlRoot,
        };

        // The app's dialog style is applied only when that resource exists and is a Style;
        // otherwise the default look stays.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var style) && style is Style s)
        {
            dialog.Style = s;
        }

        // Any result other than the primary button, including dismissing with Escape, counts as
        // "Later".
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return false;
        }

        Restart();
        return true;
    }

    /// <summary>Relaunches the running app, then exits.</summary>
    internal static void Restart()
    {
        var path = System.Environment.ProcessPath;
        // When ProcessPath is unavailable no new instance starts, but the app still exits.
        if (!string.IsNullOrEmpty(path))
        {
            // The new process starts before this one exits, so both run briefly at the same time.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = path, UseShellExecute = true });
        }

        AppShutdown.Exit();
    }
}
