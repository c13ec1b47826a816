/*
 * A borderless, transparent button showing a copy glyph; a click puts the Text dependency property
 * on the clipboard as plain text, and does nothing when Text is null or empty. The tooltip reads
 * "Copy" until ToolTipText is set, and a property-changed callback then replaces it.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;

namespace Galtaro.Shell.Controls;

/// <summary>A small button that puts <see cref="Text"/> on the clipboard (used beside contact values).</summary>
public sealed partial class CopyButton : Button
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text), typeof(string), typeof(CopyButton), new PropertyMetadata(null));

    /// <summary>
    /// The callback falls back to "Copy" when the new value is null, so clearing ToolTipText
    /// restores the default tooltip instead of removing it.
    /// </summary>
    public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(
        nameof(ToolTipText), typeof(string), typeof(CopyButton),
        new PropertyMetadata("Copy", (d, e) => ToolTipService.SetToolTip(d, e.NewValue as string ?? "Copy")));

    public CopyButton()
    {
        Content = new FontIcon { Glyph = "\uE8C8", FontSize = 12 }; // Copy
        Padding = new Thickness(4);
        MinWidth = 0;
        MinHeight = 0;
        Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);
        BorderThickness = new Thickness(0);
        // Needed because the ToolTipText callback runs only on a change, never for its default
        // value.
        ToolTipService.SetToolTip(this, "Copy");
        Click += OnClick;
    }

    /// <summary>Size of the copy glyph.</summary>
    public double IconSize
    {
        // Reads and writes the FontIcon set in the constructor; if other Content is put on the
        // button, this cast throws.
        get => ((FontIcon)Content).FontSize;
        set => ((FontIcon)Content).FontSize = value;
    }

    public string? Text
    {
        get => (string?)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>The tooltip text ("Copy" unless set).</summary>
    public string? ToolTipText
    {
        get => (string?)GetValue(ToolTipTextProperty);
        set => SetValue(ToolTipTextProperty, value);
    }

    private void OnClick(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrEmpty(Text))
        {
            return;
        }

        var package = new DataPackage();
        package.SetText(Text);
        Clipboard.SetContent(package);
    }
}
