using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Enter-key handling for text boxes inside editor dialogs.
/// </summary>
public static class DialogEnterKey
{
    /// <summary>
    /// Marks Enter as handled in the given TextBoxes while they accept returns, so in a multi-line box
    /// the key stays in the box instead of reaching the dialog's default button.
    /// </summary>
    public static void KeepInTextBox(params TextBox[] boxes)
    {
        foreach (var box in boxes)
            box.KeyDown += (_, e) => { if (e.Key == VirtualKey.Enter && box.AcceptsReturn) e.Handled = true; };
    }
}
