/*
 * Builds a label that underlines the first case-insensitive match of the key character, laying out
 * the text before it, the underlined letter and the text after it in a horizontal panel. If the
 * key is absent, or the device service is missing or reports mobile, a plain centered text block
 * is returned instead.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Device;

namespace Galtaro.Shell.Helpers;

/// <summary>Field labels showing an access key: underlined letter inline on a desktop
/// keyboard, plain text (no hint) on touch devices.</summary>
public static class AccessKeyLabel
{
    public static FrameworkElement Create(string text, char key)
    {
        int i = text.IndexOf(key.ToString(), StringComparison.OrdinalIgnoreCase);
        // A missing service makes IsMobile null, which also counts as not false.
        if (i < 0 || ServiceLocator.GetService<IDeviceService>()?.IsMobile != false)
        {
            return new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center };
        }

        var letter = new TextBlock { Text = text.Substring(i, 1) };
        var underline = new Border { BorderThickness = new Thickness(0, 0, 0, 1), Child = letter };
        // The underline's brush is bound to the letter's Foreground, so both keep the same color.
        underline.SetBinding(Border.BorderBrushProperty, new Microsoft.UI.Xaml.Data.Binding
        {
            Source = letter,
            Path = new PropertyPath("Foreground"),
        });

        var before = text.Substring(0, i);
        var after = text.Substring(i + 1);
        // For "Save As" with key 'A', before is "Save ". Its space is trimmed, so the underlined A
        // gets a 4-pixel margin to keep the gap.
        if (before.EndsWith(' '))
        {
            underline.Margin = new Thickness(4, 0, 0, 0);
        }

        var panel = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        if (before.Trim().Length > 0)
        {
            panel.Children.Add(new TextBlock { Text = before.TrimEnd() });
        }

        panel.Children.Add(underline);

        if (after.Length > 0)
        {
            panel.Children.Add(new TextBlock { Text = after.TrimStart(), Margin = after.StartsWith(' ') ? new Thickness(4, 0, 0, 0) : default });
        }

        return panel;
    }
}
