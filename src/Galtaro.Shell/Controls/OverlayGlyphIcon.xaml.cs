/*
 * Templated control that only declares bindable properties; drawing is left to the control
 * template found through DefaultStyleKey. The only logic here turns BackGeometryKey into BackData
 * through IconGeometry.TryCreate, so a template can bind to a ready Geometry instead of resolving
 * the key itself. The three brush properties start null, and the glyph text and size properties
 * start with fixed defaults.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Helpers;
using WinMedia = Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Controls;

/// <summary>
/// Stacked-glyph control: a back glyph sized by <see cref="Size"/> with a
/// smaller front glyph on top.
/// </summary>
public sealed class OverlayGlyphIcon : Control
{
    public static readonly DependencyProperty BackGlyphProperty =
        DependencyProperty.Register(
            nameof(BackGlyph),
            typeof(string),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(string.Empty));

    /// <summary>
    /// Changing this key recomputes BackData. The callback runs only on a real change, so an
    /// unchanged empty default leaves BackData null.
    /// </summary>
    public static readonly DependencyProperty BackGeometryKeyProperty =
        DependencyProperty.Register(
            nameof(BackGeometryKey),
            typeof(string),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(string.Empty, OnBackGeometryKeyChanged));

    public static readonly DependencyProperty BackDataProperty =
        DependencyProperty.Register(
            nameof(BackData),
            typeof(WinMedia.Geometry),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(default));

    /// <summary>
    /// The front glyph falls back to a fixed code point when no value is set.
    /// </summary>
    public static readonly DependencyProperty FrontGlyphProperty =
        DependencyProperty.Register(
            nameof(FrontGlyph),
            typeof(string),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata("\uE710"));

    public static readonly DependencyProperty SizeProperty =
        DependencyProperty.Register(
            nameof(Size),
            typeof(double),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(24d));

    /// <summary>
    /// With the defaults, 0.45 of a Size of 24 gives a front glyph of 10.8 DIPs.
    /// </summary>
    public static readonly DependencyProperty FrontSizeRatioProperty =
        DependencyProperty.Register(
            nameof(FrontSizeRatio),
            typeof(double),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(0.45d));

    public static readonly DependencyProperty BackForegroundProperty =
        DependencyProperty.Register(
            nameof(BackForeground),
            typeof(Brush),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(default));

    public static readonly DependencyProperty FrontForegroundProperty =
        DependencyProperty.Register(
            nameof(FrontForeground),
            typeof(Brush),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(default));

    public static readonly DependencyProperty FrontBackgroundProperty =
        DependencyProperty.Register(
            nameof(FrontBackground),
            typeof(Brush),
            typeof(OverlayGlyphIcon),
            new PropertyMetadata(default));

    public OverlayGlyphIcon()
    {
        // Lets the framework find this control's default style, and with it the template, by type;
        // a Control with no template renders nothing.
        DefaultStyleKey = typeof(OverlayGlyphIcon);
    }

    public string BackGlyph
    {
        get => (string)GetValue(BackGlyphProperty);
        set => SetValue(BackGlyphProperty, value);
    }

    public string BackGeometryKey
    {
        get => (string)GetValue(BackGeometryKeyProperty);
        set => SetValue(BackGeometryKeyProperty, value);
    }

    /// <summary>
    /// The private setter keeps callers from assigning this through the property; it is filled by
    /// OnBackGeometryKeyChanged.
    /// </summary>
    public WinMedia.Geometry? BackData
    {
        get => (WinMedia.Geometry?)GetValue(BackDataProperty);
        private set => SetValue(BackDataProperty, value);
    }

    private static void OnBackGeometryKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The callback is registered only on this sealed type's property, so the cast expects an
        // OverlayGlyphIcon.
        var ctrl = (OverlayGlyphIcon)d;
        var key = e.NewValue as string;
        // A null or empty key, or one for which IconGeometry.TryCreate returns false, sets
        // BackData to null; for example, clearing the key to an empty string removes the back
        // geometry.
        ctrl.BackData = !string.IsNullOrEmpty(key) && IconGeometry.TryCreate(key, out var geometry) ? geometry : null;
    }

    public string FrontGlyph
    {
        get => (string)GetValue(FrontGlyphProperty);
        set => SetValue(FrontGlyphProperty, value);
    }

    /// <summary>Overall canvas edge size in DIPs.</summary>
    public double Size
    {
        // Plain dependency property with no change callback; any use of the value for layout
        // happens in the template.
        get => (double)GetValue(SizeProperty);
        set => SetValue(SizeProperty, value);
    }

    /// <summary>Ratio of the front frame glyph size to the overall <see cref="Size"/>.</summary>
    public double FrontSizeRatio
    {
        get => (double)GetValue(FrontSizeRatioProperty);
        set => SetValue(FrontSizeRatioProperty, value);
    }

    /// <summary>Foreground brush used by the back glyph.</summary>
    public Brush? BackForeground
    {
        get => (Brush?)GetValue(BackForegroundProperty);
        set => SetValue(BackForegroundProperty, value);
    }

    /// <summary>Foreground brush used by the front frame glyph.</summary>
    public Brush? FrontForeground
    {
        get => (Brush?)GetValue(FrontForegroundProperty);
        set => SetValue(FrontForegroundProperty, value);
    }

    /// <summary>Background brush used behind the front glyph.</summary>
    public Brush? FrontBackground
    {
        get => (Brush?)GetValue(FrontBackgroundProperty);
        set => SetValue(FrontBackgroundProperty, value);
    }
}
