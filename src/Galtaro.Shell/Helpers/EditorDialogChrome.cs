using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Helpers;

/// <summary>Dresses an editor dialog: sets its body and gives it the app's dialog style and theme.</summary>
public static class EditorDialogChrome
{
    public static void Apply(ContentDialog dialog, FrameworkElement body)
    {
        if (!ReferenceEquals(dialog.Content, body))
        {
            dialog.Content = body;
        }

        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
    }
}
