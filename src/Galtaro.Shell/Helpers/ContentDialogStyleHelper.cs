using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// A ContentDialog is shown in its own popup tree, so it does not take the theme the user chose for
/// the window. These helpers give a dialog the app's dialog style and pin it to that theme.
/// </summary>
public static class ContentDialogStyleHelper
{
    /// <summary>Applies the default ContentDialog style and the current app theme.</summary>
    public static void ApplyDefaultStyle(this ContentDialog dialog)
    {
        if (Application.Current?.Resources is { } resources
            && resources.TryGetValue("DefaultContentDialogStyle", out var style)
            && style is Style dialogStyle)
        {
            dialog.Style = dialogStyle;
        }

        ApplyCurrentTheme(dialog);
    }

    /// <summary>Pins the dialog's theme to the one the user chose for the app.</summary>
    public static void ApplyCurrentTheme(ContentDialog dialog)
    {
        var theme = ServiceLocator.GetService<IUiAppThemeService>()?.Current ?? UiAppTheme.System;
        dialog.RequestedTheme = theme switch
        {
            UiAppTheme.Light => ElementTheme.Light,
            UiAppTheme.Dark => ElementTheme.Dark,
            _ => ElementTheme.Default,
        };
    }
}
